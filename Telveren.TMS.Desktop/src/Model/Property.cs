using Valtevel.Core.Data;

namespace Telveren.TMS.Desktop.Model
{
    /// <summary>
    /// A measured property of a battery report (a share of cycles or time, a capacity) that the state-light rules
    /// (RuleSet) judge. The report writes Value, the rules compare it with their MaxValue.
    /// </summary>
    [DbTable(Name = "Property")]
    public class Property : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public long Id { get; set; }

        [DbColumn]
        public string GermanName { get; set; }

        [DbColumn]
        public string Unit { get; set; }

        [DbColumn]
        public double Value { get; set; }
    }
}
