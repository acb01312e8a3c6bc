using System;
using System.Collections.Generic;

namespace Telveren
{
    /// <summary>
    /// MeasuredValues base-class
    /// </summary>
    abstract class MeasuredValues
    {
        /// <summary>
        /// The id is fixed here and exposed through Id; derived classes pass a constant, 7 for
        /// static values and 11 for statistic values.
        /// </summary>
        internal MeasuredValues(ushort id)
        {
            _id = id;      // id does not change
        }

        /// <summary>
        /// Return the parameter set of the derived value set, selected with the loaded version
        /// </summary>
        /// <returns>The parameter set</returns>
        internal abstract MeasuredValueParameter[] getMeasuredValueParameterArray();

        /// <summary>
        /// Return the list of measured values.
        /// </summary>
        /// <returns>The MeasuredValue list.</returns>
        public List<MeasuredValue> getMeasuredValuesList()
        {
            if( null == _values )
            {   // Create parameter list, if not done, yet
                createMeasuredValues();
            }
            return _values;     // return the measured values
        }
        /// <summary>
        /// Returns the measured value with the given name
        /// </summary>
        /// <param name="name">Name of the requested value</param>
        /// <returns>null if given name not available</returns>
        public MeasuredValue getMeasuredValueByName(string name)
        {
            MeasuredValue ret = null;

            if( null != _values )
            {
                foreach (MeasuredValue value in _values)
                {
                    if( name.Equals( value.Name ) )
                    {
                        ret = value;
                        break;
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Update the MeasuredValues set with new data. This normally happens when Belatron is sending an update
        /// If data-length is 4 the method assumes that the MeasuredValues data are very short
        /// and marks the full update with version number and updated length. The others marks a normal update.
        /// </summary>
        /// <param name="data"></param>
        public void DataUpdate(byte[] data)
        {
            // A 4-byte update holds only metadata: a version word, then a count of 16-bit words.
            // The stored stream and the built value list are left untouched.
            if( 4 == data.Length )
            {   // keep some meta data and dump partial update
                // This sets the version directly, so unlike patchVersion it does not discard an
                // already built value list.
                _version = BufferUtilities.BufferToUInt16(ref data, 0);
                // Last is the 4-byte header plus two bytes per announced word. For example, a
                // count of 46 gives 4 + 2 * 46 = 96.
                _last = (ushort)(4 + 2 * BufferUtilities.BufferToUInt16(ref data, 2) );
            }
            else
            {
                lock( _sync )
                {   // Save complete data-copy
                    // Only the array reference is stored, so later changes the caller makes to the
                    // same array show up in every read.
                    _dataStream = data;
                }

                // Can be done here as it depends on the above set data
                _values = null;
                getMeasuredValuesList();
            }
        }
        /// <summary>
        /// Check whether the set is available and
        /// can be used or not
        /// </summary>
        /// <returns></returns>
        public bool isInitialized()
        {
            bool result = false;

            lock( _sync )
            {   // correctly synchronized data available, yet?
                // The stream starts as an empty array, so this stays false until the first update
                // that is not 4 bytes long.
                result = 0 != _dataStream.Length;
            }

            return result;
        }
        /// <summary>
        /// Is the current data up to date or in need for an update?
        /// Half-implemented feature
        /// </summary>
        /// <returns></returns>
        public bool isUpToDate()
        {
            return true;
        }
        /// <summary>
        /// Read a parameter from the measured values
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>A media type object</returns>
        internal object getMeasuredValue( MeasuredValueParameter parameter )
        {
            // Types with no decoder below, such as STRING and UNDEF, return this bare object,
            // never null.
            object result = new object();
            lock( _sync )
            {   // Correctly synchronized result gathering
                // All reads happen under the same lock as the stream swap, so one value is never
                // decoded from two different updates.
                switch( parameter.Type )
                {
                    case ValueType.FLOAT:
                        result = BufferUtilities.BufferToFloat(ref _dataStream, (int)parameter.Address );
                        break;
                    case ValueType.INT16:
                        result = BufferUtilities.BufferToInt16(ref _dataStream, (int)parameter.Address );
                        break;
                    case ValueType.INT32:
                        result = BufferUtilities.BufferToInt32(ref _dataStream, (int)parameter.Address );
                        break;
                    case ValueType.UINT16:
                        result = BufferUtilities.BufferToUInt16(ref _dataStream, (int)parameter.Address );
                        break;
                    case ValueType.UINT16A:
                        result = BufferUtilities.BufferToUInt16A( ref _dataStream, (int)parameter.Address );
                        break;
                    case ValueType.UINT32:
                        result = BufferUtilities.BufferToUInt32(ref _dataStream, (int)parameter.Address );
                        break;
                    case ValueType.VERSION:
                        result = new VersionInfo( ref _dataStream, (int)parameter.Address );
                        break;
                    case ValueType.SERIALNUMBER:
                        result = new SerialNumber( ref _dataStream, (int) parameter.Address );
                        break;
                    case ValueType.STRING:
                    case ValueType.UNDEF:
                    default:
                        break;
                }
            }

            return result;
        }

        internal void setMeasuredValue( MeasuredValueParameter parameter, object value )
        {
            switch( parameter.Type )
            {
                case ValueType.FLOAT:
                    break;
                case ValueType.INT16:
                    break;
                case ValueType.INT32:
                    break;
                case ValueType.UINT16:
                    break;
                case ValueType.UINT16A:
                    break;
                case ValueType.UINT32:
                    break;
                case ValueType.STRING:
                    break;
                case ValueType.VERSION:
                    break;
                case ValueType.SERIALNUMBER:
                    break;
            }
        }

        /// <summary>
        /// Change the internal version explicitely, when creation of another version
        /// is requested (e.g. static values) this should trigger a reset and allow
        /// all other calls to detect, it has do be redone or not
        /// </summary>
        /// <param name="patchVersion"></param>
        protected void patchVersion(ushort patchVersion)
        {
            // The list is rebuilt only when the version really changes, so repeated calls with the
            // same version keep the existing entries.
            if( patchVersion != _version )
            {
                _version = patchVersion;
                // The next getMeasuredValuesList call rebuilds the list against the parameter set
                // for the new version.
                _values = null;         // enforce a new created set
            }
        }
        /// <summary>
        /// Read out the full sequence of version, serial, valid, ..., parameter from the sequence and
        /// create a list of values from it
        /// </summary>
        void createMeasuredValues()
        {
            // The derived classes shown return an empty array for an unknown version, not null, so
            // they produce an empty list instead of throwing.
            MeasuredValueParameter[] _measuredValueParameter = getMeasuredValueParameterArray();
            if( null != _measuredValueParameter )
            {
                createMeasuredValues( _measuredValueParameter );
                return;
            }

            // No correct parameter list found
            throw new Exception("Unknown MeasuredValues version");
        }
        /// <summary>
        /// Create a list of measured values from the parameter list,
        /// use the internal measured value data in the background
        /// </summary>
        /// <param name="_measuredValuesParameter"></param>
        void createMeasuredValues( MeasuredValueParameter[] _measuredValuesParameter )
        {
            // The list is cached until the next full DataUpdate or patchVersion clears it. A
            // parameter skipped here stays out until then.
            _values = new List<MeasuredValue>( _measuredValuesParameter.Length );

            foreach( MeasuredValueParameter parameter in _measuredValuesParameter )
            {
                if (ValueType.UNDEF != parameter.Type)
                {   // Valid parameter, check the index
                    // Entries whose address and size do not fit the stream loaded at build time
                    // are left out of the list.
                    if (checkParameter(parameter))
                    {
                        _values.Add(new MeasuredValue(parameter, this));
                    }
                }
            }
        }
        /// <summary>
        /// Check, if the parameter fits correctly to the loaded data
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>true, if the test was passing correctly</returns>
        bool checkParameter( MeasuredValueParameter parameter )
        {
            bool ret = false;
            int length = 0;

            // Calculate the required length
            switch( parameter.Type )
            {
                case ValueType.FLOAT:
                case ValueType.INT32:
                case ValueType.UINT32:
                    length = 4;
                    break;
                case ValueType.UINT16A:
                    length = 2;
                    break;
                case ValueType.VERSION:
                    length = 12;
                    break;
                case ValueType.SERIALNUMBER:
                    length = 8;
                    break;
                default:
                    break;
            }

            // Basic length is given by address + data length
            if( (parameter.Address+length) <= _dataStream.Length )
            {   // With the correct fit Valid!
                ret = true;
            }

            return ret;
        }
        /// <summary>
        /// internal getter for "_version"
        /// </summary>
        internal ushort Version
        {
            get { return _version; }
        }
        /// <summary>
        /// internal getter for "_id"
        /// </summary>
        internal ushort Id
        {
            get { return _id; }
        }
        /// <summary>
        /// internal getter for "_first"
        /// </summary>
        internal ushort First
        {
            // This is always 0 and is not read from the data.
            get { return 0; }   // StaticValuesMessages::first == 0
        }
        /// <summary>
        /// internal getter for "_last"
        /// </summary>
        internal ushort Last
        {
            get { return _last;}
        }

        /// <summary>
        /// map of all measured values of Belatron
        /// </summary>
        List<MeasuredValue> _values;

        /// <summary>
        /// byte-array with all measured values
        /// </summary>
        byte[] _dataStream = new byte[0];

        /// <summary>
        /// synchronization object to prevent simultaneous accesses
        // on the values arrays
        /// </summary>
        object _sync = new object();

        /// <summary>
        /// Version number of the data-stream.
        /// </summary>
        ushort _version;

        // Set only during object creation, all others
        // can be derived from the complete bufferstream
        ushort _last = 1;
        protected ushort _id;
    }

    /// <summary>
    /// MeasuredValue
    /// </summary>
    public class MeasuredValue
    {
        public MeasuredValue(string name, object value, string unit, ValueType type)
        {
            _parameter = new MeasuredValueParameter(name, unit, 0, type);
            _object = value;

            // An internal value to reference a user known measured value
            _source = null;
        }
        /// <summary>
        /// The chained constructor receives a null source, which makes it throw.
        /// </summary>
        private MeasuredValue() : this(new MeasuredValueParameter("", "", 0, ValueType.UNDEF), null)
        {
        }
        internal MeasuredValue(MeasuredValueParameter parameter, MeasuredValues source)
        {
            _parameter = parameter;
            _source = source;

            // Values tied to a stream must have a source. Only the public constructor creates a
            // value without one.
            if ( null == _source)
            {
                throw new NullReferenceException();
            }
        }
        /// <summary>
        /// Get the value as float
        /// </summary>
        public float getAsFloat()
        {
            return (float)Value;
        }
        /// <summary>
        /// Get the value as int32
        /// </summary>
        public int getAsInt32()
        {
            return (int)Value;
        }
        /// <summary>
        /// Get the value as int16
        /// </summary>
        public short getAsInt16()
        {
            return (short)Value;
        }
        /// <summary>
        /// Get the value as uint32
        /// </summary>
        public uint getAsUInt32()
        {
            return (uint)Value;
        }
        /// <summary>
        /// Get the value as uint16
        /// </summary>
        public ushort getAsUInt16()
        {
            ushort result = (ushort)Value;
            // Scale is applied only in this getter; the other getAs methods return the raw decoded
            // value. The product is truncated to ushort, so 101 at scale 0.5 gives 50.
            if( 1.0f != _parameter.Scale )
            {
                result = (ushort)(result * _parameter.Scale);
            }

            return result;
        }
        /// <summary>
        /// Get the value as uint16 array
        /// </summary>
        public ushort[] getAsUInt16A()
        {
            return (ushort[])Value;
        }
        /// <summary>
        /// Get the value as VersionInfo
        /// </summary>
        /// <returns></returns>
        public VersionInfo getAsVersionInfo()
        {
            return (VersionInfo)Value;
        }
        /// <summary>
        /// Get the value as SerialNumber
        /// </summary>
        /// <returns></returns>
        public SerialNumber getAsSerialNumber()
        {
            return (SerialNumber)Value;
        }

        ValueType getType()
        {
            return _parameter.Type;
        }
        // Getter for name
        public string Name { get { return _parameter.Name; } }
        /// <summary>
        /// Getter for value
        /// </summary>
        public virtual object Value
        {
            get
            {
                // With no source, the getter returns the value given to the constructor.
                if (null == _source)
                    return _object;
                // Each read decodes again from the current stream, so the result reflects the
                // latest DataUpdate.
                return _source.getMeasuredValue(_parameter);
            }
        }
        /// <summary>
        /// Getter for unit
        /// </summary>
        public string Unit { get { return _parameter.Unit; } }
        /// <summary>
        /// ValueType of this value
        /// </summary>
        public ValueType Type { get { return getType(); } }

        MeasuredValueParameter _parameter;
        MeasuredValues _source;
        object _object;
    }
}
