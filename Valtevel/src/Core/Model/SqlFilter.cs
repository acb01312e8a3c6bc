/*
 * Persistent record in the SqlFilters table, keyed by Id and holding a Name and a PersistentType
 * string.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "SqlFilters")]
    public class SqlFilter : PersistentObject
    {
        [DbPrimaryKey]
        public int Id { get; set; }
        [DbColumn]
        public string Name { get; set; }
        [DbColumn]
        public string PersistentType { get; set; }
    }
}
