using Valtevel.Core.Search;

namespace Valtevel.Core.Data
{
	/// <summary>
	/// For objects that can write their own search index entries.
	/// </summary>
	public interface ISearchableData
	{
		/// <summary>
		/// Reindexing the specific object, to index or put the index in the database
		/// </summary>
		/// <param name="job">Actual search job (should be set to current job)</param>
		void Indexing(SearchJob job);
	}
}
