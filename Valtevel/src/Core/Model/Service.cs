/*
 * Persisted Services record naming a service by assembly and class name, keyed by a generated
 * integer Id.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "Services")]
    public class Service : PersistentObject
    {
        #region Properties
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }
        [DbColumn]
        public string Name { get; set; }
        [DbColumn]
        public string Assembly { get; set; }
        [DbColumn]
        public string Class { get; set; }
        #endregion
    }
}
