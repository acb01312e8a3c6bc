/*
 * Drives one charger device over a serial link held by a BelatronCom object, using a state machine
 * in _state, a receive thread and a polling timer. receiveTask takes each incoming message and
 * routes it by channel. Out-of-band and D-Bus tunnel replies go into one-message slots that
 * blocking Get methods read, and background messages go to processMessage, which advances the
 * probe, sync, upload and download sequences. Public Query and Set methods send a request out of
 * band, and the matching Get must follow before the next request, because one slot holds one
 * reply. Start must run before any request, and uploads and downloads end by setting _wait4Task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.IO.Ports;

// Belatron
// - interface to dynamic link library BelatronCom.dll
// - BelatronCom.dll provides interface to serial port COM 
// - TX = -; RX = -; negative voltage -> logical '1'

namespace Telveren
{
    /// <summary>
    /// Its mutable state is read and written from three kinds of thread: the receive thread, the
    /// System.Timers.Timer callback thread and the thread of whoever calls a public method.
    /// </summary>
    public class Belatron : IDisposable
    {
        //  *********************************************************************************************
        //  Constants
        //  *********************************************************************************************

        public const uint GLB_ERROR_NONE = 0x00000000;
        public const uint GLB_ERROR_BATTERY_ATTACHED = 0x00000001;

        /// <summary>
        /// processGlobalErrorMsg checks for this code while probing: a device that answers the
        /// BELAKOM status probe with it is taken to be a plain BELATRON.
        /// </summary>
        public const uint GLB_ERROR_UNKNOWN_COMMAND = 0x00000003;

        /// <summary>
        /// Used as the wait in getOutOfBandMsg() and as the per-try send timeout of SetWLANConfig.
        /// </summary>
        public const int DEFAULT_TIMEOUT_VALUE = 3000; // [msec] default command response timeout

        /// <summary>
        /// Command codes travel in Message.Command and processMessage dispatches on them. CMD_INT,
        /// CMD_QUERY_INT and CMD_FLOAT, sent with ID_CALIBRATION, carry the hardware and
        /// calibration functions, which the StartAddress parameter selects.
        /// </summary>
        internal const UInt16 CMD_NOTHING = 0;             //   0  do nothing
        internal const UInt16 CMD_DELETE_RANGE = 1;      //   1  delete external flash address range
        internal const UInt16 CMD_WRITE_RANGE = 2;      //   2  write to external flash memory
        internal const UInt16 CMD_READ_RANGE = 3;      //   3  read from external flash memory
        internal const UInt16 CMD_STATUS = 4;      //   4  read
        internal const UInt16 CMD_CRC = 5;      //   5  read: CRC_32 results length from range given by addresses
        internal const UInt16 CMD_JUMP_TO = 6;      //   6  jump to applicatio
        internal const UInt16 CMD_INT = 7;      //   7  set int 
        internal const UInt16 CMD_FLOAT = 8;      //   8  set float 
        internal const UInt16 CMD_STRING = 9;      //   9  set string 
        internal const UInt16 CMD_QUERY_INT = 10;      //  10  get int 
        internal const UInt16 CMD_QUERY_FLOAT = 11;      //  11  get float
        internal const UInt16 CMD_QUERY_STRING = 12;      //  12  get string 
        internal const UInt16 CMD_QUERY_EVENTLOG_CAPACITY    = 13; // 13  get capacity of event log
        internal const UInt16 CMD_QUERY_EVENTLOG_ENTRY       = 14; // 14  get desired event log entry
        internal const UInt16 CMD_DELETE_EVENTLOG            = 15; // 15  delete event log
        internal const UInt16 CMD_END_OF_CHARGE_STATS_CAPACITY     = 16;       // 16  get capacity of end of charge statistics
        internal const UInt16 CMD_END_OF_CHARGE_STATS_ENTRY        = 17;       // 17  get desired end of charge statistics entry
        internal const UInt16 CMD_DELETE_END_OF_CHARGE_LIST        = 18;       // 18  delete end of charge statistics
        internal const UInt16 CMD_QUERY_CHARCHAR_STATE       = 19; // 19  get state of charging characteristics
        internal const UInt16 CMD_QUERY_CHARCHAR_ENTRY       = 20; // 20  get desired charging characteristics entry
        internal const UInt16 CMD_QUERY_LANGUAGE_STATE = 21;                // 21  get state of language/col/bmp-names
        internal const UInt16 CMD_QUERY_LANGUAGE_INFOS = 22;                // 22  get desired language/col/bmp-names entry
        internal const UInt16 CMD_DELETE_STATISTICS = 23;                // 23  reset statistics
        internal const UInt16 CMD_QUERY_PERSONALITY_ELEMENT = 24;           // 24  get Personality element
        internal const UInt16 CMD_SET_PERSONALITY_ELEMENT = 25;             // 25  set Personality element
        internal const UInt16 CMD_SAVE_PERSONALITY = 26;                    // 26  save Personality to external flash memory
        internal const UInt16 CMD_QUERY_TEMP_CHARGING_SESSION = 27;         // 27  query factor for temporary charging session
        internal const UInt16 CMD_SET_TEMP_CHARGING_SESSION = 28;           // 28  set elected Temp. Charging Session (start Int. charging)
        internal const UInt16 CMD_SWITCH_TO_MODULYZER_PROT = 29;            // 29  switch to modulyzer protocol
        internal const UInt16 CMD_SET_STATIC_BATCOM_VALUES = 30;            // 30  set static BatCom values like BT_Address and BT_Name
        internal const UInt16 CMD_SET_BATCOM_MEASUREMENTS = 31;             // 31  set BatCom SOC, Temp and State
        internal const UInt16 CMD_QUERY_CHANGELOG_CAPACITY = 32;            // 32  get capacity of change log
        internal const UInt16 CMD_QUERY_CHANGELOG_ENTRY = 33;               // 33  get desired change log entry
        internal const UInt16 CMD_DELETE_CHANGELOG = 34;                    // 34  delete change log

        // end of charger communication command
        internal const UInt16 CMD_GLOBAL_ERROR = 100;

        /// <summary>
        /// Sent as the probe in the QUERY state. A reply with this command marks the partner as
        /// BELAKOM, while an unknown-command global error marks it as BELATRON.
        /// </summary>
        internal const UInt16 CMD_BELAKOM_STATUS = 101;

        // start of belakom communication command range (100 - 150)
        internal const UInt16 CMD_BELAKOM_IP_CONFIGURATION = 102;                // get/set BELAKOM ADSL router IP configuration
        internal const UInt16 CMD_BELAKOM_CHARGING_PARAMETER_FILTER = 103;       // get/set Belakom charging parameter filter
        internal const UInt16 CMD_BELAKOM_APPLICATION_STATUS = 104;              // get application status
        internal const UInt16 CMD_BELAKOM_FORCE_FACTORY_MODE = 105;              // set factory mode for production line
        internal const UInt16 CMD_BELAKOM_GET_WLANS_COUNT = 106;                 // get number of scanned WLANs
        internal const UInt16 CMD_BELAKOM_GET_WLAN_INFO = 107;                   // get WLAN info for given index
        internal const UInt16 CMD_BELAKOM_WLAN_CONFIGURATION = 108;              // connect to WLAN with given passphrase
        // end of belakom communication command
        internal const UInt16 CMD_BELAKOM_LAST = 150;

        /// <summary>
        /// Sent in the Id field of BELAKOM commands to choose between reading (GET) and writing
        /// (SET) a setting.
        /// </summary>
        internal const UInt16 ID_BELAKOM_OPT_GET = 0x0000;
        internal const UInt16 ID_BELAKOM_OPT_SET = 0x0001;

        /// <summary>
        /// Id values name the data area a command acts on. Uploads use them as the file id, and
        /// out-of-band replies are matched against them.
        /// </summary>
        internal const UInt16 ID_NOTHING = 0;           //  do nothing
        internal const UInt16 ID_CHARGING_CHARACTERISTICS = 1;           //  ID for writing & reading charging characteristic file
        internal const UInt16 ID_BATTERY_CHARACTERISTICS = 2;           //  ID for reading battery characteristic file
        internal const UInt16 ID_CHARGER_CHARACTERISTICS = 3;           //  ID for writing & reading charger characteristic
        internal const UInt16 ID_MEASURED_VALUES = 4;           //  ID for reading latest (mostly realtime) measured values
        internal const UInt16 ID_CALIBRATION = 5;           //  ID for writing & reading charger calibration
        internal const UInt16 ID_INTERNAL_MEASUREMENTS = 6;           //  ID for writing & reading internal measurements
        internal const UInt16 ID_STATIC_VALUES = 7;           //  ID for reading static values
        internal const UInt16 ID_FIRMWARE_IMAGE = 8;           //  ID for writing & reading firmware
        internal const UInt16 ID_EVENTLOG = 9;           //  ID for reading event log
        internal const UInt16 ID_END_OF_CHARGE_STATS = 10;          //  ID for reading end of charge statistics
        internal const UInt16 ID_STATISTICS_MEASUREMENT = 11;          //  ID for reading & deleting statistics
        internal const UInt16 ID_LANGUAGES = 12;          //  ID for reading languages list
        internal const UInt16 ID_PERSONALITY = 13;          //  ID for writing & reading personality
        internal const UInt16 ID_CHANGELOG = 14;          //  ID for reading & deleting changelog

        //  Memory range
        internal const UInt16 RNG_UNKNOWN = 0;     //  invalid range or space behind external flash
        internal const UInt16 RNG_EXTERNAL_FLASH = 1;     //  external EXTERNAL_FLASH (v. Store) range
        internal const UInt16 RNG_INTERNAL_RAM = 2;     //  internal RAM (information for application only) address range
        internal const UInt16 RNG_INTERNAL_ROM = 3;     //  internal ROM (firmware) address range
        internal const UInt16 RNG_CALIBRATION = 4;     //  calibration address range

        /// <summary>
        /// These function codes go in the StartAddress of CMD_INT or CMD_QUERY_INT messages with
        /// ID_CALIBRATION, through sendCmdSetInt and sendCmdGetInt.
        /// </summary>
        private const uint RTC_SET_UTC = 0x00020001;
        private const uint RTC_GET_UTC = 0x00020002;
        private const uint SET_HARDWARESTATE_AQUAMATIC = 0x00040001;
        private const uint SET_HARDWARESTATE_EUW = 0x00040002;
        private const uint SET_HARDWARESTATE_LIGHT_GE = 0x00040003;
        private const uint SET_HARDWARESTATE_LIGHT_GN = 0x00040004;
        private const uint SET_HARDWARESTATE_LIGHT_RT = 0x00040005;
        private const uint SET_HARDWARESTATE_BUTTON = 0x00040006;
        private const uint SET_HARDWARESTATE_COM_CTRL_PRESENT = 0x00040007;
        private const uint SET_HARDWARESTATE_CALIB_MODE = 0x00040008;
        private const uint SET_HARDWARESTATE_NBS_READY_SIGNAL = 0x00040009;
        private const uint SET_HARDWARESTATE_NBS_ERR_HORNS = 0x0004000A;
        /// <summary>
        /// An out-of-band reply carries its result in EndAddress. Only this value counts as success
        /// in the Get methods and in ParseCommandResultEx.
        /// </summary>
        private const uint CMD_RESULT_OK = 0x00000001;

        //  Debug levels
        public const int DBG_OFF   = 0;
        /// <summary>
        /// This class emits only DBG_DEBUG. The level is passed through DebugData to the subscriber
        /// unchanged.
        /// </summary>
        public const int DBG_INFO  = 1;
        public const int DBG_DEBUG = 2;
        public const int DBG_WARN  = 3;
        public const int DBG_ERROR = 4;
        public const int DBG_FATAL = 5;
        public const int DBG_ALL   = 6;

        //  Channel id
        private const int CHAN_BACKGROUND_SYNC = 1;
        /// <summary>
        /// receiveTask routes by these values. CHAN_OUT_OF_BAND replies fill the out-of-band slot,
        /// CHAN_DBUS_TUNNEL replies fill the tunnel slot, and CHAN_BACKGROUND_SYNC or any other
        /// value goes to processMessage.
        /// </summary>
        private const int CHAN_OUT_OF_BAND = 2;
        private const int CHAN_DBUS_TUNNEL = 3;

        /// <summary>
        /// Millisecond timestamp format used in the debug traces and in the SYNC_TIMEOUT error
        /// text.
        /// </summary>
        private const string DatetimeFormat = "yyyy-MM-ddTHH:mm:ss.fff";

        /// <summary>
        /// Bytes per CMD_WRITE_RANGE message during an upload. A chunk starting at Count addresses
        /// Count to Count + 255.
        /// </summary>
        private const int CHUNK_SIZE = 256;

        /// <summary>
        /// COMTASK_DEFAULT and COMTASK_FAST are timer intervals in ms, set through changeTimeout.
        /// COMTASK_FWU is the send timeout for the flash erase and CRC requests of an upload.
        /// </summary>
        private const int COMTASK_INIT    = 1000;
        private const int COMTASK_DEFAULT =  800;
        private const int COMTASK_FAST    =  300;
        private const int COMTASK_OOB     = 1000;
        private const int COMTASK_FWU     = 60000; // flash erase takes around 40 secs

        // Internal Measurement Value Flags

        private const uint HWN_SAVE = 0x0003000A;
        /// <summary>
        /// HWN_SAVE and HWN_PCB_SAVE select which serial number SetSerialNumber and
        /// SetSerialNumberPCB store.
        /// </summary>
        private const uint HWN_PCB_SAVE = 0x0003000B;

        /// <summary>
        /// FAN_SPEED_DEFAULT takes no data, FAN_SPEED_PERCENT takes two UInt16 percentages, and
        /// FAN_SPEED_STATUS is queried for two UInt16 speeds.
        /// </summary>
        private const uint FAN_SPEED_DEFAULT = 0x00010001;
        private const uint FAN_SPEED_PERCENT = 0x00010002;
        private const uint FAN_SPEED_STATUS = 0x00010003;

        // Calibration
        private const uint CAL_GET_GAIN = 0x00030001;
        /// <summary>
        /// The GET codes are sent with a channel number and answered with the value at payload
        /// offset 2. SET_GAIN and SET_OFFSET send a channel plus an Int16, and the POINT codes send
        /// a channel plus a float.
        /// </summary>
        private const uint CAL_GET_OFFSET = 0x00030002;
        private const uint CAL_SET_GAIN = 0x00030003;
        private const uint CAL_SET_OFFSET = 0x00030004;
        private const uint CAL_SET_POINT1 = 0x00030005;
        private const uint CAL_SET_POINT2 = 0x00030006;
        private const uint CAL_SET_POINTG = 0x00030007;
        private const uint CAL_SET_POINTO = 0x00030008;
        private const uint CAL_SAVE = 0x00030009;

        // Personality Data Command States
        internal const uint ELM_CHARGING_SESSION_UNBEKANNT = 0;
        /// <summary>
        /// Modes sent in the StartAddress of the temporary charging session commands. The value
        /// query uses CHOOSEN_SESSION or TEMPORARY_SESSION, the value setter uses
        /// TEMPORARY_SESSION, and the result setter uses BATTCOM_PAIRING_SUCCEEDED.
        /// </summary>
        internal const uint ELM_CHARGING_SESSION_STOP = 1;
        internal const uint ELM_CHARGING_SESSION_START = 2;
        internal const uint ELM_CHARGING_SESSION_GERAETENENNSTROM = 3;
        internal const uint ELM_CHARGING_SESSION_CHOOSEN_SESSION = 4;
        internal const uint ELM_CHARGING_SESSION_TEMPORARY_SESSION = 5;
        internal const uint ELM_CHARGING_SESSION_BATTCOM_PAIRING_SUCCEEDED = 6;

        /// <summary>
        /// Counted in bytes, not characters. The name is encoded as UTF-16, so at most 16
        /// characters fit in SetStaticBatcomParameter.
        /// </summary>
        private const int BATCOM_NAME_LEN_MAX = 32;

        // Force Hardware reset/Factory settings
        private const uint CAL_FORCE_RESET = 0x00050001;
        /// <summary>
        /// Sent through CMD_INT with ID_CALIBRATION by ForceHardwareReset and ForceFactorySettings.
        /// </summary>
        private const uint CAL_FORCE_FACTORY_SETTINGS = 0x00050002;

        /// <summary>
        /// Handlers for these events run synchronously on whichever thread raises them: the receive
        /// thread, the timer thread, or the caller of a public method.
        /// </summary>
        public delegate void DebugDataEventHandler(int priority, string message);
        public delegate void DeviceStateChangedEventHandler(object sender, DeviceStateChangedArgs e);
        public delegate void FileUploadProgressEventHandler(object sender, FileUploadProgressArgs e);

        /// <summary>
        /// Initialised with empty lambdas, so raising them needs no null check. The constructor
        /// adds Belatron_PatchHandler to DeviceStateChanged.
        /// </summary>
        public event DeviceStateChangedEventHandler DeviceStateChanged = (sender, e) => {};
        public event FileUploadProgressEventHandler FileUploadProgress = (sender, e) => {};
        /// <summary>
        /// Static, so one subscriber list serves every instance. EmitDebugMessage raises it.
        /// </summary>
        public static event DebugDataEventHandler DebugData = (priority, message) => {};

        /// <summary>
        /// cause is empty for ordinary changes and holds the error text when setErrorDeviceState
        /// moves to ERROR.
        /// </summary>
        public class DeviceStateChangedArgs : EventArgs
        {
            public readonly DeviceStates state;
            public readonly string       cause;

            public DeviceStateChangedArgs(DeviceStates State, string Cause)
            {
                this.state = State;
                this.cause = Cause;
            }
        }

        /// <summary>
        /// Also used for downloads. There bytesDone counts entries received and bytesAll is the
        /// capacity the device reported.
        /// </summary>
        public class FileUploadProgressArgs : EventArgs
        {
            public readonly int bytesAll;
            public readonly int bytesDone;

            /// <summary>
            /// Takes the current count first and the total second, the reverse of the field order
            /// above.
            /// </summary>
            public FileUploadProgressArgs(int current, int all)
            {
                bytesAll  = all;
                bytesDone = current;
            }
        }

        /// <summary>
        /// Kept in _errorCause. setErrorDeviceState(ErrorCause) only acts when the cause changes,
        /// and entering SYNC resets it to NONE.
        /// </summary>
        public enum ErrorCause
        {
            NONE,
            RECEIVE_TIMEOUT,
            COMPORT_ALREADY_USED,
            COMPORT_INVALID_STATE,
            ACCESS_INVALID_DATA,
            GENERAL_ERROR,
            INVALID_PARAMETER,
            INVALID_HARDWARE,
            CRC32_CHECK_FAILED,
            SYNC_TIMEOUT,
            SYNCING_TIMEOUT,
        }

        /// <summary>
        /// Derived by ParseCommandResultEx: TIMEOUT when no reply arrived, OK when EndAddress
        /// equals CMD_RESULT_OK, ERROR for any other reply.
        /// </summary>
        public enum CommandResults
        {
            OK,         // ok received
            ERROR,      // error received
            TIMEOUT,    // timeout received
        }

        //Enum defining the possible types that can be written to personality memory
        public enum FileType
        {
            /// <summary>
            /// getFileId maps FIRMWARE to ID_FIRMWARE_IMAGE and CHARGING_CHARACTERISTIC to
            /// ID_CHARGING_CHARACTERISTICS. The alias names share those values.
            /// </summary>
            FIRMWARE,
            CHARGING_CHARACTERISTIC,
            FileTypeFirmware = FIRMWARE, FileTypeCharacteristics = CHARGING_CHARACTERISTIC, // names of another version
        }

        public enum LightsState
        {
            /// <summary>
            /// SetLights switches one lamp on for each colour state, or all three off for OFF.
            /// </summary>
            OFF,
            RED,
            YELLOW,
            GREEN,
        }


        //Enum defining the data types for download
        public enum DataType
        {
            /// <summary>
            /// StartUpdataDataEntries accepts EVENTS, CHARGING_CHARACTERISTICS,
            /// END_OF_CHARGE_STATS, LANGUAGES and CHANGELOG. DeleteDataEntries accepts EVENTS,
            /// END_OF_CHARGE_STATS, DEVICE_STATISTICS and CHANGELOG.
            /// </summary>
            EVENTS,                     
            CHARGING_CHARACTERISTICS,   
            END_OF_CHARGE_STATS,        
            LANGUAGES,                  
            DEVICE_STATISTICS,          
            CHANGELOG,          
            NOT_DEFINED,            
            DataTypeEventLog = EVENTS, DataTypeChargingCharacteristics = CHARGING_CHARACTERISTICS, DataTypeEndOfChargingReport = END_OF_CHARGE_STATS, DataTypeDisplayLangTexts = LANGUAGES, // names of another version
        }


        public enum RemotePartner
        {
            /// <summary>
            /// Chosen while probing in QUERY. The field holding it stays UNKNOWN until then.
            /// </summary>
            BELATRON,
            BELAKOM,
            UNKNOWN
        }

        //Enum defining the possible states of the LadIII device
        public enum DeviceStates
        {
            /// <summary>
            /// Start-up runs INIT, QUERY, FOUND, SYNCING and then SYNC. An upload runs ERASE,
            /// UPLOAD and VERIFY, then SYNC or UPGRADE. A download runs DOWNLOAD and returns to
            /// SYNC.
            /// </summary>
            ASYNC,      // do nothing
            INIT,       // call BelatronCom::Start()
            QUERY,      // query presence of Ladegerätssystemplattform
            FOUND,      // Ladegerätssystemplattform is connected and present
            SYNCING,    // sync static values
            SYNC,       // call sendMessage only sends back one message
            ERASE,      // erase at download status
            UPLOAD,     // start(?) download status
            VERIFY,     // verify status
            UPGRADE,    // upgrade status
            DOWNLOAD,   // download status
            STOPPED,    // call BelatronCom::Stop()
            ERROR,      // error
            DeviceStateServiceRequest, // of another version, never set here
            DeviceStateError = ERROR, stERROR = ERROR, stNORMAL = SYNC, // names of another version
        }

        private Belatron.RemotePartner _remote = RemotePartner.UNKNOWN;

        /// <summary>
        /// Start and Stop forward to this object, and every request in this class goes out through
        /// its SendMessage.
        /// </summary>
        private BelatronCom _belaCom;

        /// <summary>
        /// _state starts at ASYNC, the enum's zero value. The constructor's setDeviceState(ASYNC)
        /// therefore changes nothing and raises no event.
        /// </summary>
        private DeviceStates _state;
        private ErrorCause _errorCause;

        private object _commLock = new object();

        /// <summary>
        /// createFileUploadTask replaces this with the module id list from an upload's metadata.
        /// The hardware configuration id must appear in that list for the upload to start.
        /// </summary>
        private List<Int16> _compatIds = new List<Int16>() { 0, 1, 2, 4, 5, 6 };

        /// <summary>
        /// Chooses which capacity query triggerMessageLoop sends in DOWNLOAD. Only
        /// StartUpdataDataEntries sets it.
        /// </summary>
        private DataType _dataType = DataType.NOT_DEFINED;

        /* For performance reasons need internally accessible
         * booleans and Non-Object properties */
        public UInt16 NominalVoltage { get; private set; } = UInt16.MaxValue;
        /// <summary>
        /// NominalVoltage and NominalCurrent start at UInt16.MaxValue, meaning not yet read.
        /// parseChargerCharacteristics and SetChargerCharacteristics overwrite them.
        /// </summary>
        public UInt16 NominalCurrent { get; private set; } = UInt16.MaxValue;

        /// <summary>
        /// Written only by processGlobalErrorMsg, from the message's StartAddress. evaluateResult
        /// requires GLB_ERROR_NONE here to report success.
        /// </summary>
        private UInt32 _lastError;

        /// <summary>
        /// Created in the constructor and started in Start. A Thread object cannot be started
        /// twice, so each instance runs one receive loop at most.
        /// </summary>
        private Thread _receiveThread;

        private ManualResetEvent _stopThread = new ManualResetEvent(false);

        /// <summary>
        /// DataUpdate fills these from READ_RANGE replies. Through Id, First and Last they also
        /// describe the range each read request asks for.
        /// </summary>
        private LatestMeasuredValues _latestMeasuredValues;
        private InternalMeasuredValues _internalMeasuredValues;
        private StaticValues _staticValues;

        /// <summary>
        /// Created by initTimer in Start. It is stopped for transfers and restarted on each entry
        /// into SYNC.
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// Manual-reset event marking the end of an upload or download. It is reset when one starts
        /// and set by the handler that finishes it, by setErrorDeviceState, and by the receive
        /// thread on exit.
        /// </summary>
        private ManualResetEvent _wait4Task;

        /// <summary>
        /// One-message slot. A second reply that arrives before the first is taken overwrites it.
        /// </summary>
        private Message _outOfBandMsg;
        private ManualResetEvent _wait4OutOfBandMsg;

        /// <summary>
        /// Same one-message slot scheme as the out-of-band slot, for the D-Bus tunnel channel.
        /// </summary>
        private Message _dbusTunnelMsg;
        private ManualResetEvent _wait4DbusTunnelMsg;

        /// <summary>
        /// Non-null while an upload runs, and StartFileUpload refuses to start another.
        /// processJumpToMsg or a CRC mismatch clears it.
        /// </summary>
        private FileTaskData _fileTask;

        /// <summary>
        /// Each download list is created by the first capacity reply and cleared in place by each
        /// later one, so a caller holding the list sees it refilled by the next download. A
        /// capacity of -1 means never queried.
        /// </summary>
        private List<EventLogEntry> _eventLogEntries;
        private int _eventLogCapacity = -1;

        private List<ChangeLogEntry> _changeLogEntries;
        private int _changeLogCapacity = -1;

        private List<ChargingCharacteristic> _chargingCharacteristicsEntries;
        private int _chargingCharacteristicsCount = -1;

        private List<EndOfChargeEntry> _endOfChargeStats;
        private int _endOfChargeCapacity = -1;

        private List<LanguageEntry> _languageEntries;
        private int _languagesCount = -1;

        /// <summary>
        /// Read only out of band, through UpdateStatisticValues and GetStatisticValues.
        /// </summary>
        private StatisticValues _statisticValues = new StatisticValues();

        //  Pilot contact bit mask
        private const UInt16 PILOT_KONTAKT_MASK = 0x0001;
        //  Aquamatic bit mask
        private const UInt16 AQUAMATIC_MASK = 0x0002;
        //  Pressure switch
        private const UInt16 DRUCKWAECHTER_MASK = 0x0004;
        //  Start/Stop button (remote)
        private const UInt16 TASTER_MASK = 0x0008;
        //  Display present indication
        private const UInt16 DISPLAY_CONNECTED_MASK = 0x0010;
        //  EUW (electronic unlinking device) bit mask
        private const UInt16 EUW_MASK = 0x0020;
        //  RTC status
        private const UInt16 RTC_PRESENT_MASK = 0x0040;
        //  Present bit of internal CPU COM port ctrl
        private const UInt16 COM_CTRL_PRESENT_MASK = 0x0080;

        /// <summary>
        /// Only builds objects. No port activity and no thread runs until Start.
        /// </summary>
        public Belatron(String uart)
        {
            // create communication object
            _belaCom = new BelatronCom(uart);

            // create data objects for latest measured values & internal measurements
            _latestMeasuredValues = new LatestMeasuredValues();
            _internalMeasuredValues = new InternalMeasuredValues();
            _staticValues = new StaticValues();

            // Created here but started only in Start.
            _receiveThread = new Thread(this.receiveTask);

            _wait4Task = new ManualResetEvent(false);

            _wait4OutOfBandMsg = new ManualResetEvent(false);

            _wait4DbusTunnelMsg = new ManualResetEvent(false);

            // Subscribed in the constructor, so the patch check runs on every entry into SYNC.
            DeviceStateChanged += Belatron_PatchHandler;

            // set initial state
            setDeviceState(DeviceStates.ASYNC);
        }

        private void BelatronCom_DebugData(string message)
        {
           EmitDebugMessage(DBG_DEBUG, message);
        }

        /// <summary>
        /// On each entry into SYNC, if the static value Secondary(FW) carries one specific build
        /// time, applies ApplyPatchV1_00 to the internal measured values. Runs on the thread that
        /// set SYNC.
        /// </summary>
        private void Belatron_PatchHandler(object sender, DeviceStateChangedArgs e)
        {
            if (DeviceStates.SYNC == e.state)
            {
                MeasuredValue sValue = _staticValues.getMeasuredValueByName("Secondary(FW)");
                if ((null != sValue) && (1553852359 == sValue.getAsVersionInfo().BuildTime))
                {
                    _internalMeasuredValues.ApplyPatchV1_00();
                    EmitDebugMessage(DBG_DEBUG, "[DEBG] apply Patch Version v1.00");
                }
            }
        }

        /// <summary>
        /// Uses a fixed port name.
        /// </summary>
        public Belatron() : this("COM44") {}

        //----------------------------------------------------------------------------
        //  Function:   Start
        //  Remarks:    calls all threads and tasks
        //  Caution:
        //
        //  Parameters
        //      no parameters
        //  Results
        //      no result value
        //----------------------------------------------------------------------------
        public void Start()
        {
            // set state to start up FSM
            setDeviceState(DeviceStates.INIT);

            // initTimer must run before any state change that stops or starts the timer. Setting
            // INIT first is allowed because INIT does not touch the timer.
            initTimer();

            // The port is started before the receive thread, so the first CMD_STATUS probe that
            // receiveTask sends goes through a started BelatronCom.
            _belaCom.Start();

            // Calling Start a second time on the same instance throws ThreadStateException here.
            _receiveThread.Start();
        }

        /// <summary>
        /// Upload without forcing: the final jump-to request carries an empty payload.
        /// </summary>
        public bool StartFileUpload(FileType type, byte[] fileContent)
        {
           return this.StartFileUpload(type, fileContent, false);
        }

        //  Sets the Firmware image to the chargers external flash memory
        //  when the firmware is found no plausibility and linker magic byte check is done
        public bool StartFileUpload(FileType type, byte[] fileContent, bool forceUpgrade)
        {
            bool ret = false;

            // Only one transfer at a time: a pending _fileTask makes this throw. A false result
            // means createFileUploadTask refused the blob, because it is 16 bytes or shorter or
            // its metadata lists no matching hardware id.
            if (null == _fileTask)
            {
                // convert type to firmware file id
                ushort fileId = getFileId(type);

                // getFileId returns 0 for an unmapped type, and checkFileContent rejects ids other
                // than firmware and charging characteristics, so both cases throw the same
                // exception.
                if (0 != fileId && checkFileContent(fileId, fileContent))
                    ret = createFileUploadTask(fileId, fileContent, forceUpgrade);
                else
                    throw new InvalidOperationException("invalid/unsupported file type chosen");
            }
            else
                throw new InvalidOperationException("file transfer in progress");

            return ret;
        }

        /// <summary>
        /// Only ID_FIRMWARE_IMAGE and ID_CHARGING_CHARACTERISTICS have validators. Any other id
        /// returns false.
        /// </summary>
        private bool checkFileContent(ushort fileId, byte[] fileContent)
        {
            bool ret = false;

            switch (fileId)
            {
                case ID_FIRMWARE_IMAGE:
                    ret = DataValidator.VerifyFirmwareBlob(fileContent);
                    break;
                case ID_CHARGING_CHARACTERISTICS:
                    ret = DataValidator.VerifyChargingCharacteristicBlob(fileContent);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Decides whether a blob is accepted and trims it to its container. Charger
        /// characteristics are accepted as they are. Otherwise bytes 8..11 hold a UInt32 that, plus
        /// 16, gives the container size. For example, a 1000-byte blob holding 900 there gives 916,
        /// so bytes 0..915 are sent and the last 84 are parsed as TLV metadata. If the container is
        /// not smaller than the blob, all of it is sent. Blobs of 16 bytes or fewer are refused.
        /// </summary>
        private bool createFileUploadTask(ushort fileId, byte[] fileContent, bool forceUpgrade)
        {
            bool ret = false;
            byte[] content = fileContent;

            if (ID_CHARGER_CHARACTERISTICS == fileId)
                ret = true; // upload charger characteristics blindly
            else if (16 < content.Length)
            {
                // check container size
                UInt32 containerSize = (16 + BufferUtilities.BufferToUInt32(ref content, 8));
                if (containerSize < fileContent.Length)
                {
                    content = BufferUtilities.GetByteChunk(fileContent, 0, (int)containerSize);

                    // create Metadata TLV object
                    Metadata md = Metadata.GetMetadata(BufferUtilities.GetByteChunk(fileContent, (int)containerSize, (int)(fileContent.Length - containerSize)));

                    // browse through TLV objects
                    foreach (TLV tlv in md.TLVs)
                    {
                        // find module_ids object
                        if (1 == tlv.Type)
                        {
                            // update internal compatibility ids
                            _compatIds = getUInt16List(tlv);

                            // get HW config
                            HardwareConfiguration hwc = GetHardwareConfiguration();
                            // Accepts only when the hardware configuration id from the static
                            // values is in the TLV list. With metadata but no type 1 TLV the blob
                            // is refused, and _compatIds keeps the new list even when the check
                            // fails.
                            if (_compatIds.Contains((Int16)hwc.Id))
                                ret = true; // HW config match
                        }
                    }
                }
                else
                    ret = true; // no meta data found: accept blob
            }

            // start file transfer task ...
            if (ret)
            {
                // Splits the content into CHUNK_SIZE pieces. forceUpgrade is kept as IsForced and
                // later decides the jump-to payload.
                _fileTask = new FileTaskData(fileId, content, CHUNK_SIZE, true, forceUpgrade);

                // The waiter is reset before the first request is sent. evaluateResult then blocks
                // until a handler signals the end of this transfer, even one that ended at once.
                _wait4Task.Reset();

                // Entering ERASE stops the timer, so a long flash erase is not reported as
                // SYNC_TIMEOUT.
                setDeviceState(DeviceStates.ERASE);

                // In ERASE, triggerMessageLoop sends CMD_DELETE_RANGE over the whole content with
                // the 60 s timeout. The next CMD_STATUS then starts the chunk loop in
                // processStatusMsg.
                triggerMessageLoop();
            }

            return ret;
        }

        /// <summary>
        /// Reads the TLV value as consecutive 2-byte Int16 values and ignores an odd trailing byte.
        /// For example, 5 bytes give 2 ids.
        /// </summary>
        private List<Int16> getUInt16List(TLV tlv)
        {
            List<Int16> ids = new List<Int16>();

            byte[] buffer = tlv.Value;
            for (int i = 0; (i + 1) < buffer.Length; i += 2)
                ids.Add(BufferUtilities.BufferToInt16(ref buffer, i));

            return ids;
        }

        /// <summary>
        /// Returns 0 for a type that has no file id.
        /// </summary>
        private ushort getFileId(FileType type)
        {
            ushort fileId = 0;

            switch (type)
            {
                case FileType.FIRMWARE:
                    fileId = ID_FIRMWARE_IMAGE;
                    break;

                case FileType.CHARGING_CHARACTERISTIC:
                    fileId = ID_CHARGING_CHARACTERISTICS;
                    break;
            }

            return fileId;
        }
        /// <summary>
        /// Pausing moves to VERIFY, where the timer is stopped and triggerMessageLoop sends
        /// nothing. Resuming enters SYNC, which restarts the timer and its polling.
        /// </summary>
        public void SetBackgroundSyncState(bool pause)
        {
            if (pause)
                setDeviceState(DeviceStates.VERIFY);
            else
                setDeviceState(DeviceStates.SYNC);
        }
        //----------------------------------------------------------------------------
        //  Function:   Stop
        //  Remarks:    stops all threads and tasks
        //  Caution:
        //
        //  Parameters
        //      no parameters
        //  Results
        //      no result value
        //----------------------------------------------------------------------------
        public void Stop()
        {
            // stop sync timeout timer
            stopTimer();

            // stop receive thread on spot
            if (_receiveThread.IsAlive)
            {
                // Abort raises ThreadAbortException in receiveTask, whose handler cancels it and
                // returns. Join then waits until the finally block has released every waiter.
                _receiveThread.Abort();
                _receiveThread.Join();
            }

            // close resources in COM object
            _belaCom.Stop(DeviceStates.ERROR == this.DeviceState);

            // The state is set after _belaCom.Stop, which was told whether the device was in ERROR
            // before STOPPED replaces it.
            setDeviceState(DeviceStates.STOPPED);
        }
        /// <summary>
        /// Releases managed resources only. No finalizer is declared.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Returns the values from the most recent background or out-of-band read. The receive
        /// thread updates them through DataUpdate.
        /// </summary>
        public List<MeasuredValue> getLatestMeasuredValues()
        {
            return _latestMeasuredValues.getMeasuredValuesList();
        }

        public UInt16 getLatestMeasuredValuesVersion()
        {
            return _latestMeasuredValues.Version;
        }

        public List<MeasuredValue> getInternalMeasuredValues()
        {
            return _internalMeasuredValues.getMeasuredValuesList();
        }

        public MeasuredValue getInternalMeasuredValueByName(string name)
        {
            return _internalMeasuredValues.getMeasuredValueByName(name);
        }

        public UInt16 getInternalMeasuredValuesVersion()
        {
            return _internalMeasuredValues.Version;
        }

        public List<MeasuredValue> getStaticValues()
        {
            return _staticValues.getMeasuredValuesList();
        }

        public UInt16 getStaticValuesVersion()
        {
            return _staticValues.Version;
        }

        /// <summary>
        /// Derived from the static values, so it reflects the device only after static values have
        /// been read during sync.
        /// </summary>
        public HardwareConfiguration GetHardwareConfiguration()
        {
            return _staticValues.HardwareConfiguration();
        }
        /// <summary>
        /// Returns UNKNOWN until the QUERY state has decided.
        /// </summary>
        public RemotePartner GetRemotePartner()
        {
            return _remote;
        }
        //--------------------------------------------------------------
        // interfaces for read-only properties
        //--------------------------------------------------------------
        // Belatron state
        public DeviceStates DeviceState
        {
            get { return _state; }
        }

        public String PortName
        {
            get { return _belaCom.Name; }
        }

        public UInt32 LastError
        {
            get { return _lastError; }
        }

        /// <summary>
        /// Null until ReInitializePersonality first runs. That happens on a charger characteristics
        /// read during sync or on an accepted charger characteristics upload, and every personality
        /// get and set dereferences it.
        /// </summary>
        public Personality Personality { get; private set; }

        /// <summary>
        /// Also sets _wait4Task, so a thread blocked in GetUploadResult or GetDownloadResult
        /// returns. It then sees a non-SYNC state and reports false.
        /// </summary>
        private void setErrorDeviceState(string cause)
        {
            setDeviceState(DeviceStates.ERROR, cause);
            _wait4Task.Set(); // signal all waiting threads to error state
        }

        /// <summary>
        /// Acts only when the cause differs from _errorCause, so a second RECEIVE_TIMEOUT in a row
        /// neither changes state nor sets _wait4Task again. The text depends on the cause, and
        /// SYNC_TIMEOUT includes the time and the state in which the timer fired.
        /// </summary>
        private void setErrorDeviceState(ErrorCause cause)
        {
            string str = string.Empty;
            if (_errorCause != cause)
            {
                _errorCause = cause;
                switch (_errorCause)
                {
                    case ErrorCause.NONE:
                        str = string.Empty;
                        break;
                    case ErrorCause.RECEIVE_TIMEOUT:
                        str = "device doesn't answer";
                        break;
                    case ErrorCause.COMPORT_ALREADY_USED:
                        str = "ComPort in use by another application";
                        break;
                    case ErrorCause.COMPORT_INVALID_STATE:
                        str = "ComPort invalid state";
                        break;
                    case ErrorCause.ACCESS_INVALID_DATA:
                        str = "access to uninitialised data";
                        break;
                    case ErrorCause.GENERAL_ERROR:
                        str = "general error";
                        break;
                    case ErrorCause.INVALID_PARAMETER:
                        str = "JUMP TO without target ID";
                        break;
                    case ErrorCause.CRC32_CHECK_FAILED:
                        str = "CRC32 check failed";
                        break;
                    case ErrorCause.SYNC_TIMEOUT:
                        str = string.Format("{0}: the timer has expired in an unusual state ({1})", DateTime.Now.ToString(DatetimeFormat), getDeviceState());
                        break;
                    case ErrorCause.SYNCING_TIMEOUT:
                        str = "timer elpsed while initial sync (invalid data received(?))";
                        break;
                    default:
                        break;
                }

                setErrorDeviceState(str);
            }
        }

        // set Belatron state
        private void setDeviceState(DeviceStates newState)
        {
            setDeviceState(newState, "");
        }

        /// <summary>
        /// Does nothing when the state is unchanged, so no event repeats. _state is written before
        /// the event, so handlers read the new state. Transfer states stop the timer before the
        /// handlers run, and SYNC clears the error cause and starts the timer after them.
        /// </summary>
        private void setDeviceState(DeviceStates newState, string cause)
        {
            if (_state != newState)
            {
                _state = newState;
                switch(_state)
                {
                    case DeviceStates.ERASE:
                    case DeviceStates.UPLOAD:
                    case DeviceStates.VERIFY:
                    case DeviceStates.DOWNLOAD:
                        stopTimer(); // disable timeout timer for transfers
                        break;
                }
                // emit event
                DeviceStateChangedArgs e = new DeviceStateChangedArgs(newState, cause);
                DeviceStateChanged(this, e);

                if (DeviceStates.SYNC == _state)
                {
                    _errorCause = ErrorCause.NONE;
                    startTimer();
                }
            }
        }

        // gain Belatron state
        private DeviceStates getDeviceState()
        {
            return _state;
        }

        public ErrorCause GetErrorCause()
        {
            return _errorCause;
        }

        //**********************************************************************
        //**********************************************************************
        private void receiveTask()
        {
            // Body of the receive thread. It sends the first probe itself and then loops on
            // _belaCom.GetMessage, so every background handler, and every request a handler sends,
            // runs on this one thread in order. A null message counts as silence. Any exception
            // ends the loop and the thread.
            try
            {
                EmitDebugMessage(DBG_DEBUG, "[COMM] thread start reached");

                // call message loop to trigger auto detection
                triggerMessageLoop();

                while (true)
                {
                    Message _msg = _belaCom.GetMessage();

                    if (null != _msg)
                    {

                        EmitDebugMessage(DBG_DEBUG, string.Format("{0} [COMM] RX-Message:\n{1}\n", DateTime.Now.ToString(DatetimeFormat), _msg.ToString()));

                        // Out-of-band and tunnel replies never reach processMessage, so they
                        // cannot move the state machine.
                        switch (_msg.Channel)
                        {
                            // put answer to out of band request in slot & free wait lock
                            case CHAN_OUT_OF_BAND:
                                setOutOfBandResponse(_msg);
                                break;
                            case CHAN_DBUS_TUNNEL:
                                setDbusResponse(_msg);
                                break;
                            case CHAN_BACKGROUND_SYNC:
                            default:
                                processMessage(_msg);
                                break;
                        }
                    }
                    else
                    {
                        // A silent probe in QUERY is taken as a BELATRON that did not understand
                        // CMD_BELAKOM_STATUS, and sync continues from FOUND.
                        if (DeviceState == DeviceStates.QUERY)
                        {
                            _remote = RemotePartner.BELATRON;
                            // emit event
                            setDeviceState(DeviceStates.FOUND);
                            // call message loop to resume sync
                            triggerMessageLoop();
                        }
                        else
                        {
                            EmitDebugMessage(DBG_DEBUG, string.Format("{0} [COMM] RX-Message:\n{1}\n", DateTime.Now.ToString(DatetimeFormat), "null"));
                            // Outside QUERY, silence is an error. The state moves to ERROR, but
                            // the loop keeps reading.
                            setErrorDeviceState(ErrorCause.RECEIVE_TIMEOUT);
                        }
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                // Reached through Stop's Abort. ResetAbort lets the method return normally, so the
                // finally block runs without the abort being raised again.
                EmitDebugMessage(DBG_DEBUG, string.Format("[COMM] ThreadAbortException: {0}", ex.Message));
                // jerk the rug -> no problem abort this thread
                Thread.ResetAbort();
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                // Each catch maps the exception type to an ErrorCause and returns. The thread then
                // ends, and no further messages are read by this instance.
                EmitDebugMessage(DBG_DEBUG, string.Format("[COMM] UnauthorizedAccessException: {0}", ex.ToString()));
                // probably COM in use -> no problem abort this thread
                setErrorDeviceState(ErrorCause.COMPORT_ALREADY_USED);
                return;
            }
            catch (InvalidOperationException ex)
            {
                // Handlers throw InvalidOperationException for a wrong message id or a capacity of
                // zero or less, and those land here too, as COMPORT_INVALID_STATE.
                EmitDebugMessage(DBG_DEBUG, string.Format("[COMM] InvalidOperationException: {0}", ex.ToString()));
                // probably in use -> no problem abort this thread
                setErrorDeviceState(ErrorCause.COMPORT_INVALID_STATE);
                return;
            }
            catch (NullReferenceException ex)
            {
                // An entry message handled before its capacity reply has created the list
                // dereferences null and ends up here.
                EmitDebugMessage(DBG_DEBUG, string.Format("[COMM] NullReferenceException: {0}", ex.ToString()));
                setErrorDeviceState(ErrorCause.ACCESS_INVALID_DATA);
                return;
            }
            catch (Exception ex) // unexpected ?
            {
                EmitDebugMessage(DBG_DEBUG, string.Format("[COMM] Exception: {0}", ex.ToString()));
                setErrorDeviceState(ErrorCause.GENERAL_ERROR);
                return;
            }
            finally
            {
                // Setting all three events on exit frees any thread waiting for a transfer, an
                // out-of-band reply or a tunnel reply. An empty slot then makes the Get methods
                // see null.
                EmitDebugMessage(DBG_DEBUG, "[COMM] thread finally reached");
                _wait4Task.Set(); // if waiting: after message processing, signal the waiting task
                _wait4OutOfBandMsg.Set(); // same for waiting out of band message
                _wait4DbusTunnelMsg.Set(); // same for waiting dbus tunnel message
            }
        }
        // dispose outstanding managed/unmanaged resources
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A running instance is stopped first (Stop aborts and joins the receive thread),
                // so the thread has ended before its wait handles are closed. The timer is only
                // created in Start, so an instance never started has none to close.
                if (_receiveThread.IsAlive)
                    Stop();
                _stopThread.Close();
                _timer?.Close();
                _wait4Task.Close();
                _wait4OutOfBandMsg.Close();
                _wait4DbusTunnelMsg.Close();

                // Disposed last, after the thread and timer that use it have stopped.
                _belaCom.Dispose();
            }
        }

        //  Function:   processMessage
        //  Remarks:    receives message structure _msg
        //              generate and send response by the way
        //  Parameters  message structure _msg
        //  Results     no return value
        //
        // switch between the different Commands
        private void processMessage(Message _msg)
        {
            // Dispatcher for background messages, run on the receive thread. The value set/get
            // commands, the log delete commands, DELETE_RANGE, WRITE_RANGE and unknown codes have
            // no effect here.
            if (null != _msg)
            {
                //  process received command _msg.Command
                switch (_msg.Command)
                {
                    case CMD_NOTHING:            // do nothing
                        break;
                    case CMD_DELETE_RANGE:            // delete specific range
                        processDeleteMsg(_msg);
                        break;
                    case CMD_WRITE_RANGE:            // write to specific range
                        processWriteMsg(_msg);
                        break;
                    case CMD_READ_RANGE:            // read from specific range
                        processReadMsg(_msg);
                        break;
                    case CMD_STATUS:
                        processStatusMsg(_msg);
                        break;
                    case CMD_CRC:
                        processCrcMsg(_msg);
                        break;
                    case CMD_JUMP_TO:
                        processJumpToMsg(_msg);
                        break;
                    case CMD_INT:
                    case CMD_FLOAT:
                    case CMD_STRING:
                    case CMD_QUERY_INT:
                    case CMD_QUERY_FLOAT:
                    case CMD_QUERY_STRING:
                        break;
                    case CMD_QUERY_EVENTLOG_CAPACITY:
                        processEventLogCapacityMsg(_msg);
                        break;
                    case CMD_QUERY_EVENTLOG_ENTRY:
                        processEventLogEntryMsg(_msg);
                        break;
                    case CMD_DELETE_EVENTLOG:
                        break;
                    case CMD_END_OF_CHARGE_STATS_CAPACITY:
                        processEndOfChargeCapacityMsg(_msg);
                        break;
                    case CMD_END_OF_CHARGE_STATS_ENTRY:
                        processEndOfChargeStatsMsg(_msg);
                        break;
                    case CMD_DELETE_END_OF_CHARGE_LIST:
                        break;
                    case CMD_QUERY_CHARCHAR_STATE:
                        processChargingCharacteristicsStateMsg(_msg);
                        break;
                    case CMD_QUERY_CHARCHAR_ENTRY:
                        processChargingCharacteristicsEntryMsg(_msg);
                        break;
                    case CMD_QUERY_LANGUAGE_STATE:
                        processLanguageStateMsg(_msg);
                        break;
                    case CMD_QUERY_LANGUAGE_INFOS:
                        processLanguageEntryMsg(_msg);
                        break;
                    case CMD_QUERY_CHANGELOG_CAPACITY:
                        processChangeLogCapacityMsg(_msg);
                        break;
                    case CMD_QUERY_CHANGELOG_ENTRY:
                        processChangeLogEntryMsg(_msg);
                        break;
                    case CMD_GLOBAL_ERROR:
                        processGlobalErrorMsg(_msg);
                        break;
                    case CMD_BELAKOM_STATUS:
                        processBelakomStatusMsg(_msg);
                        break;
                    default:
                        break;
                }
            }
        }

        //
        // Message processing for device change log
        //
        private void processChangeLogEntryMsg(Message _msg)
        {
            // Handles one change log entry during DOWNLOAD. StartAddress must equal the number of
            // entries already held, which is the index last requested. A valid entry is appended
            // and the next index is requested until the capacity is reached: with capacity 3 the
            // requests go 0, 1, 2, and the third reply ends the download. An invalid entry or an
            // unexpected index ends it early.
            bool sendAnswer = false;
            if (ID_CHANGELOG == _msg.Id)
            {
                // _changeLogEntries exists only after processChangeLogCapacityMsg, so the capacity
                // reply must come first.
                if (_msg.StartAddress == _changeLogEntries.Count)
                {
                    ChangeLogEntry entry = ChangeLogEntry.GetChangeLogEntry(_msg.Payload);
                    if (entry.IsValid)
                    {
                        _changeLogEntries.Add(entry);
                        if (_changeLogEntries.Count < _changeLogCapacity)
                            QueryChangeLogEntry();
                        else
                            sendAnswer = true;

                        // The progress event fires on the receive thread, after the request for
                        // the next entry has been sent.
                        FileUploadProgressArgs e = new FileUploadProgressArgs(_changeLogEntries.Count, _changeLogCapacity);
                        FileUploadProgress(this, e);
                    }
                    else
                        sendAnswer = true;
                }
                else
                    sendAnswer = true;

                // Ending the download enters SYNC, which restarts polling, before _wait4Task is
                // set. evaluateResult therefore sees SYNC and reports success.
                if (sendAnswer)
                {
                    setDeviceState(DeviceStates.SYNC);
                    _wait4Task.Set();
                }
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processChangeLogEntryMsg\")");
        }
        /// <summary>
        /// Reads the capacity as an Int32 at payload offset 0. A positive value clears the list in
        /// place and requests entry 0. Zero or less throws, which ends the receive thread as
        /// COMPORT_INVALID_STATE.
        /// </summary>
        private void processChangeLogCapacityMsg(Message _msg)
        {
            if (ID_CHANGELOG == _msg.Id)
            {
                byte[] buffer = _msg.Payload;

                _changeLogCapacity = BufferUtilities.BufferToInt32(ref buffer, 0);
                if (0 < _changeLogCapacity)
                {
                    if (null == _changeLogEntries)
                        _changeLogEntries = new List<ChangeLogEntry>();

                    _changeLogEntries.Clear();

                    QueryChangeLogEntry();
                }
                else
                    throw new InvalidOperationException("_changeLogCapacity <= 0 (\"processChangeLogCapacityMsg\")");
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processChangeLogCapacityMsg\")");
        }
        /// <summary>
        /// The requested index is the current list count, so entries are fetched strictly in order.
        /// The request goes out without an out-of-band channel tag, unlike the Query helpers.
        /// </summary>
        private void QueryChangeLogEntry()
        {
            Message _msg = Message.GetMessage(CMD_QUERY_CHANGELOG_ENTRY, ID_CHANGELOG, (uint)_changeLogEntries.Count, 0, new byte[0]);
            this.sendMessage(_msg);
        }
        /// <summary>
        /// A reply to the QUERY probe identifies a BELAKOM. In any state the loop is triggered
        /// again, which in FOUND sends the first read batch.
        /// </summary>
        private void processBelakomStatusMsg(Message _msg)
        {
            switch (DeviceState)
            {
                case DeviceStates.QUERY:
                    _remote = RemotePartner.BELAKOM;
                    setDeviceState(DeviceStates.FOUND);
                    break;
            }

            this.triggerMessageLoop();
        }

        /// <summary>
        /// Stores the error code from StartAddress. While probing, the unknown-command code means a
        /// BELATRON, and the code is cleared so later results do not fail. During a transfer or
        /// download, any code returns to SYNC and sets the waiter, and evaluateResult then sees the
        /// code and reports false. In other states only _lastError changes.
        /// </summary>
        private void processGlobalErrorMsg(Message _msg)
        {
            _lastError = _msg.StartAddress;
            switch (DeviceState)
            {
                case DeviceStates.QUERY:
                    if (GLB_ERROR_UNKNOWN_COMMAND == _msg.StartAddress)
                    {
                        _remote = RemotePartner.BELATRON;
                        _lastError = GLB_ERROR_NONE;
                        setDeviceState(DeviceStates.FOUND);
                        // call message loop to resume sync
                        triggerMessageLoop();
                    }
                    break;

                case DeviceStates.ERASE:
                case DeviceStates.UPLOAD:
                case DeviceStates.VERIFY:
                case DeviceStates.UPGRADE:
                case DeviceStates.DOWNLOAD:
                    setDeviceState(DeviceStates.SYNC);
                    _wait4Task.Set();
                    break;
            }
        }

        //
        // Message processing for language names list
        //
        private void processLanguageEntryMsg(Message _msg)
        {
            // Uses the same index rule as the other entry handlers, but accepts every entry
            // without a validity check. Index is set to the list position before the entry is
            // added, and the download ends once the count from processLanguageStateMsg is reached.
            bool sendAnswer = false;
            if (ID_LANGUAGES == _msg.Id)
            {
                if (_msg.StartAddress == _languageEntries.Count)
                {
                    LanguageEntry entry = LanguageEntry.GetLanguageEntry(_msg.Payload);
                    entry.Index = (UInt16)_languageEntries.Count;
                    _languageEntries.Add(entry);
                    if (_languageEntries.Count < _languagesCount)
                        QueryLanguageEntry();
                    else
                        sendAnswer = true;

                    FileUploadProgressArgs e = new FileUploadProgressArgs(_languageEntries.Count, _languagesCount);
                    FileUploadProgress(this, e);
                }
                else
                    sendAnswer = true;

                if (sendAnswer)
                {
                    setDeviceState(DeviceStates.SYNC);
                    _wait4Task.Set();
                }
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processLanguageEntryMsg\")");
        }
        /// <summary>
        /// Reads the count as a UInt16 at offset 0, so it is never negative. Zero throws
        /// IndexOutOfRangeException, which receiveTask maps to GENERAL_ERROR.
        /// </summary>
        private void processLanguageStateMsg(Message _msg)
        {
            if (ID_LANGUAGES == _msg.Id)
            {
                byte[] buffer = _msg.Payload;

                _languagesCount = BufferUtilities.BufferToUInt16(ref buffer, 0);
                if (0 < _languagesCount)
                {
                    if (null == _languageEntries)
                        _languageEntries = new List<LanguageEntry>();

                    _languageEntries.Clear();

                    QueryLanguageEntry();
                }
                else
                    throw new IndexOutOfRangeException("_languagesCount <= 0 (\"processLanguageStateMsg\")");
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processLanguageStateMsg\")");
        }
        private void QueryLanguageEntry()
        {
            Message _msg = Message.GetMessage(CMD_QUERY_LANGUAGE_INFOS, ID_LANGUAGES, (uint)_languageEntries.Count, 0, new byte[0]);
            this.sendMessage(_msg);
        }

        //
        // Message processing for End of Charge
        //
        private void processEndOfChargeCapacityMsg(Message _msg)
        {
            // The capacity is a UInt16 at offset 0. Zero throws InvalidOperationException, which
            // ends the receive thread.
            if (ID_END_OF_CHARGE_STATS == _msg.Id)
            {
                byte[] buffer = _msg.Payload;

                _endOfChargeCapacity = BufferUtilities.BufferToUInt16(ref buffer, 0);
                if (0 < _endOfChargeCapacity)
                {
                    if (null == _endOfChargeStats)
                        _endOfChargeStats = new List<EndOfChargeEntry>();

                    _endOfChargeStats.Clear();

                    QueryEndOfChargeEntry();
                }
                else
                    throw new InvalidOperationException("_endOfChargeCapacity <= 0 (\"processEndOfChargeCapacityMsg\")");
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processEndOfChargeCapacityMsg\")");
        }
        private void QueryEndOfChargeEntry()
        {
            Message _msg = Message.GetMessage(CMD_END_OF_CHARGE_STATS_ENTRY, ID_END_OF_CHARGE_STATS, (uint)_endOfChargeStats.Count, 0, new byte[0]);
            this.sendMessage(_msg);
        }
        /// <summary>
        /// An entry whose ChargingCharacteristic equals EndOfChargeEntry.INVALID marks the end of
        /// the stored entries. A list shorter than the capacity therefore ends the download
        /// normally.
        /// </summary>
        private void processEndOfChargeStatsMsg(Message _msg)
        {
            bool sendAnswer = false;
            if (ID_END_OF_CHARGE_STATS == _msg.Id)
            {
                if (_msg.StartAddress == _endOfChargeStats.Count)
                {
                    EndOfChargeEntry entry = EndOfChargeEntry.GetEndOfChargeEntry(_msg.Payload);
                    if (EndOfChargeEntry.INVALID != entry.ChargingCharacteristic)
                    {
                        _endOfChargeStats.Add(entry);
                        if (_endOfChargeStats.Count < _endOfChargeCapacity)
                            QueryEndOfChargeEntry();
                        else
                            sendAnswer = true;

                        FileUploadProgressArgs e = new FileUploadProgressArgs(_endOfChargeStats.Count, _endOfChargeCapacity);
                        FileUploadProgress(this, e);
                    }
                    else
                        sendAnswer = true; // all entries read
                }
                else
                    sendAnswer = true; // received out of range entry

                if (sendAnswer)
                {
                    setDeviceState(DeviceStates.SYNC);
                    _wait4Task.Set();
                }
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processEndOfChargeStatsMsg\")");
        }

        //
        // Message processing for Charging Characteristics
        //
        private void processChargingCharacteristicsEntryMsg(Message _msg)
        {
            // Accepts every entry at the expected index and numbers it with its list position.
            bool sendAnswer = false;
            if (ID_CHARGING_CHARACTERISTICS == _msg.Id)
            {
                if (_msg.StartAddress == _chargingCharacteristicsEntries.Count)
                {
                    ChargingCharacteristic cChar = ChargingCharacteristic.GetChargingCharacteristic(_msg.Payload);
                    cChar.Index = (UInt16)_chargingCharacteristicsEntries.Count;
                    _chargingCharacteristicsEntries.Add(cChar);
                    if (_chargingCharacteristicsEntries.Count < _chargingCharacteristicsCount)
                        QueryChargingCharacteristicEntry();
                    else
                        sendAnswer = true;

                    FileUploadProgressArgs e = new FileUploadProgressArgs(_chargingCharacteristicsEntries.Count, _chargingCharacteristicsCount);
                    FileUploadProgress(this, e);
                }
                else
                    sendAnswer = true;

                if (sendAnswer)
                {
                    setDeviceState(DeviceStates.SYNC);
                    _wait4Task.Set();
                }
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processChargingCharacteristicsEntryMsg\")");
        }
        /// <summary>
        /// Unlike the other count handlers, a count of zero is not an error: the list is cleared
        /// and the download ends at once in SYNC.
        /// </summary>
        private void processChargingCharacteristicsStateMsg(Message _msg)
        {
            if (ID_CHARGING_CHARACTERISTICS == _msg.Id)
            {
                byte[] buffer = _msg.Payload;

                _chargingCharacteristicsCount = BufferUtilities.BufferToUInt16(ref buffer, 0);
                if (null == _chargingCharacteristicsEntries)
                    _chargingCharacteristicsEntries = new List<ChargingCharacteristic>();

                _chargingCharacteristicsEntries.Clear();

                if (0 < _chargingCharacteristicsCount)
                {
                    QueryChargingCharacteristicEntry();
                }
                else
                {
                    setDeviceState(DeviceStates.SYNC);
                    _wait4Task.Set();
                }
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processChargingCharacteristicsStateMsg\")");
        }
        private void QueryChargingCharacteristicEntry()
        {
            Message _msg = Message.GetMessage(CMD_QUERY_CHARCHAR_ENTRY, ID_CHARGING_CHARACTERISTICS, (uint)_chargingCharacteristicsEntries.Count, 0, new byte[0]);
            this.sendMessage(_msg);
        }

        //
        // Message processing for event log
        //
        private void processEventLogEntryMsg(Message _msg)
        {
            // Stops at the first entry whose Id is EventLogEntry.INVALID, as well as at the
            // capacity.
            bool sendAnswer = false;
            if (ID_EVENTLOG == _msg.Id)
            {
                if (_msg.StartAddress == _eventLogEntries.Count)
                {
                    EventLogEntry entry = EventLogEntry.GetEventLogEntry(_msg.Payload);
                    if (EventLogEntry.INVALID != entry.Id)
                    {
                        _eventLogEntries.Add(entry);
                        if (_eventLogEntries.Count < _eventLogCapacity)
                            QueryEventLogEntry();
                        else
                            sendAnswer = true;

                        FileUploadProgressArgs e = new FileUploadProgressArgs(_eventLogEntries.Count, _eventLogCapacity);
                        FileUploadProgress(this, e);

                    }
                    else
                        sendAnswer = true; // all entries read
                }
                else
                    sendAnswer = true; // received out of range entry

                if (sendAnswer)
                {
                    setDeviceState(DeviceStates.SYNC);
                    _wait4Task.Set();
                }
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processEventLogEntryMsg\")");
        }
        /// <summary>
        /// The capacity is an Int32 at offset 0. Zero or a negative value throws.
        /// </summary>
        private void processEventLogCapacityMsg(Message _msg)
        {
            if (ID_EVENTLOG == _msg.Id)
            {
                byte[] buffer = _msg.Payload;

                _eventLogCapacity = BufferUtilities.BufferToInt32(ref buffer, 0);
                if (0 < _eventLogCapacity)
                {
                    if (null == _eventLogEntries)
                        _eventLogEntries = new List<EventLogEntry>();

                    _eventLogEntries.Clear();

                    QueryEventLogEntry();
                }
                else
                    throw new InvalidOperationException("_eventLogEntries <= 0 (\"processEventLogCapacityMsg\")");
            }
            else
                throw new InvalidOperationException("invalid message ID (\"processEventLogCapacityMsg\")");
        }
        private void QueryEventLogEntry()
        {
            Message _msg = Message.GetMessage(CMD_QUERY_EVENTLOG_ENTRY, ID_EVENTLOG, (uint)_eventLogEntries.Count, 0, new byte[0]);
            this.sendMessage(_msg);
        }

        private void processDeleteMsg(Message _msg)
        {
            //  process received command _msg.Id
            switch (_msg.Id)
            {
                case ID_NOTHING:	                // do nothing
                case ID_CHARGING_CHARACTERISTICS: 	// range
                case ID_BATTERY_CHARACTERISTICS:	// range
                case ID_CHARGER_CHARACTERISTICS: 	// range
                case ID_MEASURED_VALUES:		// range
                case ID_CALIBRATION:		// range
                case ID_INTERNAL_MEASUREMENTS:	// range	  
                case ID_STATIC_VALUES:	// range	          
                case ID_FIRMWARE_IMAGE:
                case ID_EVENTLOG:
                case ID_END_OF_CHARGE_STATS:
                case ID_STATISTICS_MEASUREMENT:
                case ID_LANGUAGES:
                case ID_PERSONALITY:
                default:
                    break;
            }
        }

        private void processWriteMsg(Message _msg)
        {
            //  process received command _msg.Id
            switch (_msg.Id)
            {
                case ID_NOTHING: // do nothing
                case ID_CHARGING_CHARACTERISTICS: // range
                case ID_BATTERY_CHARACTERISTICS: // range
                case ID_CHARGER_CHARACTERISTICS: // range
                case ID_MEASURED_VALUES: // range
                case ID_CALIBRATION: // range
                case ID_INTERNAL_MEASUREMENTS: // range
                case ID_STATIC_VALUES: // range
                case ID_FIRMWARE_IMAGE:
                case ID_EVENTLOG: // range
                case ID_END_OF_CHARGE_STATS: // range
                case ID_STATISTICS_MEASUREMENT: // range
                case ID_LANGUAGES: // range
                case ID_PERSONALITY: // range
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies READ_RANGE replies by id. Measured values in FOUND start SYNCING, and in SYNCING
        /// they gate the charger characteristics read on the static value Valid. That read's reply
        /// then ends the sync. Calibration replies are ignored.
        /// </summary>
        private void processReadMsg(Message _msg)
        {
            //  process received command _msg.Id
            switch (_msg.Id)
            {
                case ID_STATIC_VALUES:
                    // triggerMessageLoop requests static values before the measured values in
                    // FOUND and SYNCING, so they are normally stored before the check below.
                    _staticValues.DataUpdate(_msg.Payload);
                    // try to get static values if available ...
                    if (getDeviceState() == DeviceStates.SYNCING)
                    {
                        getStaticValues();
                    }
                    break;
                case ID_MEASURED_VALUES:
                    {
                        _latestMeasuredValues.DataUpdate(_msg.Payload);

                        switch (getDeviceState())
                        {
                            case DeviceStates.FOUND:
                                // FOUND moves to SYNCING, a second read batch goes out, and the
                                // timer is set to 800 ms. If no measured values arrive before the
                                // tick, SYNCING_TIMEOUT is raised.
                                setDeviceState(DeviceStates.SYNCING);
                                triggerMessageLoop();
                                changeTimeout(COMTASK_DEFAULT);
                                break;
                            case DeviceStates.SYNCING:
                                // The initial sync goes on only once the static value "Valid" is
                                // positive. Until then the timer is set to the short COMTASK_FAST
                                // interval, and its tick polls the static values again.
                                MeasuredValue valid = _staticValues.getMeasuredValueByName("Valid");
                                // For example, if Valid reads 1, the timer goes back to 800 ms and
                                // the charger characteristics read for addresses 0..3 is sent. If
                                // Valid is 0 or missing, the timer is set to 300 ms and its tick
                                // polls again.
                                if (null != valid && 0 < valid.getAsInt16())
                                {
                                    changeTimeout(COMTASK_DEFAULT);
                                    sendMessage(Message.GetMessage(CMD_READ_RANGE, ID_CHARGER_CHARACTERISTICS, 0, 3, new byte[0]));
                                }
                                else
                                {
                                    changeTimeout(COMTASK_FAST);
                                }
                                break;
                            case DeviceStates.SYNC:
                                startTimer();
                                break;
                        }
                    }
                    break;
                case ID_INTERNAL_MEASUREMENTS:
                    _internalMeasuredValues.DataUpdate(_msg.Payload);
                    // only process this message as part of the normal message loop
                    break;
                case ID_CHARGER_CHARACTERISTICS:
                    // A valid reply stores the nominal values, builds or refreshes the personality
                    // and enters SYNC. A reply that cannot be parsed enters ERROR with no cause
                    // text and does not set _wait4Task.
                    if (parseChargerCharacteristics(_msg))
                    {
                        ReInitializePersonality();
                        setDeviceState(DeviceStates.SYNC);
                    }
                    else
                        setDeviceState(DeviceStates.ERROR);
                    break;
                case ID_CALIBRATION:
                            break;
            }
        }

        // Helper to keep funtionality internal (protected)
        private void ReInitializePersonality()
        {
            // The first call creates the Personality. Later calls keep the same object and only
            // run CreateDynamicPersonalityMinMaxValues, so references callers hold stay current.
            if (this.Personality == null)
            {
                this.Personality = new Personality(this);
            }
            else
            {
                this.Personality.CreateDynamicPersonalityMinMaxValues(this);
            }
        }

        /// <summary>
        /// A CMD_STATUS with ID_NOTHING is either part of start-up or an upload step. With an
        /// upload pending, impersonateMessage rewrites the Id to the file id and the method runs
        /// again into the default branch. Otherwise the state moves to QUERY and the BELAKOM probe
        /// follows. Each upload step sends the next chunk, and when none is left it asks for the
        /// device CRC and enters VERIFY.
        /// </summary>
        private void processStatusMsg(Message _msg)
        {
            if (null != _msg)
    	    {
                // if no Message Id -> force Device state to SYNC
                // and insert file task Id if available
                switch (_msg.Id)
                {
                    case ID_NOTHING:
                        // see if an actual file transfer request is pending ...
                        if (impersonateMessage(_msg))
                        {
                            // ... call the handler with the correct ID!
                            processStatusMsg(_msg);
                        }
                        else
                        {
                            // this is the ID_NOTHING call for QUERY state!
                            setDeviceState(DeviceStates.QUERY);
                            triggerMessageLoop();
                        }
                        break;
                    default:
                        // handle (optional) file transfer request ...
                        if (-1 == _fileTask.Count)
                        {
                            // set count to first block and signal active transfer
                            _fileTask.Count = 0;
                            // A Count of -1 is taken as nothing sent yet, so the first status
                            // after the erase moves ERASE to UPLOAD. Later statuses report
                            // progress as bytes sent out of the total.
                            setDeviceState(DeviceStates.UPLOAD);
                        }
                        else
                        {
                            // emit event
                            FileUploadProgressArgs e = new FileUploadProgressArgs(_fileTask.Count, _fileTask.Data.Length);
                            FileUploadProgress(this, e);
                        }

                        // finally send the next data block (or CRC)
                        if (false == SendFileChunk())
                        {
                            // The CRC request goes out before the local CRC is computed.
                            // processCrcMsg runs only on this same receive thread, so it cannot
                            // handle the reply until this method has returned and _fileTask.Crc32
                            // is set.
                            QueryCrc32();
                            CalculateLocalCrc32();

                            // change state to verify
                            setDeviceState(DeviceStates.VERIFY);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Compares the device CRC, a UInt32 at payload offset 0, with the local one. A match sends
        /// the jump-to. A mismatch drops the task and enters ERROR, which sets the upload waiter
        /// and lets the next upload start.
        /// </summary>
        private void processCrcMsg(Message _msg)
        {
            // check received CRC
            byte[] buffer = _msg.Payload;
            if (_fileTask.Crc32 == BufferUtilities.BufferToUInt32(ref buffer, 0))
            {
                // finalize transfer ...
                if (false == JumpToInformApplication())
                    setErrorDeviceState(ErrorCause.INVALID_PARAMETER);
            }
            else
            {
                _fileTask = null;
                setErrorDeviceState(ErrorCause.CRC32_CHECK_FAILED);
            }
        }

        /// <summary>
        /// Handles the reply to the jump-to that ends an upload. An ID_NOTHING reply is given the
        /// pending file id and handled again. Firmware moves to UPGRADE, charger characteristics
        /// refresh the personality, and characteristic and calibration files return to SYNC with
        /// the 800 ms interval. Ids of the read-only areas raise INVALID_PARAMETER.
        /// </summary>
        private void processJumpToMsg(Message _msg)
        {
            switch (_msg.Id)
            {
                case ID_NOTHING:
                    if (impersonateMessage(_msg))
                    {
                        processJumpToMsg(_msg);
                    }
                    else
                        setErrorDeviceState(ErrorCause.INVALID_PARAMETER);
                    break;
                case ID_FIRMWARE_IMAGE:
                    setDeviceState(DeviceStates.UPGRADE);
                    break;
                // APP messages
                case ID_CHARGER_CHARACTERISTICS:
                    ReInitializePersonality();
                    changeTimeout(COMTASK_DEFAULT);
                    setDeviceState(DeviceStates.SYNC);
                    break;
                case ID_CHARGING_CHARACTERISTICS:
                case ID_BATTERY_CHARACTERISTICS:
                case ID_CALIBRATION:
                    changeTimeout(COMTASK_DEFAULT);
                    setDeviceState(DeviceStates.SYNC);
                    break;
                case ID_MEASURED_VALUES:
                case ID_INTERNAL_MEASUREMENTS:
                case ID_STATIC_VALUES:
                    setErrorDeviceState(ErrorCause.INVALID_PARAMETER);
                    break;
                default:
                    break;
            }

            // do not trigger if already resumed; the transfer has ended, so the next upload may start
            if (ID_NOTHING != _msg.Id)
            {
                // Because impersonateMessage changed msg.Id, this block also runs in the outer
                // call after the recursion. Clearing the task and setting the event again there
                // has no further effect.
                _fileTask = null;
                _wait4Task.Set();
            }
        }

        /// <summary>
        /// Changes the Id of the message passed in. Returns false, and leaves the message as it is,
        /// when no upload is pending or its id is ID_NOTHING.
        /// </summary>
        private bool impersonateMessage(Message msg)
        {
            bool ret = false;

            // if file upload task pending, insert message id ...
            if (_fileTask != null && ID_NOTHING != _fileTask.Id)
            {
                msg.Id = _fileTask.Id;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Sends CMD_JUMP_TO for the pending file. A forced upload adds the 2-byte value 0xAA55 as
        /// payload, otherwise the payload is empty. Returns false when there is no task, which
        /// processCrcMsg turns into INVALID_PARAMETER.
        /// </summary>
        private bool JumpToInformApplication()
        {
            bool ret = false;
            byte[] data = new byte[0];

            if (_fileTask != null)
            {
                if (_fileTask.IsForced)
                {
                    data = new byte[2];
                    BufferUtilities.UInt16ToBuffer(ref data, 0, 0xAA55);
                }

                Message _msg = Message.GetMessage(CMD_JUMP_TO, _fileTask.Id, 0, 0, data);
                sendMessage(_msg);
                ret = true;
            }

            return ret;
        }

        private bool SendFileChunk()
        {
            return SendFileChunk(false);
        }

        /// <summary>
        /// Copies ChunkSize bytes from Data at offset Count and addresses them
        /// Count..Count+ChunkSize-1. For example, Count 512 with 256-byte chunks gives 512..767.
        /// Returns false once DataAvailable reports no data left.
        /// </summary>
        private bool SendFileChunk(bool repeat)
        {
            bool ret = false;

            if (repeat)
                // first decrement to correct start address
                _fileTask.DecrementCount();

            if (_fileTask.DataAvailable())
            {
                byte[] chunk = new byte[_fileTask.ChunkSize];
                System.Buffer.BlockCopy(_fileTask.Data, _fileTask.Count, chunk, 0, _fileTask.ChunkSize);

                UInt32 startAdr = (UInt32)_fileTask.Count;
                UInt32 endAdr = (UInt32)(_fileTask.Count + _fileTask.ChunkSize - 1);
                Message _msg = Message.GetMessage(CMD_WRITE_RANGE, _fileTask.Id, startAdr, endAdr, chunk);
                // Count advances before the send, so the progress reported at the next status
                // counts this chunk as done.
                _fileTask.IncrementCount();

                sendMessage(_msg);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// CRC over the whole trimmed content with seed 0xFFFFFFFF. QueryCrc32 asks the device for
        /// addresses 0..Length-1 of the same file id, so both cover the same bytes.
        /// </summary>
        private void CalculateLocalCrc32()
        {
            // calulate expected CRC
            _fileTask.Crc32 = Crc32.Compute(_fileTask.Data, 0, _fileTask.Data.Length, 0xFFFFFFFF);
        }
        /// <summary>
        /// Uses the 60 s upload timeout and 3 tries, like the erase request.
        /// </summary>
        private void QueryCrc32()
        {
            // send CRC message with end query and initial seed
            Message _msg = Message.GetMessage(CMD_CRC, _fileTask.Id, 0, (uint)(_fileTask.Data.Length - 1), new byte[0]);
            sendMessage(_msg, COMTASK_FWU, 3);
        }

         /************************************************************
        *  name:        setOutOfBandResponse
        *  func:        store out of band response message
        *               and release wait lock
        *  param:       _msg  response message
        *  return:      -
        *  intern:      sets an event for outOfBand waiter
        ************************************************************/
        private void setOutOfBandResponse(Message _msg)
        {
            _outOfBandMsg = _msg;
            _wait4OutOfBandMsg.Set();
        }

        /************************************************************
        *  name:        getOutOfBandMsg
        *  func:        wait for out of band response message (timeout) and return it
        *  param:       timeout
        *  return:      value of _outOfBandMsg
        ************************************************************/
        private Message getOutOfBandMsg(int timeout)
        {
            // The result of WaitOne is ignored, and after a timeout the slot is read anyway,
            // normally giving null. The event stays set after a reply is taken, so a second Get
            // without a new request returns at once with null.
            _wait4OutOfBandMsg.WaitOne(timeout);
            return getOutOfBandMsgImmediate();
        }

        /// <summary>
        /// Waits up to DEFAULT_TIMEOUT_VALUE, 3 s, for the reply.
        /// </summary>
        private Message getOutOfBandMsg()
        {
            return getOutOfBandMsg(DEFAULT_TIMEOUT_VALUE);
        }

        /************************************************************
        *  name:        getOutOfBandMsgImmediate
        *  func:        return out of band response message
        *  return:      value of _outOfBandMsg
        ************************************************************/
        private Message getOutOfBandMsgImmediate()
        {
            // Taking the message empties the slot, so each reply is returned once.
            Message msg = _outOfBandMsg;
            _outOfBandMsg = null;
            return msg;
        }

        /// <summary>
        /// Tags the message for the out-of-band channel and sends with 3 tries, 2 s each by
        /// default. Only one request may be outstanding, since a late reply to an earlier request
        /// would still fill the slot.
        /// </summary>
        private void sendOutOfBand(Message _msg, int _timeout = 2000)
        {
            _msg.Channel = CHAN_OUT_OF_BAND;
            // The event is reset before sending, so the next wait blocks until the receive thread
            // stores the reply, and a reply that comes at once is not lost.
            _wait4OutOfBandMsg.Reset();
            sendMessage(_msg, _timeout, 3);
        }

        /************************************************************
        *  name:        setDbusResponse
        *  func:        store dbus tunnel response message
        *               and release wait lock
        *  param:       _msg  response message
        *  return:      -
        *  intern:      sets an event for dbus tunnel waiter
        ************************************************************/
        private void setDbusResponse(Message _msg)
        {
            _dbusTunnelMsg = _msg;
            _wait4DbusTunnelMsg.Set();
        }

        /************************************************************
        *  name:        GetDbusTunnelMsg
        *  func:        wait for dbus tunnel response message (timeout) and return it
        *  param:       timeout
        *  return:      value of _dbusTunnelMsg
        ************************************************************/
        public Message GetDbusTunnelMsg(int timeout)
        {
            // A timeout of -1 waits without limit.
            _wait4DbusTunnelMsg.WaitOne(timeout);
            return getDbusTunnelMsgImmediate();
        }

        public Message getDbusTunnelMsg()
        {
            // Waits without limit. If the receive thread has ended, its finally block has set the
            // event, so this returns the empty slot.
            _wait4DbusTunnelMsg.WaitOne();
            return getDbusTunnelMsgImmediate();
        }

        /************************************************************
        *  name:        getDbusTunnelMsgImmediate
        *  func:        return dbus tunnel message
        *  return:      value of _dbusTunnelMsg
        ************************************************************/
        public Message getDbusTunnelMsgImmediate()
        {
            Message msg = _dbusTunnelMsg;
            _dbusTunnelMsg = null;
            return msg;
        }

        /// <summary>
        /// The public counterpart of sendOutOfBand for the tunnel channel, with a single try.
        /// </summary>
        public void sendDbusTunnelMsg(Message _msg, int _timeout = 2000)
        {
            _msg.Channel = CHAN_DBUS_TUNNEL;
            _wait4DbusTunnelMsg.Reset();
            sendMessage(_msg, _timeout, 1);
        }

        /// <summary>
        /// Builds a request covering values.First..values.Last of the structure's Id. Returns null
        /// when values is null.
        /// </summary>
        private Message getDataMessage(ushort cmd, MeasuredValues values)
        {
            Message msg = null;

            if (null != values)
                msg = Message.GetMessage(cmd, values.Id, (uint)values.First, (uint)values.Last, new byte[0]);

            return msg;
        }

        private Message getReadDataMessage(MeasuredValues structure)
        {
            return getDataMessage(CMD_READ_RANGE, structure);
        }

        /************************************************************
        *  name:        triggerMessageLoop
        *  func:        uses command struct to accumulate tx-message
        *  param:       
        *  return:      
        *  intern:      - generates queries for sync loop
        *               - message loop
        ************************************************************/
        private void triggerMessageLoop()
        {
            // Sends the requests the current state needs next, called from the receive thread
            // after replies and from the timer thread on ticks. INIT and ASYNC send the status
            // probe, and QUERY sends the BELAKOM probe with a 500 ms single try. FOUND to SYNC
            // send reads, ERASE sends the erase, and DOWNLOAD sends the capacity query. Transfer,
            // stopped and error states send nothing.
            switch (getDeviceState())
            {
                case DeviceStates.INIT:
                case DeviceStates.ASYNC:
                    sendMessage(Message.GetMessage(CMD_STATUS, ID_NOTHING, 0, 0, new byte[0]));
                    break;
                case DeviceStates.QUERY:
                    sendMessage(Message.GetMessage(CMD_BELAKOM_STATUS, ID_NOTHING, 0, 0, new byte[0]), 500, 1);
                    break;
                case DeviceStates.FOUND:
                case DeviceStates.SYNCING:
                case DeviceStates.SYNC:                 // do not query messages already updated from message parser
                    // In SYNC the static values are not read again; only internal and latest
                    // measured values are polled.
                    if (DeviceStates.SYNC != getDeviceState())
                        sendMessage(getReadDataMessage(_staticValues));
                    sendMessage(getReadDataMessage(_internalMeasuredValues));
                    sendMessage(getReadDataMessage(_latestMeasuredValues));
                    break;
                case DeviceStates.ERASE:
                    // Erases from 0 up to Data.Length, the byte count of the trimmed content.
                    sendMessage(Message.GetMessage(CMD_DELETE_RANGE, _fileTask.Id, 0, (uint)_fileTask.Data.Length, new byte[0]), COMTASK_FWU, 3);
                    break;
                case DeviceStates.DOWNLOAD:             // by task call
                    switch (_dataType)
                    {
                        case DataType.EVENTS:                           // by task call
                            sendMessage(Message.GetMessage(CMD_QUERY_EVENTLOG_CAPACITY, ID_EVENTLOG, 0, 0, new byte[0]));
                            break;
                        case DataType.CHARGING_CHARACTERISTICS:         // by task call
                            sendMessage(Message.GetMessage(CMD_QUERY_CHARCHAR_STATE, ID_CHARGING_CHARACTERISTICS, 0, 0, new byte[0]));
                            break;
                        case DataType.END_OF_CHARGE_STATS:           // by task call
                            sendMessage(Message.GetMessage(CMD_END_OF_CHARGE_STATS_CAPACITY, ID_END_OF_CHARGE_STATS, 0, 0, new byte[0]));
                            break;
                        case DataType.LANGUAGES:			// by task call
                            sendMessage(Message.GetMessage(CMD_QUERY_LANGUAGE_STATE, ID_LANGUAGES, 0, 0, new byte[0]));
                            break;
                        case DataType.CHANGELOG:			// by task call
                            sendMessage(Message.GetMessage(CMD_QUERY_CHANGELOG_CAPACITY, ID_CHANGELOG, 0, 0, new byte[0]));
                            break;
                        case DataType.NOT_DEFINED:
                        default:
                            setDeviceState(DeviceStates.SYNC);
                            break;
                    }
                    break;

                case DeviceStates.UPLOAD:
                case DeviceStates.VERIFY:
                case DeviceStates.UPGRADE:
                case DeviceStates.STOPPED:
                case DeviceStates.ERROR:
                default:
                    break;
            }
        }

        /// <summary>
        /// Uses 3 tries and leaves the message's channel as it was built.
        /// </summary>
        private void sendMessage(Message msg, int timeout = 2000)
        {
            EmitDebugMessage(DBG_DEBUG, string.Format("{0} [COMM] TX-Message:\n{1}\n", DateTime.Now.ToString(DatetimeFormat), msg));
            _belaCom.SendMessage(msg, timeout, 3);
        }

        private void sendMessage(Message msg, int timeout, int retry)
        {
            EmitDebugMessage(DBG_DEBUG, string.Format("{0} [COMM] TX-Message(timeout={1}, retry={2}):\n{3}\n", DateTime.Now.ToString(DatetimeFormat), timeout, retry, msg));
            _belaCom.SendMessage(msg, timeout, retry);
        }

        /************************************************************
        *  name:        initTimer
        *  func:        define 1s timer interval
        *  param:
        *  return:
        *  intern:      -
        ************************************************************/
        private void initTimer()
        {
            // Starts with a 1 s interval. AutoReset is true by default, so ticks repeat until
            // stopped, and Elapsed runs on a thread-pool thread.
            _timer = new System.Timers.Timer(1000.0);
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
        }

        /************************************************************
        *  name:        startTimer
        *  func:        enable timer
        *  param:
        *  return:
        *  intern:      -
        ************************************************************/
        private void startTimer()
        {
            _timer.Start();
        }

        /************************************************************
        *  name:        stopTimer
        *  func:        disable timer
        *  param:
        *  return:
        *  intern:      -
        ************************************************************/
        private void stopTimer()
        {
            _timer.Stop();
        }

        /************************************************************
        *  name:        changeTimeout
        *  func:        change timeout value
        *  param:       new timeout in msec
        *  return:
        *  intern:      -
        ************************************************************/
        private void changeTimeout(int value)
        {
            // Stops and restarts around the interval change, so the timer is always running
            // afterwards, even if it was stopped before.
            stopTimer();
            _timer.Interval = value;
            startTimer();
        }

        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // In INIT, ASYNC and SYNC, each tick sends the next poll. In QUERY, an expired tick
            // counts as no answer and picks BELATRON. In SYNCING, a COMTASK_FAST tick (static values
            // not yet valid) polls them again and waits COMTASK_DEFAULT for the answers; any other
            // tick there raises SYNCING_TIMEOUT. Every other state counts as stuck and raises
            // SYNC_TIMEOUT.
            switch (getDeviceState())
            {
                case DeviceStates.INIT:
                case DeviceStates.ASYNC:
                case DeviceStates.SYNC:
                    triggerMessageLoop();
                    break;
                case DeviceStates.QUERY:
                    _remote = RemotePartner.BELATRON;
                    setDeviceState(DeviceStates.FOUND);
                    triggerMessageLoop();
                    break;
                case DeviceStates.SYNCING:
                    // Interval is a double holding the last changeTimeout value, so this compares
                    // 300.0 with 300.
                    if (COMTASK_FAST == _timer.Interval)
                    {
                        changeTimeout(COMTASK_DEFAULT);
                        triggerMessageLoop();
                    }
                    else
                        setErrorDeviceState(ErrorCause.SYNCING_TIMEOUT);
                    break;
                case DeviceStates.FOUND:
                case DeviceStates.ERASE:
                case DeviceStates.VERIFY:
                case DeviceStates.UPGRADE:
                case DeviceStates.DOWNLOAD:
                case DeviceStates.STOPPED:
                case DeviceStates.ERROR:
                default:
                    setErrorDeviceState(ErrorCause.SYNC_TIMEOUT);
                    break;
            }
        }

        /// <summary>
        /// Copies the delegate before the null check, so a concurrent unsubscribe cannot empty it
        /// between check and call. Handlers run synchronously on the caller's thread.
        /// </summary>
        public static void EmitDebugMessage(int prio, string debugMessage)
        {
            DebugDataEventHandler debugDataHandler = DebugData;
            if (debugDataHandler != null)
            {
                debugDataHandler(prio, debugMessage);
            }
        }

        /// <summary>
        /// Waits up to timeout ms for the reply to the last out-of-band request and classifies it.
        /// </summary>
        public CommandResults GetCommandResultEx(int timeout)
        {
            return ParseCommandResultEx(getOutOfBandMsg(timeout));
        }

        public CommandResults GetCommandResultEx()
        {
            return ParseCommandResultEx(getOutOfBandMsg());
        }

        private CommandResults ParseCommandResultEx(Message msg)
        {
            CommandResults result = CommandResults.TIMEOUT;

            if (null != msg)
            {
                if (CMD_RESULT_OK == msg.EndAddress)
                    result = CommandResults.OK;
                else
                    result = CommandResults.ERROR;
            }

            return result;
        }

        /// <summary>
        /// Returns false for both ERROR and TIMEOUT.
        /// </summary>
        public bool GetCommandResult(int timeout)
        {
            return CommandResults.OK == GetCommandResultEx(timeout);
        }

        public bool GetCommandResult()
        {
            return CommandResults.OK == GetCommandResultEx();
        }

        /// <summary>
        /// Blocks until the upload started by StartFileUpload or SetChargerCharacteristics ends.
        /// After one transfer has ended and before the next starts, _wait4Task is still set, so
        /// this returns at once.
        /// </summary>
        public bool GetUploadResult()
        {
            return evaluateResult();
        }

        /// <summary>
        /// After a true result, the matching Get...Entries or GetAvailableLanguages method holds
        /// the downloaded list.
        /// </summary>
        public bool GetDownloadResult()
        {
            return evaluateResult();
        }

        // wait for the running transfer task and evaluate its result
        private bool evaluateResult()
        {
            // Waits without a timeout, so it relies on a handler, setErrorDeviceState or the
            // receive thread's exit to set _wait4Task. Success requires both no stored global
            // error and the SYNC state, so an ERROR state reports false.
            bool ret = false;

            _wait4Task.WaitOne();

            if (GLB_ERROR_NONE == _lastError)
            {
                // After an accepted rating upload, processJumpToMsg has already rebuilt the personality
                // min/max values from the new ratings (and ended the transfer task).
                ret = (DeviceStates.SYNC == this.DeviceState);
            }

            return ret;
        }

        [Obsolete("SetChargerCharacteristics(UInt16,UInt16) is obsolete. Call SetChargerCharacteristics(UInt16,UInt16,UInt16) instead.", false)]
        public void SetChargerCharacteristics(UInt16 nominalVoltage, UInt16 nominalCurrent)
        {
            // Sends a system current of 0.
            SetChargerCharacteristics(nominalVoltage, nominalCurrent, 0);
        }

        /// <summary>
        /// Stores the values in the public properties first, then uploads them as a charger
        /// characteristics file. The outcome comes through GetUploadResult.
        /// </summary>
        public void SetChargerCharacteristics(UInt16 nominalVoltage, UInt16 nominalCurrent, UInt16 systemCurrent)
        {
            NominalVoltage = nominalVoltage;
            NominalCurrent = nominalCurrent;
            SystemCurrent = systemCurrent;

            SetChargerCharacteristics();
        }

        /// <summary>
        /// Builds the 6-byte file from three UInt16 values. createFileUploadTask accepts this id
        /// without validation or metadata checks.
        /// </summary>
        private bool SetChargerCharacteristics()
        {

            byte[] buffer = new byte[6];

            // write nominal voltage
            BufferUtilities.UInt16ToBuffer(ref buffer, 0, NominalVoltage);

            // write nominal current
            BufferUtilities.UInt16ToBuffer(ref buffer, 2, NominalCurrent);

            // write system current
            BufferUtilities.UInt16ToBuffer(ref buffer, 4, SystemCurrent);

            return createFileUploadTask(ID_CHARGER_CHARACTERISTICS, buffer, false);
        }

        /// <summary>
        /// Requests addresses 0..3 out of band. GetChargerCharacteristics then waits for that
        /// reply.
        /// </summary>
        public void QueryChargerCharacteristics()
        {
            sendMessage(CMD_READ_RANGE, ID_CHARGER_CHARACTERISTICS, 0, 3);
        }

        public bool GetChargerCharacteristics(out ushort nomVoltage, out ushort nomCurrent)
        {
            ushort sysCurrent;
            return GetChargerCharacteristics(out nomVoltage, out nomCurrent, out sysCurrent);
        }
        
        /// <summary>
        /// Parses the out-of-band reply into the shared properties, so a successful read also
        /// updates NominalVoltage, NominalCurrent and SystemCurrent. On failure it returns
        /// UInt16.MaxValue for the nominal values and 0 for the system current.
        /// </summary>
        public bool GetChargerCharacteristics(out ushort nomVoltage, out ushort nomCurrent,
                out ushort sysCurrent)
        {
            Message answer = getOutOfBandMsg();
            bool ret = parseChargerCharacteristics(answer);
            
            if (ret)
            {
                nomVoltage = NominalVoltage;
                nomCurrent = NominalCurrent;
                sysCurrent = SystemCurrent;
            }
            else
            {
                nomVoltage = UInt16.MaxValue;
                nomCurrent = UInt16.MaxValue;
                sysCurrent = 0;
            }
            return ret;
        }

        /// <summary>
        /// Accepts only a READ_RANGE of ID_CHARGER_CHARACTERISTICS that starts at 0 and ends at 3
        /// or 5, with at least 4 payload bytes. Voltage at offset 0 and current at offset 2 update
        /// the public properties. SystemCurrent is read from offset 4 only for longer payloads and
        /// is otherwise set to 0.
        /// </summary>
        private bool parseChargerCharacteristics(Message _answer)
        {
            bool ret = false;

            if ((null != _answer)
             && (CMD_READ_RANGE == _answer.Command)
             && (ID_CHARGER_CHARACTERISTICS == _answer.Id)
             && (0 == _answer.StartAddress)
             && ((3 == _answer.EndAddress) || (5 == _answer.EndAddress)))
            {

                byte[] buffer = _answer.Payload;
                if (4 <= buffer.Length)
                {
                    NominalVoltage = BufferUtilities.BufferToUInt16(ref buffer, 0);
                    NominalCurrent = BufferUtilities.BufferToUInt16(ref buffer, 2);

                    if (8 <= buffer.Length)
                    {
                        SystemCurrent = BufferUtilities.BufferToUInt16(ref buffer, 4);
                    }
                    else
                    {
                        SystemCurrent = 0;
                    }
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Holds 0 when the device answer was too short to contain it.
        /// </summary>
        public UInt16 SystemCurrent { get; private set; }

        /// <summary>
        /// Looks up the element's description and, when CheckValue is set, clamps to its limits:
        /// for example, 120 with MaxValue 100 is sent as 100. The 4 BitConverter bytes then go out,
        /// and PersonalityElementSetResult reads the reply.
        /// </summary>
        public void SetPersonalityElement(int index, float value)
        {
            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);
            if (personalityValue.CheckValue)
            {
                // Perform min-max checks:
                // Min:
                value = (value < (float)personalityValue.MinValue) ? (float)personalityValue.MinValue : value;
                // Max:
                value = (value > (float)personalityValue.MaxValue) ? (float)personalityValue.MaxValue : value;
            }

            byte[] buffer = BitConverter.GetBytes(value);
            SetPersonalityElement(index, buffer, ValueType.FLOAT);
        }

        public void SetPersonalityElement(int index, Int16 value)
        {
            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);

            if (personalityValue.CheckValue)
            {
                // Perform min-max checks:
                // Min:
                Int16 minValue = (Int16)personalityValue.MinValue;
                value = (value < minValue) ? minValue : value;
                // Max:
                Int16 maxValue = (Int16)personalityValue.MaxValue;
                value = (value > maxValue) ? maxValue : value;
            }

            // BitConverter gives the 2 bytes in the machine's byte order.
            byte[] buffer = BitConverter.GetBytes(value);
            SetPersonalityElement(index, buffer, ValueType.INT16);
        }

        public void SetPersonalityElement(int index, UInt16 value)
        {
            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);

            if (personalityValue.CheckValue)
            {
                // Perform min-max checks:
                // Min:
                value = (value < (UInt16)personalityValue.MinValue) ? (UInt16)personalityValue.MinValue : value;
                // Max:
                value = (value > (UInt16)personalityValue.MaxValue) ? (UInt16)personalityValue.MaxValue : value;
            }

            byte[] buffer = BitConverter.GetBytes(value);
            SetPersonalityElement(index, buffer, ValueType.UINT16);
        }

        /// <summary>
        /// Clamps each element against the same position in the min and max arrays and writes the
        /// result back into the caller's array, so the array passed in is changed. Packs 2 bytes
        /// per element.
        /// </summary>
        public void SetPersonalityElement(int index, UInt16[] value)
        {
            byte[] buffer = new byte[2 * value.Length];

            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);
            if (personalityValue.CheckValue)
            {
                // Perform min-max checks:
                for (int i = 0; i < value.Length; ++i)
                {
                    // Min:
                    value[i] = (value[i] < ((UInt16[])personalityValue.MinValue)[i]) ? ((UInt16[])personalityValue.MinValue)[i] : value[i];
                    // Max:
                    value[i] = (value[i] > ((UInt16[])personalityValue.MaxValue)[i]) ? ((UInt16[])personalityValue.MaxValue)[i] : value[i];
                }
            }

            BufferUtilities.UInt16AToBuffer(ref buffer, 0, value);

            SetPersonalityElement(index, buffer, ValueType.UINT16A);
        }

        public void SetPersonalityElement(int index, int value)
        {
            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);

            if (personalityValue.CheckValue)
            {
                // Perform min-max checks:
                // Min:
                value = (value < (Int32)personalityValue.MinValue) ? (Int32)personalityValue.MinValue : value;
                // Max:
                value = (value > (Int32)personalityValue.MaxValue) ? (Int32)personalityValue.MaxValue : value;
            }

            byte[] buffer = BitConverter.GetBytes(value);
            SetPersonalityElement(index, buffer, ValueType.INT32);
        }

        public void SetPersonalityElement(int index, UInt32 value)
        {
            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);

            if (personalityValue.CheckValue)
            {
                // Perform min-max checks:
                // Min:
                value = (value < (UInt32)personalityValue.MinValue) ? (UInt32)personalityValue.MinValue : value;
                // Max:
                value = (value > (UInt32)personalityValue.MaxValue) ? (UInt32)personalityValue.MaxValue : value;
            }

            byte[] buffer = BitConverter.GetBytes(value);
            SetPersonalityElement(index, buffer, ValueType.UINT32);
        }

        /// <summary>
        /// Encodes as UTF-16. With CheckValue set, the buffer is cut or zero-padded to 2 × MaxValue
        /// bytes: MaxValue 16 turns "ABC", 6 bytes, into 32 bytes. Without CheckValue the bare
        /// encoding is sent.
        /// </summary>
        public void SetPersonalityElement(int index, String value)
        {
            UnicodeEncoding unicode = new UnicodeEncoding();
            byte[] buffer = unicode.GetBytes(value);

            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);

            if (personalityValue.CheckValue)
            {
                Array.Resize(ref buffer, 2*(Int32)personalityValue.MaxValue);
            }
            SetPersonalityElement(index, buffer, ValueType.STRING);
        }

        /// <summary>
        /// Clamps the four fields in place on the object passed in, then sends its GetData bytes.
        /// </summary>
        public void SetPersonalityElement(int index, ChargingSession value)
        {
            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);

            if(personalityValue.CheckValue)
            {
                setMinLimits(value, (ChargingSession) personalityValue.MinValue);
                setMaxLimits(value, (ChargingSession) personalityValue.MaxValue);
            }
            SetPersonalityElement(index, value.GetData(), ValueType.CHARGING_SESSION);
        }

        /// <summary>
        /// Raises each field that is below its minimum to that minimum, comparing the fields
        /// independently.
        /// </summary>
        private void setMinLimits(ChargingSession value, ChargingSession minValue)
        {
            if (value.NumberOfCells < minValue.NumberOfCells)
            {
                value.NumberOfCells = minValue.NumberOfCells;
            }
            if (value.Capacity < minValue.Capacity)
            {
                value.Capacity = minValue.Capacity;
            }
            if(value.NominalVoltage < minValue.NominalVoltage)
            {
                value.NominalVoltage = minValue.NominalVoltage;
            }
            if (value.NominalCurrent < minValue.NominalCurrent)
            {
                value.NominalCurrent = minValue.NominalCurrent;
            }
        }

        private void setMaxLimits(ChargingSession value, ChargingSession maxValue)
        {
            if (value.NumberOfCells > maxValue.NumberOfCells)
            {
                value.NumberOfCells = maxValue.NumberOfCells;
            }
            if(value.Capacity > maxValue.Capacity)
            {
                value.Capacity = maxValue.Capacity;
            }
            if(value.NominalVoltage > maxValue.NominalVoltage)
            {
                value.NominalVoltage = maxValue.NominalVoltage;
            }
            if (value.NominalCurrent > maxValue.NominalCurrent)
            {
                value.NominalCurrent = maxValue.NominalCurrent;
            }
        }

        /// <summary>
        /// Clamps hours, minutes and the DST flag separately, in place on the object passed in.
        /// </summary>
        public void SetPersonalityElement(int index, TimeZoneInfo value)
        {
            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);

            if(personalityValue.CheckValue)
            {
                setMinLimits(value, (TimeZoneInfo) personalityValue.MinValue);
                setMaxLimits(value, (TimeZoneInfo) personalityValue.MaxValue);
            }
            SetPersonalityElement(index, value.GetData(), ValueType.TIMEZONE_INFO);
        }

        private void setMaxLimits(TimeZoneInfo value, TimeZoneInfo maxValue)
        {
            if (value.TimeZoneOffsetHours > maxValue.TimeZoneOffsetHours)
            {
                value.TimeZoneOffsetHours = maxValue.TimeZoneOffsetHours;
            }
            if(value.TimeZoneOffsetMinutes > maxValue.TimeZoneOffsetMinutes)
            {
                value.TimeZoneOffsetMinutes = maxValue.TimeZoneOffsetMinutes;
            }
            if(value.DSTActive > maxValue.DSTActive)
            {
                value.DSTActive = maxValue.DSTActive;
            }
        }

        private void setMinLimits(TimeZoneInfo value, TimeZoneInfo minValue)
        {
            if(value.TimeZoneOffsetHours < minValue.TimeZoneOffsetHours)
            {
                value.TimeZoneOffsetHours = minValue.TimeZoneOffsetHours;
            }
            if(value.TimeZoneOffsetMinutes < minValue.TimeZoneOffsetMinutes)
            {
                value.TimeZoneOffsetMinutes = minValue.TimeZoneOffsetMinutes;
            }
            if(value.DSTActive < minValue.DSTActive)
            {
                value.DSTActive = minValue.DSTActive;
            }
        }

        /// <summary>
        /// Success needs a reply with CMD_SET_PERSONALITY_ELEMENT, ID_PERSONALITY, the element's
        /// index and an EndAddress of 1, the value of CMD_RESULT_OK.
        /// </summary>
        public bool PersonalityElementSetResult(PersonalityValue pv)
        {
            Message answer = getOutOfBandMsg();
            return checkAnswerMessage(answer, CMD_SET_PERSONALITY_ELEMENT, ID_PERSONALITY, (uint)pv.Index, 1);
        }

        /// <summary>
        /// The element index goes in StartAddress. A null description or a type mismatch sends
        /// nothing, so a following PersonalityElementSetResult gets no matching reply and returns
        /// false.
        /// </summary>
        private void SetPersonalityElement(int index, byte[] data, ValueType vt)
        {
            PersonalityValue personalityValue = this.Personality.GetPersonalityValueByIndex(index);
            if (personalityValue != null && personalityValue.ValType == vt)
            {
                sendMessage(CMD_SET_PERSONALITY_ELEMENT, ID_PERSONALITY, (uint)personalityValue.Index, 0, data);
            }
        }

        /// <summary>
        /// Returns NaN when the device reported failure or sent fewer than 4 bytes.
        /// </summary>
        public float GetPersonalityElementFloat(int index)
        {
            float value = float.NaN;
            byte[] data = GetPersonalityElementRaw(index, ValueType.FLOAT);
            if (4 <= data.Length)
            {
                value = BufferUtilities.BufferToFloat(ref data, 0);
            }
            return value;
        }

        /// <summary>
        /// Returns Int16.MaxValue as its no-value result, as the other integer getters return their
        /// type's MaxValue.
        /// </summary>
        public Int16 GetPersonalityElementInt16(int index)
        {
            Int16 value = Int16.MaxValue;
            byte[] data = GetPersonalityElementRaw(index, ValueType.INT16);
            if (2 <= data.Length)
            {
                value = BufferUtilities.BufferToInt16(ref data, 0);
            }
            return value;
        }

        public UInt16 GetPersonalityElementUInt16(int index)
        {
            UInt16 value = UInt16.MaxValue;
            byte[] data = GetPersonalityElementRaw(index, ValueType.UINT16);
            if (2 <= data.Length)
            {
                value = BufferUtilities.BufferToUInt16(ref data, 0);
            }
            return value;
        }

        /// <summary>
        /// Returns an empty array when no value came back.
        /// </summary>
        public UInt16[] GetPersonalityElementUInt16A(int index)
        {
            UInt16[] value = new UInt16[0];
            byte[] data = GetPersonalityElementRaw(index, ValueType.UINT16A);
            if (2 <= data.Length)
            {
                value = BufferUtilities.BufferToUInt16A(ref data, 0);
            }
            return value;
        }

        public Int32 GetPersonalityElementInt32(int index)
        {
            Int32 value = Int32.MaxValue;
            byte[] data = GetPersonalityElementRaw(index, ValueType.INT32);
            if (4 <= data.Length)
            {
                value = BufferUtilities.BufferToInt32(ref data, 0);
            }
            return value;
        }

        public UInt32 GetPersonalityElementUInt32(int index)
        {
            UInt32 value = UInt32.MaxValue;
            byte[] data = GetPersonalityElementRaw(index, ValueType.UINT32);
            if (4 <= data.Length)
            {
                value = BufferUtilities.BufferToUInt32(ref data, 0);
            }
            return value;
        }

        /// <summary>
        /// Decodes UTF-16 and cuts at the first NUL, dropping the zero padding that the setter
        /// adds.
        /// </summary>
        public String GetPersonalityElementString(int index)
        {
            String value = String.Empty;
            byte[] data = GetPersonalityElementRaw(index, ValueType.STRING);
            if(0 <= data.Length)
            {
                UnicodeEncoding unicode = new UnicodeEncoding();
                value = unicode.GetString(data);
                int endOfString = value.IndexOf('\0');
                if(0 <= endOfString)
                {
                    value = value.Substring(0, endOfString);
                }
            }
            return value;
        }

        /// <summary>
        /// Returns null unless at least 16 bytes came back.
        /// </summary>
        public ChargingSession GetPersonalityElementChargingSeession(int index)
        {
            ChargingSession value = null;
            byte[] data = GetPersonalityElementRaw(index, ValueType.CHARGING_SESSION);
            if (16 <= data.Length)
            {
                value = ChargingSession.GetChargingSession(data);
            }
            return value;
        }

        /// <summary>
        /// Returns null unless at least 6 bytes came back.
        /// </summary>
        public TimeZoneInfo GetPersonalityElementTimeZoneInfo(int index)
        {
            TimeZoneInfo value = null;
            byte[] data = GetPersonalityElementRaw(index, ValueType.TIMEZONE_INFO);
            if (6 <= data.Length)
            {
                value = TimeZoneInfo.GetTimeZoneInfo(data);
            }
            return value;
        }

        /// <summary>
        /// Sends the query and waits up to 3 s in one call. A reply with the wrong command, id or
        /// index, or no reply at all, throws ArgumentException. A matching reply whose EndAddress
        /// is not CMD_RESULT_OK yields an empty array, which each typed getter turns into its
        /// no-value result.
        /// </summary>
        private byte[] GetPersonalityElementRaw(int index, ValueType vt)
        {
            byte[] value = new byte[0];

            PersonalityValue pv = this.Personality.GetPersonalityValueByIndex(index);
            if (pv != null && pv.ValType == vt)
            {
                sendMessage(CMD_QUERY_PERSONALITY_ELEMENT, ID_PERSONALITY, (uint)pv.Index, 0);
                Message _msg = getOutOfBandMsg();
                if (checkAnswerMessage(_msg, CMD_QUERY_PERSONALITY_ELEMENT, ID_PERSONALITY, (uint)pv.Index))
                {
                    if (CMD_RESULT_OK == _msg.EndAddress) // ok?
                    {
                        value = _msg.Payload;
                    }
                }
                else
                {
                    throw new ArgumentException(string.Format("unexpected answer for index: {0}", index));
                }
            }
            else
            {
                throw new ArgumentException(string.Format("Invalid Index/Value Type {0}", index));
            }
            return value;
        }

        /// <summary>
        /// The request goes out of band; the caller reads the outcome with GetCommandResult.
        /// </summary>
        public void SavePersonalityData()
        {
            byte[] buffer = new byte[4];

            buffer[0] = 0x00; // @0x00000000 copy range valid code to first 4 bytes of buffer
            buffer[1] = 0x00;
            buffer[2] = 0x55;
            buffer[3] = 0xAA;

            sendMessage(CMD_SAVE_PERSONALITY, ID_PERSONALITY, 0, 0, buffer);
        }

        /************************************************************
        *  name:        StartUpdataDataEntries
        *  func:        Interface function for DLL and GUI,
        *               for starting saving communication data.
        *               - set state machine in DOWNLOAD mode
        *               - store data type and trigger message mgr
        *  param:       DataType
        *  return:      -
        *  intern:      -
        ************************************************************/
        public void StartUpdataDataEntries(DataType type)
        {
            // Starts a download of one stored list. DOWNLOAD stops the timer, the capacity query
            // goes out, and the entry handlers on the receive thread then fetch one entry per
            // reply. An unsupported type only clears _dataType and starts nothing.
            switch (type)
            {
                case DataType.EVENTS:
                case DataType.CHARGING_CHARACTERISTICS:  // Charging Characteristics
                case DataType.END_OF_CHARGE_STATS:       // End of Charge Statistics
                case DataType.LANGUAGES:			// Languages infos list
                case DataType.CHANGELOG:			// set Changelog log active
                    _dataType = type;
                    // Reset before the first request is sent, so GetDownloadResult waits for this
                    // download to end even when it ends before the caller gets there.
                    _wait4Task.Reset();
                    setDeviceState(DeviceStates.DOWNLOAD);
                    triggerMessageLoop();
                    break;
                case DataType.NOT_DEFINED:
                default:
                    _dataType = DataType.NOT_DEFINED;
                    break;
            }
            return;
        }

        /// <summary>
        /// Returns the live list, which is null before the first download and is cleared and
        /// refilled in place by later ones.
        /// </summary>
        public List<EventLogEntry> GetEventLogEntries()
        {
            return _eventLogEntries;
        }

        public List<ChangeLogEntry> GetChangeLogEntries()
        {
            return _changeLogEntries;
        }

        public List<ChargingCharacteristic> GetChargingCharacteristics()
        {
            return _chargingCharacteristicsEntries;
        }

        /// <summary>
        /// CHARGING_CHARACTERISTICS and LANGUAGES have no delete command here and send nothing. The
        /// others send out of band, so the outcome is read with GetCommandResult.
        /// </summary>
        public void DeleteDataEntries(DataType type)
        {
            ushort cmd = 0;
            ushort id = 0;
            switch (type)
            {
                case DataType.EVENTS: 			    // reset log bank
                    cmd = CMD_DELETE_EVENTLOG;
                    id = ID_EVENTLOG;
                    break;
                case DataType.END_OF_CHARGE_STATS: 	// reset end of charge statistics
                    cmd = CMD_DELETE_END_OF_CHARGE_LIST;
                    id = ID_END_OF_CHARGE_STATS;
                    break;
                case DataType.DEVICE_STATISTICS:
                    cmd = CMD_DELETE_STATISTICS;
                    id = ID_STATISTICS_MEASUREMENT;
                    break;
                case DataType.CHANGELOG:
                    cmd = CMD_DELETE_CHANGELOG;
                    id = ID_CHANGELOG;
                    break;
                case DataType.NOT_DEFINED:
                default:
                    cmd = CMD_NOTHING;
                    id = ID_NOTHING;
                    break;
            }

            if (CMD_NOTHING != cmd)
                sendMessage(cmd, id, 0, 0);
        }

        public List<EndOfChargeEntry> GetEndOfChargeEntries()
        {
            return _endOfChargeStats;
        }

        public List<LanguageEntry> GetAvailableLanguages()
        {
            return _languageEntries;
        }

        /// <summary>
        /// Sends the value with a zero second field.
        /// </summary>
        private void sendCmdSetInt(UInt32 param, ushort value)
        {
            sendCmdSetInt(param, value, 0);
        }

        /// <summary>
        /// Packs a 4-byte payload: a UInt16 at offset 0 and an Int16 at offset 2, such as a channel
        /// and a gain.
        /// </summary>
        private void sendCmdSetInt(UInt32 param, ushort value1, short value2)
        {
            byte[] data = new byte[4];
            BufferUtilities.UInt16ToBuffer(ref data, 0, value1);
            BufferUtilities.Int16ToBuffer(ref data, 2, value2);

            sendCmdSetInt(param, data);
        }

        private void sendCmdGetInt(UInt32 param, ushort value)
        {
            sendCmdGetInt(param, value, 0);
        }

        /// <summary>
        /// Same 4-byte layout as the setter, sent as CMD_QUERY_INT.
        /// </summary>
        private void sendCmdGetInt(UInt32 param, ushort value1, short value2)
        {
            byte[] data = new byte[4];
            BufferUtilities.UInt16ToBuffer(ref data, 0, value1);
            BufferUtilities.Int16ToBuffer(ref data, 2, value2);

            sendCmdGetInt(param, data);
        }

        private void sendCmdSetFloat(UInt32 param, ushort value1, float valuef)
        {
            sendCmdSetFloat(param, value1, 0, valuef);
        }

        /// <summary>
        /// Packs an 8-byte payload: two UInt16 at offsets 0 and 2 and a float at offset 4.
        /// </summary>
        private void sendCmdSetFloat(UInt32 param, ushort value1, ushort value2, float valuef)
        {
            byte[] data = new byte[8];
            BufferUtilities.UInt16ToBuffer(ref data, 0, value1);
            BufferUtilities.UInt16ToBuffer(ref data, 2, value2);
            BufferUtilities.FloatToBuffer(ref data, 4, valuef);

            sendCmdSetFloat(param, data);
        }

        // Compatibility helper
        internal void sendCmdSetInt(UInt32 param1, byte[] data)
        {
            // All hardware and calibration commands share ID_CALIBRATION. The function code goes
            // in StartAddress and EndAddress is 0.
            sendMessage(CMD_INT, ID_CALIBRATION, param1, 0, data);
        }

        // Compatibility helper
        internal void sendCmdGetInt(UInt32 param1, byte[] data)
        {
            sendMessage(CMD_QUERY_INT, ID_CALIBRATION, param1, 0, data);
        }

        // Compatibility helper
        internal void sendCmdSetFloat(UInt32 param1, byte[] data)
        {
            sendMessage(CMD_FLOAT, ID_CALIBRATION, param1, 0, data);
        }

        // Compatibility helper
        internal void sendMessage(ushort cmd, ushort id, uint start, uint end)
        {
            sendMessage(cmd, id, start, end, new byte[0]);
        }

        // Compatibility helper
        internal void sendMessage(ushort cmd, ushort id, uint start, uint end, byte[] data)
        {
            // These helpers send out of band, unlike the private sendMessage(Message) overloads,
            // so their replies land in the slot the Get methods read.
            Message msg = Message.GetMessage(cmd, id, start, end, data);
            sendOutOfBand(msg);
        }

        /// <summary>
        /// True only when every bit of flag is set in value: flag 0x0003 with value 0x0001 gives
        /// false.
        /// </summary>
        internal bool bitTest(ushort flag, ushort value)
        {
            return (flag == (flag & value));
        }

        /// <summary>
        /// A null message never matches.
        /// </summary>
        internal bool checkAnswerMessage(Message msg, ushort cmd, ushort id, uint start, uint end)
        {
            bool ret = false;

            if (null != msg)
                ret = (cmd == msg.Command) && (id == msg.Id) && (start == msg.StartAddress)
                    && (end == msg.EndAddress);

            return ret;
        }

        internal bool checkAnswerMessage(Message msg, ushort cmd, ushort id, uint start)
        {
            bool ret = false;

            if (null != msg)
                ret = (cmd == msg.Command) && (id == msg.Id) && (start == msg.StartAddress);

            return ret;
        }

        //  ********************************************************************************
        //  Function:   Set Time to Real Time Clock
        //  Caution:    Time format is UTC
        //  Parameters
        //      seconds
        //  Results
        //      no return value
        public void SetRTC(UInt32 timeSinceEpoch)
        {
            // Sends the seconds as a 4-byte UInt32; read the outcome with GetCommandResult.
            byte[] data = new byte[4];
            BufferUtilities.UInt32ToBuffer(ref data, 0, timeSinceEpoch);
            sendCmdSetInt(RTC_SET_UTC, data);
        }

        public void QueryRTC()
        {
            // Sends an empty payload; GetRTC reads the reply.
            sendCmdGetInt(RTC_GET_UTC, new byte[0] { });
        }

        /// <summary>
        /// Returns true for an OK reply even when its payload is shorter than 4 bytes, in which
        /// case secondsSinceEpoch stays 0.
        /// </summary>
        public bool GetRTC(out UInt32 secondsSinceEpoch)
        {
            bool ret = false;
            secondsSinceEpoch = 0;
            Message msg = getOutOfBandMsg();

            if (null != msg)
            {
                ret = (CMD_RESULT_OK == msg.EndAddress);
                if (ret && (4 <= msg.Payload.Length)) // valid time answer?
                {
                    byte[] buffer = msg.Payload;
                    secondsSinceEpoch = BufferUtilities.BufferToUInt32(ref buffer, 0);
                }
            }
            return ret;
        }

        /// <summary>
        /// Tests bit 0x0040 of the last stored internal measurements; sends nothing.
        /// </summary>
        public bool GetRTCPresenceState()
        {
            return bitcheckStatusIntern(RTC_PRESENT_MASK);
        }

        /// <summary>
        /// Sends 1 or 0 to the button function.
        /// </summary>
        public void SetRemoteStartStopState(bool state)
        {
            ushort value = state ? (ushort)1 : (ushort)0;
            sendCmdSetInt(SET_HARDWARESTATE_BUTTON, value);
        }

        /// <summary>
        /// Decodes the ladebits_aktuell value of the latest measured values. Returns null while no
        /// such value has been received.
        /// </summary>
        public Telveren.DeviceState GetDeviceState()
        {
            DeviceState result = null;
            MeasuredValue mValue = _latestMeasuredValues.getMeasuredValueByName("ladebits_aktuell");

            if (null != mValue)
            {
                result = Telveren.DeviceState.GetDeviceState(mValue.getAsUInt32());
            }

            return result;
        }

        public void QueryIPConfiguration()
        {
            sendOutOfBand(Message.GetMessage(CMD_BELAKOM_IP_CONFIGURATION, ID_BELAKOM_OPT_GET, 0, 0, new byte[0]));
        }

        /// <summary>
        /// Requires an OK reply of at least 81 bytes. The layout is a UInt16 state at offset 0;
        /// IPv4 address, subnet, gateway and DNS server as UInt32 at offsets 2, 6, 10 and 14; and
        /// the hostname from offset 18.
        /// </summary>
        public bool GetIPConfiguration(out IPConfiguration configuration)
        {
            bool ret = false;
            configuration = null;
            IPConfiguration received = new IPConfiguration();

            Message answer = getOutOfBandMsg();
            if (null != answer)
            {
                ret = (CMD_RESULT_OK == answer.EndAddress);
                if (ret && (81 <= answer.Payload.Length))
                {
                    byte[] payload = answer.Payload;
                    received.State = (IPConfiguration.IPState)BufferUtilities.BufferToUInt16(ref payload, 0);
                    received.IPv4Address = BufferUtilities.BufferToUInt32(ref payload, 2);
                    received.IPv4Subnet = BufferUtilities.BufferToUInt32(ref payload, 6);
                    received.IPv4Gateway = BufferUtilities.BufferToUInt32(ref payload, 10);
                    received.DNSServer = BufferUtilities.BufferToUInt32(ref payload, 14);
                    received.Hostname = GetHostnameAsString(ref payload, 18);
                    configuration = received;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes the same 81-byte layout that GetIPConfiguration reads, and waits up to 10 s per
        /// try for the reply.
        /// </summary>
        public void SetIPConfiguration(IPConfiguration configuration)
        {
            byte[] data = new byte[81];
            BufferUtilities.UInt16ToBuffer(ref data, 0, (ushort)configuration.State);
            BufferUtilities.UInt32ToBuffer(ref data, 2, configuration.IPv4Address);
            BufferUtilities.UInt32ToBuffer(ref data, 6, configuration.IPv4Subnet);
            BufferUtilities.UInt32ToBuffer(ref data, 10, configuration.IPv4Gateway);
            BufferUtilities.UInt32ToBuffer(ref data, 14, configuration.DNSServer);
            WriteHostname(ref data, 18, configuration.Hostname);

            // timeout for networking action ...
            sendOutOfBand(Message.GetMessage(CMD_BELAKOM_IP_CONFIGURATION, ID_BELAKOM_OPT_SET, 0, 0, data), 10000);
        }

        /// <summary>
        /// Copies at most 63 ASCII bytes, with characters outside ASCII encoded as '?'. The rest of
        /// the field keeps the zeros of the new buffer, so a 10-character name fills bytes 18..27.
        /// </summary>
        private void WriteHostname(ref byte[] buffer, int index, string hostname)
        {
            byte[] b_hostname = Encoding.ASCII.GetBytes(hostname);
            int len = b_hostname.Length;

            if (63 < len) // leave space for termination
                len = 63;

            Array.Copy(b_hostname, 0, buffer, index, len);
        }

        /// <summary>
        /// Reads ASCII from index up to the first zero byte or the end of the buffer.
        /// </summary>
        private string GetHostnameAsString(ref byte[] buffer, int index)
        {
            int len = StrLength(buffer, index, 63);

            return Encoding.ASCII.GetString(buffer, index, len);
        }

        private int StrLength(byte[] buffer, int index, int maxLength)
        {
            int length = 0;
            while ((index + length) < buffer.Length)
            {
                if (0 == buffer[index + length])
                    break;

                ++length;
            }
            return length;
        }

        public void QueryChargingParameterFilter()
        {
            sendOutOfBand(Message.GetMessage(CMD_BELAKOM_CHARGING_PARAMETER_FILTER, ID_BELAKOM_OPT_GET, 0, 0, new byte[0]));
        }

        /// <summary>
        /// Reads the filter as a UInt32 at offset 0; it stays 0 if the reply is shorter.
        /// </summary>
        public bool GetChargingParameterFilter(out uint filter)
        {
            bool ret = false;
            filter = 0;

            Message answer = getOutOfBandMsg();
            if (null != answer)
            {
                ret = (CMD_RESULT_OK == answer.EndAddress);
                if (ret && (4 <= answer.Payload.Length))
                {
                    byte[] payload = answer.Payload;
                    filter = BufferUtilities.BufferToUInt32(ref payload, 0);
                    ret = true;
                }
            }

            return ret;
        }

        public void SetChargingParameterFilter(uint filter)
        {
            byte[] data = new byte[4];
            BufferUtilities.UInt32ToBuffer(ref data, 0, filter);
            sendOutOfBand(Message.GetMessage(CMD_BELAKOM_CHARGING_PARAMETER_FILTER, ID_BELAKOM_OPT_SET, 0, 0, data));
        }

        /// <summary>
        /// Sends out of band; read the reply with GetApplicationStatus.
        /// </summary>
        public void QueryApplicationStatus()
        {
            sendMessage(CMD_BELAKOM_APPLICATION_STATUS, ID_BELAKOM_OPT_GET, 0, 0);
        }

        /// <summary>
        /// Bytes per battery record in the application status reply.
        /// </summary>
        private static int datasetlen = 7;

        /// <summary>
        /// Payload layout: byte 0 is the status, byte 1 the battery count, then one 7-byte record
        /// per battery from offset 2. A record starts with the BdAddr and holds a signed RSSI at
        /// byte 6. Two batteries need at least 16 bytes, and battery 1's record starts at 9 with
        /// its RSSI at byte 15. Defaults are status 65535 and empty arrays.
        /// </summary>
        public bool GetApplicationStatus(out uint status, out BdAddr [] batteries, out int [] rssi)
        {
            bool ret = false;

            status = UInt16.MaxValue;
            batteries = new BdAddr[0];
            rssi = new int[0];
    
            Message answer = getOutOfBandMsg();
            if (null != answer)
            {
                ret = (CMD_RESULT_OK == answer.EndAddress);
                if (ret && (2 <= answer.Payload.Length))
                {
                    status = answer.Payload[0];

                    int numOfBattery = answer.Payload[1]; // max value determined by belakom app ...
                
                    if ((0 < numOfBattery) && ((2 + numOfBattery*datasetlen) <= answer.Payload.Length))
                    {
                        byte[] data = answer.Payload;
                        List<BdAddr> addresses = new List<BdAddr>(numOfBattery);
                        rssi = new int[numOfBattery];
                        
                        for (int i = 0; i < numOfBattery; ++i)
                        {
                            BdAddr bdaddr = BdAddr.GetBdAddr(ref data, 2 + (i*datasetlen));

                            if (null != bdaddr)
                            {
                                addresses.Add(bdaddr);
                                // The sbyte cast makes 0xC4 read as -60.
                                rssi[i] = (sbyte)data[8 + (i * datasetlen)];
                            }
                            else
                            {
                                // An address that cannot be parsed gets an empty BdAddr and its
                                // rssi stays 0, so both arrays keep matching positions.
                                addresses.Add(new BdAddr());
                            }
                        }
                        
                        batteries = addresses.ToArray();
                    }

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// The payload is 4 bytes: the flag, 0, 'B' and '*'. GetFactoryMode checks the last three
        /// in the reply.
        /// </summary>
        public void SetFactoryMode(bool on)
        {
            byte[] data = new byte[] {0, 0, (byte)'B', (byte)'*'};
            if (on)
                data[0] = 1;
                
            sendMessage(CMD_BELAKOM_FORCE_FACTORY_MODE, ID_BELAKOM_OPT_SET, 0, 0, data);
        }

        public void QueryFactoryMode()
        {
            sendMessage(CMD_BELAKOM_FORCE_FACTORY_MODE, ID_BELAKOM_OPT_GET, 0, 0);
        }

        /// <summary>
        /// on becomes true only for a flag byte of 1 together with the expected marker bytes.
        /// </summary>
        public bool GetFactoryMode(out bool on)
        {
            bool ret = false;
            on = false;
            Message answer = getOutOfBandMsg();

            if (null != answer)
            {
                ret = (CMD_RESULT_OK == answer.EndAddress);
                if (ret && (4 <= answer.Payload.Length)
                        && (0 == answer.Payload[1])
                        && ((byte)'B' == answer.Payload[2])
                        && ((byte)'*' == answer.Payload[3]))
                {
                    on = (1 == answer.Payload[0]);
                    ret = true;
                }
            }

            return ret;
        }

        public void QueryWLANCount()
        {
            sendMessage(CMD_BELAKOM_GET_WLANS_COUNT, ID_BELAKOM_OPT_GET, 0, 0);
        }

        /// <summary>
        /// Reads the count as an Int32 at offset 0; it stays 0 if the reply is shorter.
        /// </summary>
        public bool GetWLANCount(out int count)
        {
            bool ret = false;
            count = 0;

            Message answer = getOutOfBandMsg();
            if (null != answer)
            {
                ret = (CMD_RESULT_OK == answer.EndAddress);
                if (ret && (4 <= answer.Payload.Length))
                {
                    byte[] payload = answer.Payload;
                    count = BufferUtilities.BufferToInt32(ref payload, 0);
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the index as a 4-byte Int32 payload.
        /// </summary>
        public void QueryWLANInfos(int index)
        {
            byte[] payload = new byte[4];
            BufferUtilities.Int32ToBuffer(ref payload, 0, index);
            sendMessage(CMD_BELAKOM_GET_WLAN_INFO, ID_BELAKOM_OPT_GET, 0, 0, payload);
        }

        /// <summary>
        /// RSSI is the Int32 at offset 0, and the SSID is the UTF-8 text of all remaining bytes.
        /// RSSI stays Int32.MinValue when no data came back.
        /// </summary>
        public bool GetWLANInfos(out string SSID, out int RSSI)
        {
            SSID = string.Empty;
            RSSI = Int32.MinValue;
        
            Message answer = getOutOfBandMsg();

            bool ret = (null != answer) && (CMD_RESULT_OK == answer.EndAddress);
            if (ret && (4 <= answer.Payload.Length))
            {
                byte[] payload = answer.Payload;
                RSSI = BufferUtilities.BufferToInt32(ref payload, 0);
                SSID = Encoding.UTF8.GetString(payload, 4, (payload.Length - 4));
            }

            return ret;
        }

        /// <summary>
        /// Payload is an Int32 index followed by the UTF-8 passphrase, zero-padded to a multiple of
        /// 4. A 10-byte passphrase gives chunks 2 and addChunk 1, so the payload is 16 bytes; an
        /// empty one gives 4. Waits 3 s per try.
        /// </summary>
        public void SetWLANConfig(int index, string passphrase)
        {
            byte[] passwd = Encoding.UTF8.GetBytes(passphrase);

            int chunks = passwd.Length / 4;
            int addChunk = (0 == (passwd.Length % 4))? 0: 1;
            
            byte[] payload = new byte[((chunks + addChunk) * 4) + 4];
            BufferUtilities.Int32ToBuffer(ref payload, 0, index);
            Array.Copy(passwd, 0, payload, 4, passwd.Length);

            sendOutOfBand(Message.GetMessage(CMD_BELAKOM_WLAN_CONFIGURATION, ID_BELAKOM_OPT_SET, 0, 0, payload), DEFAULT_TIMEOUT_VALUE);
        }

        public bool IsDisplayConnected()
        {
            return bitcheckStatusIntern(DISPLAY_CONNECTED_MASK);
        }

        /// <summary>
        /// OFF sends three commands and reads the result of the first two here, since the single
        /// reply slot must be emptied before the next request. The third result, like the one-lamp
        /// cases, is left for the caller's GetCommandResult. The colour states switch one lamp on
        /// and send nothing to the others.
        /// </summary>
        public void SetLights(LightsState state)
        {
            switch (state)
            {
                case LightsState.OFF:
                    sendCmdSetInt(SET_HARDWARESTATE_LIGHT_RT, 0);
                    this.GetCommandResult();

                    sendCmdSetInt(SET_HARDWARESTATE_LIGHT_GE, 0);
                    this.GetCommandResult();

                    sendCmdSetInt(SET_HARDWARESTATE_LIGHT_GN, 0);
                    //still need GetCommandResult the outside function will take care of it
                    break;

                case LightsState.RED:
                    sendCmdSetInt(SET_HARDWARESTATE_LIGHT_RT, 1);//still need GetCommandResult the outside function will take care of it
                    break;

                case LightsState.YELLOW:
                    sendCmdSetInt(SET_HARDWARESTATE_LIGHT_GE, 1);//still need GetCommandResult the outside function will take care of it
                    break;

                case LightsState.GREEN:
                    sendCmdSetInt(SET_HARDWARESTATE_LIGHT_GN, 1);//still need GetCommandResult the outside function will take care of it
                    break;

                default:
                    return;
            }
        }

        public bool GetButtonState()
        {
            return bitcheckStatusIntern(TASTER_MASK);
        }

        public bool GetPilotContactState()
        {
            return bitcheckStatusIntern(PILOT_KONTAKT_MASK);
        }

        /// <summary>
        /// Sends 1 or 0.
        /// </summary>
        public void SetAquamaticState(bool state)
        {
            ushort value = state ? (ushort)1 : (ushort)0;
            sendCmdSetInt(SET_HARDWARESTATE_AQUAMATIC, value);
        }

        public bool GetAquamaticState()
        {
            return bitcheckStatusIntern(AQUAMATIC_MASK);
        }

        public bool GetPressureSwitchState()
        {
            return bitcheckStatusIntern(DRUCKWAECHTER_MASK);
        }

        public void SetEUWState(bool state)
        {
            ushort value = state ? (ushort)1 : (ushort)0;
            sendCmdSetInt(SET_HARDWARESTATE_EUW, value);
        }

        public bool GetEUWState()
        {
            return bitcheckStatusIntern(EUW_MASK);
        }

        public void SetComCtrlPresenceState(bool state)
        {
            ushort value = state ? (ushort)1 : (ushort)0;
            sendCmdSetInt(SET_HARDWARESTATE_COM_CTRL_PRESENT, value);
        }

        public bool GetComCtrlPresenceState()
        {
            return bitcheckStatusIntern(COM_CTRL_PRESENT_MASK);
        }

        /// <summary>
        /// Sends mode as the first UInt16 with a zero second field.
        /// </summary>
        public void SetCalibrationMode(UInt16 mode)
        {
            sendCmdSetInt(SET_HARDWARESTATE_CALIB_MODE, mode);
        }

        public void SetNBSReadySignalMode(UInt16 count)
        {
            sendCmdSetInt(SET_HARDWARESTATE_NBS_READY_SIGNAL, count);
        }

        public void SetNBSErrorHornsMode(UInt16 count)
        {
            sendCmdSetInt(SET_HARDWARESTATE_NBS_ERR_HORNS, count);
        }

        /// <summary>
        /// The bytes come from SerialNumber.GetAsByteStream; follow with GetSetSerialNumberResult.
        /// </summary>
        public void SetSerialNumber(string serialNumber)
        {
            SerialNumber SerialNr = new SerialNumber(serialNumber);
            sendCmdSetInt(HWN_SAVE, SerialNr.GetAsByteStream());
        }

        public void SetSerialNumberPCB(string serialNumberPCB)
        {
            SerialNumber SerialNr = new SerialNumber(serialNumberPCB);
            sendCmdSetInt(HWN_PCB_SAVE, SerialNr.GetAsByteStream());
        }

        /// <summary>
        /// After an OK reply, re-reads the static values out of band and waits for them without a
        /// timeout. It blocks until that reply arrives or the receive thread ends.
        /// </summary>
        public bool GetSetSerialNumberResult()
        {
            bool ret = GetCommandResult();

            if (ret)
            {
                sendOutOfBand(getReadDataMessage(_staticValues));
                ret = wait4StaticValues(-1);
            }

            return ret;
        }

        /// <summary>
        /// Sends an empty payload.
        /// </summary>
        public void SetFanSpeedDefault()
        {
            sendCmdSetInt(FAN_SPEED_DEFAULT, new byte[0]);
        }

        public void SetFanSpeed(UInt16 speedPfcPc, UInt16 speedLlcPc)
        {
            switchFanSpeed(speedPfcPc, speedLlcPc);
        }

        public void QueryFanSpeed()
        {
            sendCmdGetInt(FAN_SPEED_STATUS, new byte[0]);
        }

        /// <summary>
        /// Reads two UInt16 values at offsets 0 and 2. They stay UInt16.MaxValue if the reply
        /// failed or is shorter than 4 bytes.
        /// </summary>
        public bool GetFanSpeed(out UInt16 speedPfcRpm, out UInt16 speedLlcRpm)
        {
            bool ret = false;
            speedPfcRpm = UInt16.MaxValue;
            speedLlcRpm = UInt16.MaxValue;

            Message msg = getOutOfBandMsg();

            if (null != msg)
            {
                ret = (CMD_RESULT_OK == msg.EndAddress);
                if (ret)
                {
                    byte[] payload = msg.Payload;

                    if (4 <= payload.Length)
                    {
                        speedPfcRpm = BufferUtilities.BufferToUInt16(ref payload, 0);
                        speedLlcRpm = BufferUtilities.BufferToUInt16(ref payload, 2);
                    }
                }
            }

            return ret;
        }

        private void switchFanSpeed(UInt16 speedPfcPc, UInt16 speedLlcPc)
        {
            byte[] data = new byte[4];
            BufferUtilities.UInt16ToBuffer(ref data, 0, speedPfcPc);
            BufferUtilities.UInt16ToBuffer(ref data, 2, speedLlcPc);
            sendCmdSetInt(FAN_SPEED_PERCENT, data);
        }

        /// <summary>
        /// Sends the channel in the first UInt16 with a zero second field; GetGainValue reads the
        /// reply.
        /// </summary>
        public void QueryGainValue(UInt16 channel)
        {
            sendCmdGetInt(CAL_GET_GAIN, channel);
        }

        /// <summary>
        /// The value is the Int16 at offset 2. It stays Int16.MaxValue when the reply is missing,
        /// failed or shorter than 4 bytes.
        /// </summary>
        public bool GetGainValue(out Int16 gain)
        {
            bool ret = false;
            gain = Int16.MaxValue;

            Message msg = getOutOfBandMsg();

            if ((null != msg) && (CMD_RESULT_OK == msg.EndAddress) && (4 <= msg.Payload.Length))
            {
                byte[] payload = msg.Payload;
                gain = BufferUtilities.BufferToInt16(ref payload, 2);
                ret = true;
            }

            return ret;
        }

        public void QueryOffsetValue(UInt16 channel)
        {
            sendCmdGetInt(CAL_GET_OFFSET, channel);
        }

        public bool GetOffsetValue(out Int16 offset)
        {
            bool ret = false;
            offset = Int16.MaxValue;

            Message msg = getOutOfBandMsg();

            if ((null != msg) && (CMD_RESULT_OK == msg.EndAddress) && (4 <= msg.Payload.Length))
            {
                byte[] payload = msg.Payload;
                offset = BufferUtilities.BufferToInt16(ref payload, 2);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Sends the channel and the Int16 gain; read the outcome with GetCommandResult.
        /// </summary>
        public void SetGainValue(UInt16 channel, Int16 gain)
        {
            sendCmdSetInt(CAL_SET_GAIN, channel, gain);
        }

        public void SetOffsetValue(UInt16 channel, Int16 offset)
        {
            sendCmdSetInt(CAL_SET_OFFSET, channel, offset);
        }

        /// <summary>
        /// Sends an 8-byte payload holding the channel, 0 and the float.
        /// </summary>
        public void SetCalibPointOneValue(UInt16 channel, float value)
        {
            sendCmdSetFloat(CAL_SET_POINT1, channel, value);
        }

        public void SetCalibPointTwoValue(UInt16 channel, float value)
        {
            //  Function code for setting to charger
            sendCmdSetFloat(CAL_SET_POINT2, channel, value);
        }

        public void SetCalibPointGainValue(UInt16 channel, float value)
        {
            sendCmdSetFloat(CAL_SET_POINTG, channel, value);
        }

        public void SetCalibPointOffsetValue(UInt16 channel, float value)
        {
            sendCmdSetFloat(CAL_SET_POINTO, channel, value);
        }


        /// <summary>
        /// Sends the same fixed 4-byte pattern as SavePersonalityData, but through CMD_INT with
        /// CAL_SAVE.
        /// </summary>
        public void SaveCalibrationData()
        {
            byte[] buffer = new byte[4];

            buffer[0] = 0x00; // @0x00000000 copy range valid code to first 4 bytes of buffer
            buffer[1] = 0x00;
            buffer[2] = 0x55;
            buffer[3] = 0xAA;

            sendCmdSetInt(CAL_SAVE, buffer);
        }

        // Factor = 2 => Charging Session is half
        // Factor = 1 => Charging Session is normal
        // Factor = 0.5 => Charging Session is double
        public void QueryTemporaryChargingSessionFactor()
        {
            // Shares CMD_QUERY_TEMP_CHARGING_SESSION with the session value query. StartAddress 3
            // selects the factor.
            sendMessage(CMD_QUERY_TEMP_CHARGING_SESSION, ID_NOTHING, 3, 0);
        }

        // Factor = 2 => Charging Session is half
        // Factor = 1 => Charging Session is normal
        // Factor = 0.5 => Charging Session is double
        public bool GetTemporaryChargingSessionFactor(out UInt16 factor)
        {
            // Reads a UInt16 at offset 0; it stays UInt16.MaxValue when absent.
            bool ret = false;
            factor = UInt16.MaxValue;
            Message msg = getOutOfBandMsg();

            if (null != msg)
            {
                ret = (CMD_RESULT_OK == msg.EndAddress);
                if (ret)
                {
                    byte[] payload = msg.Payload;
                    if (2 <= payload.Length)
                        factor = BufferUtilities.BufferToUInt16(ref payload, 0);
                }
            }

            return ret;
        }

        // Factor = 2 => Charging Session is half
        // Factor = 1 => Charging Session is normal
        // Factor = 0.5 => Charging Session is double
        public void SetTemporaryChargingSessionFactor(UInt16 factor)
        {
            // BitConverter gives the 2 bytes in the machine's byte order.
            byte[] buffer = System.BitConverter.GetBytes(factor);
            sendMessage(CMD_SET_TEMP_CHARGING_SESSION, ID_NOTHING, 3, 0, buffer);
        }

        public void QueryTemporaryChargingSessionValue()
        {
            QueryTemporaryChargingSessionValue(false);
        }

        /// <summary>
        /// choosen selects the elected session mode, otherwise the temporary session mode.
        /// </summary>
        public void QueryTemporaryChargingSessionValue(bool choosen)
        {
            UInt32 mode = choosen ? ELM_CHARGING_SESSION_CHOOSEN_SESSION :
                                    ELM_CHARGING_SESSION_TEMPORARY_SESSION;
            sendMessage(CMD_QUERY_TEMP_CHARGING_SESSION, ID_NOTHING, mode, 0);
        }

        /// <summary>
        /// Parses the payload when it has at least 2 bytes; value stays null otherwise.
        /// </summary>
        public bool GetTemporaryChargingSessionValue(out ChargingSession value)
        {
            bool ret = false;
            value = null;
            Message msg = getOutOfBandMsg();

            if (null != msg)
            {
                ret = (CMD_RESULT_OK == msg.EndAddress);
                if (ret)
                {
                    byte[] payload = msg.Payload;
                    if (2 <= payload.Length)
                        value = ChargingSession.GetChargingSession(msg.Payload);
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends the session's GetData bytes with the temporary session mode.
        /// </summary>
        public void SetTemporaryChargingSessionValue(ChargingSession value)
        {
            sendMessage(CMD_SET_TEMP_CHARGING_SESSION, ID_NOTHING, ELM_CHARGING_SESSION_TEMPORARY_SESSION, 0, value.GetData());
        }

        /// <summary>
        /// Reports a pairing result as 2 BitConverter bytes.
        /// </summary>
        public void SetTemporaryChargingSessionResult(UInt16 result)
        {
            byte[] buffer = System.BitConverter.GetBytes(result);
            sendMessage(CMD_SET_TEMP_CHARGING_SESSION, ID_NOTHING, ELM_CHARGING_SESSION_BATTCOM_PAIRING_SUCCEEDED, 0, buffer);
        }

        /// <summary>
        /// Builds a 40-byte payload: address bytes 0..5, with bytes 6 and 7 left 0, then the name
        /// as UTF-16 from offset 8, cut to 32 bytes. "Bat1" takes 8 bytes, and a 20-character name
        /// is cut to 16 characters. Throws for addresses shorter than 6 bytes.
        /// </summary>
        public void SetStaticBatcomParameter(byte[] addr, string name)
        {
            byte[] buffer = new byte[8 + BATCOM_NAME_LEN_MAX];

            if (6 > addr.Length) // needs at least BT standard size
                throw new ArgumentException("Bluetooth address array too short");

            Array.Copy(addr, 0, buffer, 0, 4);
            Array.Copy(addr, 4, buffer, 4, 2);

            byte[] uname = (new UnicodeEncoding()).GetBytes(name);

            int ulen = (BATCOM_NAME_LEN_MAX > uname.Length) ? uname.Length : BATCOM_NAME_LEN_MAX;

            Array.Copy(uname, 0, buffer, 8, ulen);

            sendMessage(CMD_SET_STATIC_BATCOM_VALUES, ID_NOTHING, 0, 0, buffer);
        }

        /// <summary>
        /// Sends 6 bytes: state of charge, signed temperature and state.
        /// </summary>
        public void SetBatcomMeasurements(UInt16 soc, Int16 temp, UInt16 state)
        {
            byte[] buffer = new byte[2 * 3];

            BufferUtilities.UInt16ToBuffer(ref buffer, 0, soc);
            BufferUtilities.Int16ToBuffer(ref buffer, 2, temp);
            BufferUtilities.UInt16ToBuffer(ref buffer, 4, state);

            sendMessage(CMD_SET_BATCOM_MEASUREMENTS, ID_NOTHING, 0, 0, buffer);
        }

        /// <summary>
        /// Sends the statistics read out of band. The request is built from the structure's First
        /// and Last, so on the first call it waits for that reply, applies it with DataUpdate and
        /// sends a rebuilt read. The reply to the last request is left for GetStatisticValues.
        /// Throws if the request or the awaited reply is missing or of another kind.
        /// </summary>
        public void UpdateStatisticValues()
        {
            Message msg = getReadDataMessage(_statisticValues);
            if(null != msg)
            {
                sendOutOfBand(msg);
                if(false == _statisticValues.isInitialized())
                {
                    msg = getOutOfBandMsg();
                    if((null != msg) && (CMD_READ_RANGE == msg.Command) && (ID_STATISTICS_MEASUREMENT == msg.Id))
                    {
                        _statisticValues.DataUpdate(msg.Payload);
                        msg = getReadDataMessage(_statisticValues);
                        sendOutOfBand(msg);
                    }
                    else
                        throw new Exception("UpdateStatisticValues msg unexpected");
                }
            }
            else
                throw new Exception("UpdateStatisticValues msg null");
        }

        // return internal map without updates
        public List<MeasuredValue> GetStatisticValues(int timeout = -1)
        {     
            // The default of -1 waits without limit. Throws unless the reply is a statistics
            // READ_RANGE, and otherwise returns the updated list.
            Message msg = getOutOfBandMsg(timeout);

            if ((null != msg) && (CMD_READ_RANGE == msg.Command) && (ID_STATISTICS_MEASUREMENT == msg.Id))
                _statisticValues.DataUpdate(msg.Payload);
            else
                throw new Exception("GetStatisticValues faild");

            return _statisticValues.getMeasuredValuesList();
        }

        public void Switch2Modulyzer()
        {
            byte[] data = new byte[] { 0xAA, 0x55, 0x00, 0x00 };
            // command immediately sends positive acknowledge
            sendMessage(CMD_SWITCH_TO_MODULYZER_PROT, ID_NOTHING, 0, 0, data);
        }

        /// <summary>
        /// Requests the internal measurements out of band. Wait4HardwareStateUpdate must follow to
        /// take and apply the reply before the bit getters see new values.
        /// </summary>
        public void QueryHardwareState()
        {
            updateInternalMeasurements();
        }

        public bool Wait4HardwareStateUpdate(int timeout = -1)
        {
            return wait4InternalMeasurements(timeout);
        }

        // Force Hardware Reset
        public void ForceHardwareReset()
        {
            // Sends a fixed 4-byte pattern with CAL_FORCE_RESET through CMD_INT.
            byte[] data = new byte[4];
            data[0] = 0x00; // @0x00000000 copy range valid code to first 4 bytes of buffer
            data[1] = 0x00;
            data[2] = 0x55;
            data[3] = 0xAA;
            sendCmdSetInt(CAL_FORCE_RESET, data);
        }

        // Force Hardware Factory Settings
        public void ForceFactorySettings()
        {
            byte[] data = new byte[4];
            data[0] = 0x00; // @0x00000000 copy range valid code to first 4 bytes of buffer
            data[1] = 0x00;
            data[2] = 0x55;
            data[3] = 0xAA;
            sendCmdSetInt(CAL_FORCE_FACTORY_SETTINGS, data);
        }

        //_internalMeasuredValues
        private void updateInternalMeasurements()
        {
            // Builds the read from the structure's current range.
            Message msg = getReadDataMessage(_internalMeasuredValues);

            if (null == msg)
                throw new ArgumentNullException("updateInternalMeasurements: NULL message");

            sendOutOfBand(msg);
        }

        // wait for updateInternalMeasurements response
        // if timout == -1 wait until result come
        // or a timeout value in msec for delay
        private bool wait4InternalMeasurements(int timeout = -1)
        {
            // Applies only a READ_RANGE of ID_INTERNAL_MEASUREMENTS. Any other reply, or none,
            // leaves the values unchanged and returns false.
            bool ret = false;

            Message msg = getOutOfBandMsg(timeout);
            if ((null != msg) && (CMD_READ_RANGE == msg.Command) && (ID_INTERNAL_MEASUREMENTS == msg.Id))
            {
                _internalMeasuredValues.DataUpdate(msg.Payload);
                ret = true;
            }

            return ret;
        }

        private bool wait4StaticValues(int timeout = -1)
        {
            // Applies only a READ_RANGE of ID_STATIC_VALUES, the reply to a static values read
            // sent out of band.
            bool ret = false;

            Message msg = getOutOfBandMsg(timeout);
            if ((null != msg) && (CMD_READ_RANGE == msg.Command) && (ID_STATIC_VALUES == msg.Id))
            {
                _staticValues.DataUpdate(msg.Payload);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Tests a mask against status_intern from the last internal measurements, whether they
        /// came from background polling or from Wait4HardwareStateUpdate. No request is sent.
        /// </summary>
        private bool bitcheckStatusIntern(ushort flag)
        {
            bool result = false;
            MeasuredValue mValue = _internalMeasuredValues.getMeasuredValueByName("status_intern");

            if (bitTest(flag, mValue.getAsUInt16()))
            {
                result = true;
            }

            return result;
        }
    }
}
