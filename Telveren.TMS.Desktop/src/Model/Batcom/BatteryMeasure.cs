/*
 * Persists one battery measurement in the BatteryMeasures table, with a generated integer key and
 * an Identifier column; the Measure object has no column attribute.
 */
using Telveren.TMS.Core.Batcom;
using Valtevel.Core.Data;

namespace Telveren.TMS.Desktop.Model.Batcom
{
    [DbTable(Name = "BatteryMeasures")]
    public class BatteryMeasure : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false)]
        public int Id { get; set; }

        [DbColumn]
        public string Identifier { get; set; }

        public global::Telveren.TMS.Core.Batcom.Measure Measure { get; set; }
    }
}
