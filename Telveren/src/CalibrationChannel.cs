/*
 * Provides a fixed catalogue of calibration channels, each with a name, a unit and an index, as a
 * cached array. CalibrationChannels keeps a static table of parameter records. The first call to
 * GetCalibrationChannels wraps each record in a CalibrationChannel, in table order. Every later
 * call returns that same array instance.
 */
using System;
using System.Collections.Generic;

namespace Telveren
{
    /// <summary>
    /// Read-only public view of one channel. All three properties forward to the wrapped parameter
    /// record.
    /// </summary>
    public class CalibrationChannel
    {
        private CalibrationChannelParameter _parameter;
        
        public CalibrationChannel(string name, string unit, ushort index)
        {
            _parameter = new CalibrationChannelParameter(name, unit, index);
        }
        
        /// <summary>
        /// Lets CalibrationChannels wrap the table's existing parameter objects, so the wrapper
        /// shares them rather than building new ones.
        /// </summary>
        internal CalibrationChannel(CalibrationChannelParameter parameter)
        {
            _parameter = parameter;
        }

        public string Name
        {
            get { return _parameter.Name; }
        }

        public string Unit
        {
            get { return _parameter.Unit; }
        }

        public ushort Index
        {
            get { return _parameter.Index; }
        }
    }

    /// <summary>
    /// Name, unit and index are set once in the constructor and have no setters.
    /// </summary>
    internal class CalibrationChannelParameter
    {
        string _name;
        string _unit;
        ushort _index;

        public CalibrationChannelParameter(string name, string unit, ushort index)
        {
            _name = name;
            _unit = unit;
            _index = index;
        }

        public string Name
        {
            get { return _name; }
        }

        public string Unit
        {
            get { return _unit; }
        }

        public ushort Index
        {
            get { return _index; }
        }
    }

    public class CalibrationChannels
    {
        /// <summary>
        /// Table order sets the returned array order. Index values skip numbers (1 to 4, then 18,
        /// 19, 22, 24, 30), so array position differs from Index: position 4 holds Index 18.
        /// </summary>
        private static readonly CalibrationChannelParameter[] _calibrationChannelParameter = new CalibrationChannelParameter[9]
        {
            new CalibrationChannelParameter("Ausgangsstrom", "A", 1),
            new CalibrationChannelParameter("BATTERIE_MESS", "V", 2),
            new CalibrationChannelParameter("Ausgangsspannung", "V", 3),
            new CalibrationChannelParameter("Check 12V", "V", 4),
            new CalibrationChannelParameter("PFC_U_L3L1", "V", 18),
            new CalibrationChannelParameter("PFC_U_L2L3", "V", 19),
            new CalibrationChannelParameter("PFC_U_ZK", "V", 22),
            new CalibrationChannelParameter("PFC_12V", "V", 24),
            new CalibrationChannelParameter("PFC_I_ZK", "A", 30),
        };

        private static CalibrationChannel[] _calibrationChannel = null;
        public static CalibrationChannel[] GetCalibrationChannels()
        {
            // Built only when still null. After that, callers share one array, so an element one
            // caller replaces is seen by all.
            if (_calibrationChannel == null)
            {
                CreateCalibrationChannels();
            }

            return _calibrationChannel;
        }

        private static void CreateCalibrationChannels()
        {
            List<CalibrationChannel> calibrationChannelList = new List<CalibrationChannel>();

            foreach (CalibrationChannelParameter calChannelParameter in _calibrationChannelParameter)
            {
                calibrationChannelList.Add(new CalibrationChannel(calChannelParameter));
            }

            _calibrationChannel = calibrationChannelList.ToArray();
        }
    }
}
