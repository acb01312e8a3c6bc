/*
 * Builds a fixed table of personality parameters (index, value type, name, unit, check flag, min
 * and max) and exposes each row as a read-only PersonalityValue that can be found by name or by
 * table index. The constructor first derives the charging-session and time-zone limits from the
 * Belatron context, then builds the table so that those limit objects land in the CHARGING_SESSION
 * and TIMEZONE_INFO rows. The value list is created lazily on the first lookup, skipping UNDEF
 * rows, and is then reused for every later call. A PersonalityValue holds only the description and
 * limits of a setting, not a value read from the device.
 */
using System;
using System.Collections.Generic;

namespace Telveren
{
    /// <summary>
    /// Personality class.
    /// </summary>
    public class Personality
    {
        /// <summary>
        /// Lower and upper limits for the four CHARGING_SESSION rows (indices 20 to 23); all four
        /// rows receive the same two objects, so they share one pair of limits.
        /// </summary>
        ChargingSession _chargingSessionMin;
        ChargingSession _chargingSessionMax;

        /// <summary>
        /// Limits for the TIMEZONE_INFO row (index 35); unlike the charging-session limits, they do
        /// not depend on the context.
        /// </summary>
        TimeZoneInfo _timeZoneInfoMin;
        TimeZoneInfo _timeZoneInfoMax;

        /// <summary>
        /// Null until GetPersonalityValueList first runs; after that the same list instance is
        /// returned for every lookup.
        /// </summary>
        List<PersonalityValue> _values;

        /// <summary>
        /// Table order becomes list order, and indices are not contiguous: 5 is absent, so a lookup
        /// by index 5 finds nothing.
        /// </summary>
        PersonalityParameter[] _personality;

        /// <summary>
        /// Constructor of the Personality class
        /// </summary>
        /// <param name="context"></param>
        public Personality( Belatron context )
        {
            // Must run before the table is built, because each row copies the current min/max
            // field values. Calling the public method again later replaces the fields, but the
            // rows keep the objects they were given here.
            CreateDynamicPersonalityMinMaxValues( context );

            // Each limit is boxed with the runtime type of its row: short for INT16, ushort for
            // UINT16, ushort[] for UINT16A, and int 0 and 16 for the STRING row 8. Unboxing
            // therefore needs that exact type; for example, (ushort)MaxValue works on row 4 but
            // throws on row 1.
            _personality = new PersonalityParameter[]
            {   // Index               type                 name                                unit          check      min         max
                new PersonalityParameter( 1, ValueType.INT16,   "DisplayBrightness",                "%",          true,  (short)0,   (short)100 ),
                new PersonalityParameter( 2, ValueType.INT16,   "DisplaySleepmode",                 "s",          true,  (short)0,   (short)3600 ),
                new PersonalityParameter( 3, ValueType.INT16,   "DisplayTemperatureUnit",           "",           true,  (short)0,   (short)1 ),
                new PersonalityParameter( 4, ValueType.UINT16,  "DisplayLanguage",                  "",           true,  (ushort)0,  (ushort)10),
                new PersonalityParameter( 6, ValueType.UINT16,  "ChargingCableLength",              "dm",         true,  (ushort)0,  (ushort)1000),
                new PersonalityParameter( 7, ValueType.UINT16,  "ChargingCableCrossSection",        "mm^2",       true,  (ushort)6,  (ushort)150),
                new PersonalityParameter( 8, ValueType.STRING,  "DeviceName",                       "",           true,  0,          16),
                new PersonalityParameter( 9, ValueType.INT16,   "OutputVoltageMode",                "",           true,  (short)0,   (short)50),
                new PersonalityParameter(10, ValueType.INT16,   "LightActiveAfterDisconnect",       "",           true,  (short)0,   (short)1),
                new PersonalityParameter(11, ValueType.INT16,   "ChargingStartDelay",               "min",        true,  (short)0,   (short)1440),
                new PersonalityParameter(12, ValueType.UINT16,  "ChargingStartOnOpenPilotContact",  "",           true,  (ushort)0,  (ushort)1),
                new PersonalityParameter(13, ValueType.UINT16,  "ButtonMode",                       "",           true,  (ushort)0,  (ushort)1),
                new PersonalityParameter(14, ValueType.UINT16,  "FullDetectionOnChargingStart",     "",           true,  (ushort)0,  (ushort)1),
                new PersonalityParameter(15, ValueType.UINT16,  "FullDetectionThreshold",           "mV/Cell",    true,  (ushort)1800, (ushort)2300),
                new PersonalityParameter(16, ValueType.UINT16,  "EnableBatteryTemperatureMonitoring","",           true,  (ushort)0,  (ushort)1),
                new PersonalityParameter(17, ValueType.INT16,   "BatteryCut-inTemperature",         "c°C",        true,  (short)3000, (short)6500),
                new PersonalityParameter(18, ValueType.INT16,   "BatteryCut-outTemperature",        "c°C",        true,  (short)3000, (short)6500),
                new PersonalityParameter(19, ValueType.UINT16,  "LadestartTiefentladungSchwellwert","mV",         true,  (ushort)1000, (ushort)1600),
                new PersonalityParameter(20, ValueType.CHARGING_SESSION,"ChargingSessionDefault",   "",           true, _chargingSessionMin, _chargingSessionMax ),
                new PersonalityParameter(21, ValueType.CHARGING_SESSION,"ChargingSessionHWCoded1",  "",           true, _chargingSessionMin, _chargingSessionMax ),
                new PersonalityParameter(22, ValueType.CHARGING_SESSION,"ChargingSessionHWCoded2",  "",           true, _chargingSessionMin, _chargingSessionMax ),
                new PersonalityParameter(23, ValueType.CHARGING_SESSION,"ChargingSessionHWCoded3",  "",           true, _chargingSessionMin, _chargingSessionMax ),
                new PersonalityParameter(24, ValueType.INT16,   "BatteryI50Cut-inTemperature",      "c°C",        true,  (short)3000, (short)6500),
                new PersonalityParameter(25, ValueType.INT16,   "BatteryI50Cut-outTemperature",     "c°C",        true,  (short)3000, (short)6500),
                new PersonalityParameter(26, ValueType.UINT16,  "DisplayViewSuppressMask",          "",           true,  (ushort)0,  (ushort)32767),
                new PersonalityParameter(27, ValueType.UINT16,  "Relais1Mode",                      "",           true,  (ushort)0,  (ushort)5),
                new PersonalityParameter(28, ValueType.UINT16,  "Relais1Delay",                     "s",          true,  (ushort)0,  (ushort)32767),
                new PersonalityParameter(29, ValueType.UINT16,  "Relais2Mode",                      "",           true,  (ushort)0,  (ushort)5),
                new PersonalityParameter(30, ValueType.UINT16,  "Relais2Delay",                     "s",          true,  (ushort)0,  (ushort)32767),
                new PersonalityParameter(31, ValueType.UINT16,  "RemoteChargingStartMode",          "",           true,  (ushort)0,  (ushort)2),
                new PersonalityParameter(32, ValueType.UINT16,  "OwnAddress",                       "",           true,  (ushort)0,  (ushort)1),
                new PersonalityParameter(33, ValueType.UINT16,  "PasswordDisplaySettings",          "",           true,  (ushort)0,  (ushort)9999),
                new PersonalityParameter(34, ValueType.UINT16,  "OEMType",                          "",           true,  (ushort)0,  (ushort)3),
                new PersonalityParameter(35, ValueType.TIMEZONE_INFO,   "TimeZoneInfo",             "",           true, _timeZoneInfoMin, _timeZoneInfoMax),
                new PersonalityParameter(36, ValueType.UINT16,  "CCWaitTime",                       "s",          true,  (ushort)0,  (ushort)3600),
                new PersonalityParameter(37, ValueType.INT16,   "RefTempNoTempSensor",              "°C",         true,  short.MinValue, (short)50),
                new PersonalityParameter(38, ValueType.UINT16,  "EventLogMinPrio",                  "",           true,  (ushort)0,  (ushort)20),
                new PersonalityParameter(39, ValueType.UINT16,  "UserDefinedMemory",                "",           true,  (ushort)0,  ushort.MaxValue ),
                new PersonalityParameter(40, ValueType.UINT16,  "CECModeActive",                    "",           true,  (ushort)0,  (ushort)1),
                new PersonalityParameter(41, ValueType.UINT16,  "NumberOfModules",                  "",           true,  (ushort)0,  (ushort)10),
                new PersonalityParameter(42, ValueType.UINT16,  "NbsModeActive",                    "",           true,  (ushort)0,  (ushort)1),
                new PersonalityParameter(43, ValueType.UINT16,  "NbsHornMode",                      "",           true,  (ushort)0,  (ushort)1),
                new PersonalityParameter(44, ValueType.UINT16,  "NbsHornSoundDuration",             "s",          true,  (ushort)0,  ushort.MaxValue ),
                new PersonalityParameter(45, ValueType.UINT16,  "NbsNotReadySignaling",             "",           true,  (ushort)0,  (ushort)2 ),
                new PersonalityParameter(46, ValueType.UINT16A, "NbsGroupID",                       "",           true,  new ushort[] {0,0,0,0}, new ushort[] {249,249,249,249} ),
                new PersonalityParameter(47, ValueType.UINT16,  "CanNwCommunicationActive",         "",           true,  (ushort)0,  (ushort)1 ),
                new PersonalityParameter(48, ValueType.UINT16,  "CanNwCommBaudrate",                "",           true,  (ushort)0,  (ushort)6 ),
                new PersonalityParameter(49, ValueType.UINT16,  "SKLIsAvailable",                   "",           true,  (ushort)0,  (ushort)1 )
            };
        }
        /// <summary>
        /// Create the personality min/max values with the help of the
        /// configuration's constants (NominalCurrent and SystemCurrent)
        /// </summary>
        /// <param name="context"></param>
        public void CreateDynamicPersonalityMinMaxValues( Belatron context )
        {
            // Read and calculate the standard current
            ushort stdCurrent = (ushort)(context.SystemCurrent / 2);
            // When the live "Strom(System)" value exists, it replaces the configured SystemCurrent
            // as the base for the minimum current. Without it, SystemCurrent 101 gives 50, because
            // the halving is integer division.
            MeasuredValue v = context.getInternalMeasuredValueByName("Strom(System)");
            if( null != v )
            {
                // getAsUInt16 applies the value's scale when it is not 1.0, so the scaled reading
                // is what gets halved; for example, a scaled reading of 120 gives a minimum of 60.
                stdCurrent = (ushort)(v.getAsUInt16() / 2);
            }

            // Only the current argument depends on the device; the other arguments are fixed. The
            // last argument, 0, pairs with ushort.MaxValue in the maximum session.
            _chargingSessionMin = new ChargingSession(
                8,
                100,
                2,
                24,
                stdCurrent,
                0);

            // Now calculate the maximal permitted
            ushort maxStdCurrent = context.SystemCurrent;
            // A SystemCurrent of 0 falls back to NominalCurrent, so SystemCurrent 0 and
            // NominalCurrent 80 give a maximum of 80. The minimum above is then 0, unless the
            // measured value supplies one.
            if( 0 == maxStdCurrent ) maxStdCurrent = context.NominalCurrent;

            // Only the voltage and current arguments come from the context; the remaining
            // arguments are fixed.
            _chargingSessionMax = new ChargingSession(
                60,
                5000,
                3,
                context.NominalVoltage,
                maxStdCurrent,
                ushort.MaxValue);

            // Setmin/max values of the TimeZoneInfo class
            _timeZoneInfoMin = new TimeZoneInfo( -12, 0, 0 );
            // Fixed bounds, independent of the device configuration.
            _timeZoneInfoMax = new TimeZoneInfo( 14, 59, 1 );
        }
        /// <summary>
        /// Returns the value with the given name
        /// </summary>
        /// <param name="name">Name of the requested value</param>
        /// <returns>null if given name not available</returns>
        public PersonalityValue GetPersonalityValueByName(string name)
        {
            // Null is returned when no name matches.
            PersonalityValue ret = null;

            // Enumerating the list builds it on the first call. The first row whose name matches
            // wins.
            foreach (PersonalityValue value in GetPersonalityValueList())
            {
                // string.Equals is ordinal and case-sensitive. A null name throws
                // NullReferenceException here, unless the list is empty.
                if (name.Equals(value.Name))
                {
                    ret = value;
                    break;
                }
            }

            return ret;
        }
        /// <summary>
        /// Returns the value with the given index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public PersonalityValue GetPersonalityValueByIndex(int index)
        {
            PersonalityValue ret = null;

            // Compares against each row's table index, not its list position: index 6 returns
            // "ChargingCableLength".
            foreach (PersonalityValue value in GetPersonalityValueList())
            {
                if( value.Index == index )
                {
                    ret = value;
                    break;
                }
            }

            return ret;
        }
        /// <summary>
        /// Return the list of measured values.
        /// </summary>
        /// <returns>The PersonalityValue list.</returns>
        public List<PersonalityValue> GetPersonalityValueList()
        {
            // The list is built only once, from the parameter table set in the constructor.
            if ( null == _values )
            {   // Create parameter list, if not done, yet
                createPersonality();
            }
            return _values;     // return the measured values
        }

        /// <summary>
        /// Create the measured values.
        /// </summary>
        void createPersonality()
        {
            // Capacity is the table length; UNDEF rows are skipped, so the list can be shorter.
            // None of the rows in the constructor's table is UNDEF.
            _values = new List<PersonalityValue>(_personality.Length);

            foreach (PersonalityParameter parameter in _personality)
            {
                if (ValueType.UNDEF != parameter.ValType)
                {   // Valid parameter, create object
                    // Each value wraps the table's parameter object itself, so the value and the
                    // table share the same limits.
                    _values.Add(new PersonalityValue(parameter));
                }
            }
        }
    }

    // internal class that implements the object handling for belatron personality values
    class PersonalityParameter
    {
        /// <summary>
        /// The parameter is immutable once constructed. The property initializers (-1, UNDEF, empty
        /// strings) are overwritten by this constructor, and the short index is widened to int.
        /// </summary>
        internal PersonalityParameter(short index, ValueType valType, string name, string unit, bool check, object minValue, object maxValue)
        {
            Index = index;
            ValType = valType;
            Name = name;
            Unit = unit;
            CheckValue = check;
            MinValue = minValue;
            MaxValue = maxValue;
        }

        // Getter for Index
        public int Index { get; } = -1;
        // Getter for ValType
        public ValueType ValType { get; } = ValueType.UNDEF;
        // Getter for name
        public string Name { get; } = "";
        // Getter for unit
        public string Unit { get; } = "";
        // Getter for CheckVallue
        public bool CheckValue { get; }
        // Getter for Min
        public object MinValue { get; }
        // Getter for Max
        public object MaxValue { get; }
    }

    /// <summary>
    /// Represents a personality value which has an index, a valuetype, name a unit and can be checked or not (check-flag).
    /// In addition, it can contains an min and a max value to reflect the limits of the value.
    /// </summary>
    public class PersonalityValue
    {
        /// <summary>
        /// Placeholder with index -1, type UNDEF and empty name and unit, built through the
        /// descriptive constructor below.
        /// </summary>
        PersonalityValue() : this( -1, ValueType.UNDEF, string.Empty, string.Empty ) { }
        /// <summary>
        /// Creates a parameter with checking off and both limits boxed as int 0, whatever valType
        /// is.
        /// </summary>
        internal PersonalityValue(short index, ValueType valType, string name, string unit) : this( new PersonalityParameter(index, valType, name, unit, false, 0, 0))
        { }
        internal PersonalityValue(PersonalityParameter parameter)
        {
            _parameter = parameter;
        }

        // Getter for Name
        public string Name { get { return _parameter.Name; } }
        // Getter for Unit
        public string Unit { get { return _parameter.Unit; } }
        // Getter for Index
        public int Index { get { return _parameter.Index; } }
        // Getter for ValType
        public ValueType ValType { get { return _parameter.ValType; } }
        // Getter for CheckValue
        public bool CheckValue { get { return _parameter.CheckValue; } }
        // Getter for Min
        public object MinValue { get { return _parameter.MinValue; } }
        // Getter for Max
        public object MaxValue { get { return _parameter.MaxValue; } }

        /// <summary>
        /// This is the only state, so every property simply reads through to the parameter.
        /// </summary>
        private PersonalityParameter _parameter;
    }
}
