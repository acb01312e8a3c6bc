/*
 * Keeps one ST760 persistent object per device identifier. Create builds and caches the object on
 * first use, linking the device and copying its Identifier; later calls with the same identifier
 * return that same instance.
 */
using Telveren.TMS.Core.Devices;
using Valtevel.Core.Data;
using System.Collections.Generic;

namespace Telveren.TMS.Desktop.Model
{
    [DbTable(Name = "BatcomBatteries")]
    public class ST760 : PersistentObject
    {
        /// <summary>
        /// Static, so one cache is shared by all callers; a null identifier makes ContainsKey
        /// throw.
        /// </summary>
        static Dictionary<string, ST760> smCache = new Dictionary<string, ST760>();

        public static ST760 Create(ST760Device device)
        {
            if (!smCache.ContainsKey(device.Identifier))
            {
                ST760 st760 = Program.DataManager.Create<ST760>();
                st760.ST760Device = device;
                st760.Identifier = device.Identifier;
                smCache[device.Identifier] = st760;
            }

            return smCache[device.Identifier];
        }

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false)]
        public int Id { get; set; }

        public int Pos { get; set; }

        public ST760Device ST760Device { get; set; }

        public string Identifier { get; set; }
    }
}
