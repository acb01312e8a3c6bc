/*
 * Class-level attribute naming a table and its mapping options; by default the table is cachable,
 * allows deletion and uses ParentHasAccess, with name, role, manager and filter left null.
 */
using System;

namespace Valtevel.Core.Data
{
	[AttributeUsage(AttributeTargets.Class)]
	public class DbTable : Attribute
	{
		public string Name { get; set; }
		public bool Cachable { get; set; }
		public bool AllowDelete { get; set; }
		public string DeletionRole { get; set; }
		public string DataManager { get; set; }
		public string Filter { get; set; }
		public AccessMode AccessMode { get; set; }
		public bool StarSelect { get; set; } = false;

		public DbTable()
		{
			Name = null;
			Cachable = true;
			AllowDelete = true;
			DeletionRole = null;
			DataManager = null;
			Filter = null;
			AccessMode = AccessMode.ParentHasAccess;
		}
	}
}
