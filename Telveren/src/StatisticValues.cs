using System;
using System.Collections.Generic;
using System.Linq;

namespace Telveren
{
    /// <summary>
    /// Statistic values class .
    ///Taken from the three static value messages of Belatron
    /// </summary>
    class StatisticValues : MeasuredValues
    {
        /// <summary>
        /// The id 11 is fixed for this set and exposed through Id.
        /// </summary>
        public StatisticValues() : base( Belatron.ID_STATISTICS_MEASUREMENT ) { }

        /// <summary>
        /// Overwrite pure-virtual getter method for StatisticValues
        /// </summary>
        /// <returns>A statistic value dataset selected with the given version number</returns>
        internal override MeasuredValueParameter[] getMeasuredValueParameterArray()
        {
            // An unknown version yields an empty set and a debug message instead of an exception.
            MeasuredValueParameter[] ret = new MeasuredValueParameter[0];

            // With the version-number maped to the loaded version, return a
            // parameter set otherwise the parameter set is empty
            if (_paramListVersion.ContainsKey(Version))
            {
                ret = _paramListVersion[Version];
            }
            else
            {
                Belatron.EmitDebugMessage(Belatron.DBG_WARN, string.Format("StatisticValues: parameter for version {0} not available", Version));
            }

            return ret;
        }

        /// <summary>
        /// Six 16-bit counters occupy offsets 8 to 19, then five 32-bit counters from 20 in steps
        /// of 4, ending at byte 39.
        /// </summary>
        private static readonly MeasuredValueParameter[] _statisticValues0x0001 = {
            new MeasuredValueParameter("CountStartedCharges",     "", (uint)  8, ValueType.UINT16         ),
            new MeasuredValueParameter("CountFinishedCharges",    "", (uint)  10, ValueType.UINT16        ),
            new MeasuredValueParameter("CountSafetyShutdown",     "", (uint)  12, ValueType.UINT16        ),
            new MeasuredValueParameter("CountIUError",            "", (uint)  14, ValueType.UINT16        ),
            new MeasuredValueParameter("CountForcedSwitchings",   "", (uint)  16, ValueType.UINT16        ),
            new MeasuredValueParameter("CountEUWError",           "", (uint)  18, ValueType.UINT16        ),
            new MeasuredValueParameter("CountOperatingSeconds",   "", (uint)  20, ValueType.UINT32        ),
            new MeasuredValueParameter("CountChargingSeconds",    "", (uint)  24, ValueType.UINT32        ),
            new MeasuredValueParameter("WriteCounterStatistic",   "", (uint)  28, ValueType.UINT32        ),
            new MeasuredValueParameter("WriteCounterEventlog",    "", (uint)  32, ValueType.UINT32        ),
            new MeasuredValueParameter("WriteCounterEndOfCharge", "", (uint)  36, ValueType.UINT32        )
        };
        /// <summary>
        /// Only version 1 is mapped. Any other loaded version produces an empty list.
        /// </summary>
        private static readonly Dictionary<ushort, MeasuredValueParameter[]> _paramListVersion = new Dictionary<ushort, MeasuredValueParameter[]>() {
            { 0x1, _statisticValues0x0001 },
        };
    }
}
