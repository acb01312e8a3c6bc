/*
 * Opens MySQL connections through MySqlDatabase; the two-argument form passes empty user and
 * password strings, and both forms call Connect before returning.
 */
namespace Valtevel.Core.Data
{
	public class MySqlSystem : AbstractDbSystem
	{
		public MySqlSystem() : base("MySQL")
		{
		}

		public override IDatabase CreateConnection(string host, string catalog)
		{
			IDatabase db = new MySqlDatabase(host, catalog, "", "");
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
