/*
 * Creates and connects handles for the Maria DB system: the host-and-catalog form loads its driver
 * type by name from the Valtevel.Drivers assembly at run time, and the credentialed form
 * constructs a MySqlDatabase.
 */
using Valtevel.Tools;
using System;
using System.Reflection;

namespace Valtevel.Core.Data
{
	public class MariaDbSystem : AbstractDbSystem
	{
		public MariaDbSystem() : base("Maria DB")
		{
		}

		public override IDatabase CreateConnection(string host, string catalog)
		{
			Assembly assembly = Assembly.Load("Valtevel.Drivers");
			Type type = assembly.GetType("Valtevel.Drivers.MariaDb");
			IDatabase db = (IDatabase)ClassTools.NewInstance(type, new object[] { host, catalog, "", "" });
			db.Connect();
			return db;
		}

		public override IDatabase CreateConnection(string host, string catalog, string user, string password)
		{
			IDatabase db = new MySqlDatabase(host, catalog, user, password);
			db.Connect();
			return db;
		}
	}
}
