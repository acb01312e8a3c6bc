using System.Linq;
using Telveren.TMS.Core;
using Telveren.TMS.Desktop.Hardware;
using Valtevel.Core.Data;

namespace Telveren.TMS.Desktop.Model
{
    /// <summary>
    /// A Bluetooth adapter this PC has had, kept in the table BluetoothAdapter of tms.db (created by
    /// Program.UpdateUserDatabase): its name, whether it was found at the last start and whether it is the chosen one.
    /// </summary>
    [DbTable(Name = "BluetoothAdapter")]
    public class Adapter : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public long Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public bool IsAvailable { get; set; }

        [DbColumn]
        public bool IsSelected { get; set; }

        /// <summary>
        /// Records a detected adapter as available (a row per adapter name, made on first sight) and returns it.
        /// </summary>
        public static IAdapter Create(BluetoothAdapter adapter)
        {
            var row = Program.DataManager.GetEntityWhere<Adapter>("Name = " + Program.DataManager.Db.ToSql(adapter.Name));
            if (row == null)
            {
                row = Program.DataManager.Create<Adapter>(true);
                row.Name = adapter.Name;
            }
            row.IsAvailable = true;
            row.Save();
            return adapter;
        }

        /// <summary>
        /// The detected adapter whose row is marked selected; else the first detected adapter that has a row; null if none.
        /// </summary>
        public static IAdapter SelectedAdapter
        {
            get
            {
                var rows = Program.DataManager.GetAll<Adapter>();
                var known = BluetoothAdapter.All.Where(a => rows.Any(r => r.Name == a.Name)).ToList();
                return known.FirstOrDefault(a => rows.Any(r => r.Name == a.Name && r.IsSelected)) ?? known.FirstOrDefault();
            }
        }
    }
}
