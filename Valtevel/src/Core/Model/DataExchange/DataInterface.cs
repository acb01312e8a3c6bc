/*
 * Abstract persisted base for a named import/export endpoint tied to one DataExchange. Subclasses
 * decide the format and carry out Export and Import. The giveFeedback flag is passed on to them to
 * use.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valtevel.Core.Model.DataExchange
{
    [DbTable(Name = "DEC_DataInterfaces")]
    public abstract class DataInterface : PersistentObject
    {
        [DbColumn(IsGeneratedKey = true, IsPrimaryKey = true)]
        public int Id { get; set; }
        [DbColumn]
        public int TypeId { get; set; }
        [DbReference(MyField = "exchangeId", ToField = "id")]
        public DataExchange DataExchange { get; set; }
        [DbColumn]
        public string Name { get; set; }

        public abstract void Export(bool giveFeedback);
        /// <summary>
        /// Exports the given rows to a named file instead of whatever target the subclass uses by
        /// default.
        /// </summary>
        public abstract void Export(string filename, IList data, bool giveFeedback);
        public abstract void Import(bool giveFeedback);
    }
}
