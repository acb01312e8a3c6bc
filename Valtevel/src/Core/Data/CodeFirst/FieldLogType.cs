/*
 * Lookup table of log kinds: SELECT and INSERT fetch the row with id 1 or 2 from the "EXP" data
 * manager on every access, and ToString shows its Name.
 */
namespace Valtevel.Core.Data.CodeFirst {
	[DbTable()]
	public class FieldLogType : Data.PersistentObject {

		public static FieldLogType SELECT { get => Data.DataManager.GetInstance("EXP").Get<FieldLogType>(1); }
		public static FieldLogType INSERT { get => Data.DataManager.GetInstance("EXP").Get<FieldLogType>(2); }


		/// <summary>
		/// Primärschlüssel
		/// </summary>
		[DbPrimaryKey()]
		public int Id { get; set; }
		[DbColumn()]
		public string Name { get; set; }

		public override string ToString() => Name;
	}
}
