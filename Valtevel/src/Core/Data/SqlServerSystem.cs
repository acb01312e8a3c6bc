/*
 * Opens SQL Server connections, with host and catalog alone or with user and password added, and
 * connects before returning the handle.
 */
namespace Valtevel.Core.Data
{
	public class SqlServerSystem : AbstractDbSystem
	{
		public SqlServerSystem() : base("SQL Server")
		{
		}

		public override IDatabase CreateConnection(string host, string catalog)
		{
			IDatabase db = new SqlServer(host, catalog);
			db.Connect();
			return db;
		}

		public override IDatabase CreateConnection(string host, string catalog, string user, string password)
		{
			IDatabase db = new SqlServer(host, catalog, user, password);
			db.Connect();
			return db;
		}
	}
}
