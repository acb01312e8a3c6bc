namespace Valtevel.Core.Data
{
	/// <summary>
	/// Base of the database systems: a named factory of connections.
	/// </summary>
	public abstract class AbstractDbSystem : IDbSystem
	{
		protected AbstractDbSystem(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public abstract IDatabase CreateConnection(string host, string catalog);

		public abstract IDatabase CreateConnection(string host, string catalog, string user, string password);

		public override string ToString()
		{
			return Name;
		}
	}
}
