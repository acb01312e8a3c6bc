/*
 * Persists one column, reference or list of a registered class. PropertyInfo, DbColumn and
 * DbReference look up the live property and attribute through the owning CfgDbClass on every
 * access. IsPrimaryKey reads that attribute and is false for lists.
 */
using Valtevel.Core.Data;
using System.Reflection;

namespace Valtevel.Core.Model
{

	[DbTable(Name = "CfgDbClassProps")]
	public class CfgDbClassProp : PersistentObject
	{
		[DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
		public int Id { get; set; }

		[DbReference(MyField = "dbClassId", ToField = "id")]
		public CfgDbClass CfgDbClass { get; set; }

		[DbColumn]
		public string Name { get; set; }

		[DbColumn]
		public string PanType { get; set; }

		[DbColumn]
		public string SqlType { get; set; }

		[DbColumn]
		public int? Length { get; set; }

		[DbColumn]
		public bool IsNullable { get; set; }

		[DbColumn]
		public string Default { get; set; }

		[DbColumn]
		public string RefField { get; set; }

		[DbColumn]
		public string RefType { get; set; }

        [DbColumn]
        public int Sort { get; set; }

		public PropertyInfo PropertyInfo => CfgDbClass.GetPropertyInfo(this);
		/// <summary>
		/// Indexing with a null PropertyInfo throws, so a column prop must still match a property
		/// of the type; the reference getter checks for this and returns null instead.
		/// </summary>
		public DbColumn DbColumn => PanType == Model.PanType.DbColumn ? CfgDbClass.DbColumns[PropertyInfo] : null;
		public DbReference DbReference => (PanType == Model.PanType.DbReference && CfgDbClass.DbReferences.Count > 0 && PropertyInfo != null ? CfgDbClass.DbReferences[PropertyInfo] : null);

		public bool IsPrimaryKey
		{
			get
			{
				bool result = false;

				if (PanType == Model.PanType.DbColumn)
				{
					result = DbColumn.IsPrimaryKey;
				}
				else if (PanType == Model.PanType.DbReference)
				{
					if (DbReference != null)  result = DbReference.IsPrimaryKey;
				}

				return result;
			}
		}
	}
}
