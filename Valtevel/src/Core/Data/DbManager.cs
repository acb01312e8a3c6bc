/*
 * Keeps a process-wide registry of named database handles and lists the three supported database
 * systems, building new system objects on each access.
 */
using System.Collections.Generic;

namespace Valtevel.Core.Data
{
	public static class DbManager
	{
		private static Dictionary<string, IDatabase> sm_Databases = new Dictionary<string, IDatabase>();

		public static void Register(string name, IDatabase db)
		{
			// Dictionary.Add throws if the name is already registered, while Get returns null for
			// an unknown name instead of throwing.
			sm_Databases.Add(name, db);
		}

		public static IDatabase Get(string name)
		{
			return sm_Databases.ContainsKey(name) ? sm_Databases[name] : null;
		}

		public static List<IDbSystem> Systems
		{
			get
			{
				List<IDbSystem> ret = new List<IDbSystem>();
				ret.Add(new MySqlSystem());
				ret.Add(new SqlServerSystem());
				ret.Add(new MariaDbSystem());
				return ret;
			}
		}

		public static Dictionary<string, IDbSystem> SystemsMap
		{
			get
			{
				Dictionary<string, IDbSystem> ret = new Dictionary<string, IDbSystem>();
				// Keyed by each system's Name.
				foreach (var system in Systems)
				{
					ret.Add(system.Name, system);
				}
				return ret;
			}
		}
	}
}
