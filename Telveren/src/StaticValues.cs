/*
 * Describes the device's static data block: it maps the stream version to a byte layout of version
 * records, serial numbers, hardware number and valid flag, and turns the decoded hardware number
 * into a hardware configuration. The base class calls getMeasuredValueParameterArray when it
 * builds its cached value list; an unknown version yields an empty layout plus a warning instead
 * of an exception. HardwareConfiguration() reads "Hardware Number" from that cached list and
 * matches it against a fixed table.
 */
using System;
using System.Collections.Generic;

namespace Telveren
{
    /// <summary>
    /// Static values class.
    /// Create the static values based on the three static value messages of Belatron
    /// </summary>
    internal class StaticValues : MeasuredValues
    {
        /// <summary>
        /// Known configurations, searched by Id. The ids are not contiguous (0 to 6, then 20 to
        /// 23), and the first match wins.
        /// </summary>
        internal static readonly HardwareConfiguration[] _hardwareConfigs =
        {
            new HardwareConfiguration( 0, "10150530", 80, 85 ),
            new HardwareConfiguration( 1, "10201802", 96, 70 ),
            new HardwareConfiguration( 2, "10195526", 36, 150 ),
            new HardwareConfiguration( 3, "10227497", 120, 50 ),
            new HardwareConfiguration( 4, "10189802", 48, 120 ),
            new HardwareConfiguration( 5, "10217295", 80, 55 ),
            new HardwareConfiguration( 6, "10217298", 48, 85 ),
            new HardwareConfiguration( 20, "10216865", 24, 65 ),
            new HardwareConfiguration( 21, "10221584", 48 , 30 ),
            new HardwareConfiguration( 22, "10222093", 24, 65 ),
            new HardwareConfiguration( 23, "10222094", 48, 30 )
         };

        /// <summary>
        /// The set id is fixed; the version comes later, from the 4-byte metadata update or from
        /// patchVersion.
        /// </summary>
        internal StaticValues() : base( Belatron.ID_STATIC_VALUES ) { }

        /// <summary>
        /// Public method to get the pre-evaluated hardware configuration
        /// </summary>
        /// <returns></returns>
        public HardwareConfiguration HardwareConfiguration()
        {
            HardwareConfiguration hardcfg = null;
            // getMeasuredValueByName searches only a list that has already been built. Before the
            // first full DataUpdate, or after patchVersion clears the list, this finds nothing and
            // the method returns null.
            MeasuredValue hardwareNumber = getMeasuredValueByName("Hardware Number");
            if ( null != hardwareNumber)
            {
                // The layouts declare "Hardware Number" as INT16, so the value is a boxed short
                // and unboxes directly; 20 selects "10216865".
                Int16 hwNumber = hardwareNumber.getAsInt16();
                hardcfg = getHardwareConfigurationById(hwNumber);
                if( null == hardcfg )
                {   // The id is not known, unknown configuration
                    // An unlisted id still yields a configuration carrying the raw number, with
                    // the name "unknown" and zeros.
                    hardcfg = new HardwareConfiguration(hwNumber, "unknown", 0, 0);
                }
            }

            return hardcfg;
        }

        private HardwareConfiguration getHardwareConfigurationById( short id )
        {
            HardwareConfiguration hw = null;
            foreach( HardwareConfiguration thisHwCfg in _hardwareConfigs )
            {
                if( thisHwCfg.Id == id )
                {
                    hw = thisHwCfg;
                    break;
                }
            }

            return hw;
        }
        /// <summary>
        /// Overwrite pure-virtual getter method for StaticValues
        /// </summary>
        /// <returns>A static measured value dataset, selected with the given version number</returns>
        internal override MeasuredValueParameter[] getMeasuredValueParameterArray()
        {
            // An empty array rather than null makes the base class build an empty list instead of
            // throwing.
            MeasuredValueParameter[] ret = new MeasuredValueParameter[0];

            // With the version-number maped to the loaded version, return a
            // parameter set otherwise the parameter set is empty
            if( _paramListVersion.ContainsKey( Version ) )
            {
                // The shared static array is returned, not a copy.
                ret = _paramListVersion[Version];
            }
            else
            {
                Belatron.EmitDebugMessage(Belatron.DBG_WARN, string.Format("StaticValues: parameter for version {0} not available", Version));
            }

            return ret;
        }
        /// <summary>
        /// Byte offsets into the data stream. VERSION entries sit 12 bytes apart, matching the 12
        /// bytes checkParameter requires, and the serial number takes 8 bytes (80 to 87), which
        /// puts "Hardware Number" at 88.
        /// </summary>
        static readonly MeasuredValueParameter[] _staticValues0x0001 = {
            new MeasuredValueParameter("Primary(FW)",       "", (uint)  8, ValueType.VERSION         ),
            new MeasuredValueParameter("Primary(BL)",       "", (uint)  20, ValueType.VERSION        ),
            new MeasuredValueParameter("Secondary(FW)",     "", (uint)  32, ValueType.VERSION        ),
            new MeasuredValueParameter("Secondary(BL)",     "", (uint)  44, ValueType.VERSION        ),
            new MeasuredValueParameter("Overvoltage(FW)",   "", (uint)  56, ValueType.VERSION        ),
            new MeasuredValueParameter("Overvoltage(BL)",   "", (uint)  68, ValueType.VERSION        ),
            new MeasuredValueParameter("Serial Number",     "", (uint)  80, ValueType.SERIALNUMBER   ),
            new MeasuredValueParameter("Hardware Number",   "", (uint)  88, ValueType.INT16          ),
            new MeasuredValueParameter("Valid",             "", (uint)  90, ValueType.INT16          )
        };
        /// <summary>
        /// Compared with 0x1, the PCB serial number at 88 shifts "Hardware Number" and "Valid" back
        /// by 8 bytes.
        /// </summary>
        static readonly MeasuredValueParameter[] _staticValues0x0002 = {
            new MeasuredValueParameter("Primary(FW)",       "",  (uint)  8, ValueType.VERSION        ),
            new MeasuredValueParameter("Primary(BL)",       "",  (uint)  20, ValueType.VERSION       ),
            new MeasuredValueParameter("Secondary(FW)",     "",  (uint)  32, ValueType.VERSION       ),
            new MeasuredValueParameter("Secondary(BL)",     "",  (uint)  44, ValueType.VERSION       ),
            new MeasuredValueParameter("Overvoltage(FW)",   "",  (uint)  56, ValueType.VERSION       ),
            new MeasuredValueParameter("Overvoltage(BL)",   "",  (uint)  68, ValueType.VERSION       ),
            new MeasuredValueParameter("Serial Number",     "",  (uint)  80, ValueType.SERIALNUMBER  ),
            new MeasuredValueParameter("Serial Number(PCB)", "", (uint)  88, ValueType.SERIALNUMBER  ),
            new MeasuredValueParameter("Hardware Number",   "",  (uint)  96, ValueType.INT16         ),
            new MeasuredValueParameter("Valid",             "",  (uint)  98, ValueType.INT16         )
        };
        /// <summary>
        /// Carries only the secondary version records, so the serial number moves up to offset 32.
        /// </summary>
        static readonly MeasuredValueParameter[] _staticValues0x0101 = {
            new MeasuredValueParameter("Secondary(FW)",     "",  (uint)  8, ValueType.VERSION         ),
            new MeasuredValueParameter("Secondary(BL)",     "",  (uint)  20, ValueType.VERSION        ),
            new MeasuredValueParameter("Serial Number",     "",  (uint)  32, ValueType.SERIALNUMBER   ),
            new MeasuredValueParameter("Hardware Number",   "",  (uint)  40, ValueType.INT16          ),
            new MeasuredValueParameter("Valid",             "",  (uint)  42, ValueType.INT16          )
        };
        /// <summary>
        /// Adds the PCB serial number at 40, shifting "Hardware Number" and "Valid" by 8 bytes
        /// compared with 0x101.
        /// </summary>
        static readonly MeasuredValueParameter[] _staticValues0x0102 = {
            new MeasuredValueParameter("Secondary(FW)",     "",  (uint)  8,  ValueType.VERSION        ),
            new MeasuredValueParameter("Secondary(BL)",     "",  (uint)  20, ValueType.VERSION        ),
            new MeasuredValueParameter("Serial Number",     "",  (uint)  32, ValueType.SERIALNUMBER   ),
            new MeasuredValueParameter("Serial Number(PCB)", "", (uint)  40, ValueType.SERIALNUMBER   ),
            new MeasuredValueParameter("Hardware Number",   "",  (uint)  48, ValueType.INT16          ),
            new MeasuredValueParameter("Valid",             "",  (uint)  50, ValueType.INT16          )
        };
        /// <summary>
        /// Keyed by the loaded Version; any other value gets the empty layout and a warning.
        /// </summary>
        static readonly Dictionary<ushort, MeasuredValueParameter[]> _paramListVersion = new Dictionary<ushort, MeasuredValueParameter[]>() {
            { 0x1, _staticValues0x0001 },
            { 0x2, _staticValues0x0002 },
            { 0x101, _staticValues0x0101 },
            { 0x102, _staticValues0x0102 }
        };
    }
}
