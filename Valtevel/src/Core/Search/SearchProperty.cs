/*
 * Stores one mapped member of a SearchClass, with its name, mapping kind, SQL type and reference
 * target as SearchClass.Create fills them in.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Search
{
    [DbTable(Name = "searchproperties")]
    public class SearchProperty : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        /// <summary>
        /// Holds "DbColumn", "DbReference" or "DbList"; GetPropertyInfo uses it to choose its
        /// lookup.
        /// </summary>
        [DbColumn]
        public string PanType { get; set; }

        [DbColumn]
        public string SqlType { get; set; }

        [DbColumn]
        public string RefField { get; set; }

        [DbColumn]
        public string RefType { get; set; }

        [DbReference(MyField = "searchClassId", ToField = "id")]
        public SearchClass SearchClass { get; set; }

        [DbColumn]
        public bool IsPrimaryKey { get; set; }
    }
}
