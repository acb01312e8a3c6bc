using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Tools;

namespace Valtevel.Core.Model.DataExchange
{
    /// <summary>
    /// An import/export definition: which objects (type, data manager, filter) and which of their
    /// properties, in the order of Sort, make the exchanged columns.
    /// </summary>
    [DbTable(Name = "DEC_DataExchanges")]
    public class DataExchange : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
        public int Id { get; set; }
        [DbColumn]
        public string Name { get; set; }
        [DbColumn]
        public string ObjectType { get; set; }
        [DbColumn]
        public string AssemblyName { get; set; }
        [DbColumn]
        public string DataManagerName { get; set; }
        [DbColumn]
        public string SqlFilter { get; set; }

        [DbList(MyField = "id", ToField = "exchangeId", OrderBy = "sort", AutoDelete = true)]
        public List<DataExchangeProperty> Properties { get; set; }

        public Type Type => ClassTools.GetTypeByName(ObjectType)
            ?? (AssemblyName == null ? null : System.Reflection.Assembly.Load(AssemblyName).GetType(ObjectType));

        public bool HasExport => Properties != null && Properties.Any(p => !p.SkipExport);

        public bool HasImport => Properties != null && Properties.Any(p => !p.SkipImport && !string.IsNullOrEmpty(p.PropertyKey));

        /// <summary>
        /// Numbers the properties 1..n in their present order and saves those that moved.
        /// </summary>
        public void Sort()
        {
            int pos = 1;
            foreach (var prop in Properties.OrderBy(p => p.Sort).ToList())
            {
                if (prop.Sort != pos)
                {
                    prop.Sort = pos;
                    prop.Save();
                }
                pos++;
            }
            Properties.Sort((a, b) => a.Sort.CompareTo(b.Sort));
        }

        /// <summary>
        /// The objects to exchange: those of Type in the data manager, limited by SqlFilter.
        /// </summary>
        public IList GetData()
        {
            var dm = string.IsNullOrEmpty(DataManagerName) ? DataManager : Valtevel.Core.Data.DataManager.GetInstance(DataManagerName);
            return (IList)dm.GenericInvoke("GetWhere", Type, string.IsNullOrWhiteSpace(SqlFilter) ? "1=1" : SqlFilter);
        }

        public override string ToString() => Name;
    }
}
