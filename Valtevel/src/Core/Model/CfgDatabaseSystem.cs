/*
 * Persists the known database systems; CfgDatabase.Connect passes a row's ClassName to
 * Type.GetType to build its IDatabase. Each static property queries the "PAN" data manager by name
 * on every access.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model
{

	[DbTable(Name = "CfgDatabaseSystems", DataManager = "Pan")]
	public class CfgDatabaseSystem : PersistentObject
	{
		public static CfgDatabaseSystem MySql => DataManager.GetInstance("PAN").GetEntityWhere<CfgDatabaseSystem>("name = 'MySQL'");

		public static CfgDatabaseSystem SqlServer => DataManager.GetInstance("PAN").GetEntityWhere<CfgDatabaseSystem>("name = 'SQL Server'");

		public static CfgDatabaseSystem Access => DataManager.GetInstance("PAN").GetEntityWhere<CfgDatabaseSystem>("name = 'Access DB'");

		[DbColumn(IsPrimaryKey = true)]
		public int Id { get; set; }

		[DbColumn]
		public string Name { get; set; }

		[DbColumn]
		public string ClassName { get; set; }
	}
}
