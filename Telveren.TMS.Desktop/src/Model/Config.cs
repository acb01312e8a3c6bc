using Valtevel.Core.Data;

namespace Telveren.TMS.Desktop.Model
{
    /// <summary>
    /// One key/value setting of the program (table Config of tms.db), read through Configurator.
    /// </summary>
    [DbTable(Name = "Config")]
    public class Config : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public long Id { get; set; }

        [DbColumn]
        public string Key { get; set; }

        [DbColumn]
        public string Value { get; set; }
    }
}
