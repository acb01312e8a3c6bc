/*
 * Persists a country row. ToString returns Name passed through Globals.Translator, so the text
 * shown follows the current translation rather than the stored value.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model
{
	[DbTable(Name = "Countries")]
	public class Country : PersistentObject
	{
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
		public int Id {get; set;}

		[DbColumn]
		public string Shortname {get;set;}

		[DbColumn]
		public string Iso2 {get; set;}

		[DbColumn]
		public string Name {get; set;}

        public override string ToString()
        {
            return Globals.Translator.Translate(Name);
        }

	}
}
