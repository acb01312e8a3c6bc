/*
 * Turns string commands into calls on a device object held in the Belatron property and returns
 * the result boxed as object, or null for setters, stubs and unknown commands. Most cases read a
 * numbered personality element or write it through SetPersonalityWrapper, which writes, checks the
 * result and only logs the outcome. Each SendCommand call resets the shared ManualResetEvent and
 * attaches a temporary state-change handler for its own duration. The Get*Entries and
 * GetChargingCharacteristics commands wait on that event while the device is in DOWNLOAD, after a
 * matching Update* command started the transfer in an earlier call. While the device reports an
 * error state, every command is redirected to a case that throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telveren.TMS.Core.Message;
using System.Diagnostics;

namespace Telveren.TMS.Core.Belatron
{
    /// <summary>
    /// Implements IProtocol on top of MessageStack. Every property here reads from or writes to the
    /// device on each access, except StaticValues, which is cached.
    /// </summary>
    public class BelatronUSBProtocol : MessageStack, IProtocol
    {
        #region Property

        /// <summary>
        /// Set by the constructor and used by every member, so it must not be null before any
        /// command or property is used.
        /// </summary>
        public Telveren.Belatron Belatron { get; set; }
        /// <summary>
        /// Read from Belatron on each access and never cached. SetPersonalityWrapper looks up an
        /// element here by index to get the name it logs.
        /// </summary>
        public Personality Personality
        {
            get
            {
                return Belatron.Personality;
            }
        }
        /// <summary>
        /// Null means the static values have not been read yet or were cleared to force a fresh
        /// read.
        /// </summary>
        List<MeasuredValue> _staticValues = null;

        /// <summary>
        /// Loaded from the device on the first read and then kept until something sets it to null
        /// or replaces it. GetSerialNumber clears the field first so it sees a value written since
        /// the last load.
        /// </summary>
        public List<MeasuredValue> StaticValues
        {
            get
            {
                if (_staticValues == null)
                {
                    _staticValues = Belatron.getStaticValues();
                }
                return _staticValues;
            }
            set
            {
                _staticValues = value;
            }
        }

        #endregion


        #region Data
        /// <summary>
        /// Milliseconds the Get*Entries commands wait for the download to finish; 20480 ms is about
        /// 20.5 seconds.
        /// </summary>
        public int Timeout { get; set; } = 20480;
        /// <summary>
        /// Starts unsignaled and is reset at the start of every SendCommand. Being manual-reset,
        /// once set it stays set until the next reset, so later waits in the same call return at
        /// once.
        /// </summary>
        ManualResetEvent mre = new ManualResetEvent(false);

        #endregion

        #region Public methods

        /// <summary>
        /// Selects the channel for the offset and gain commands; it stays 0 until a SetChannel
        /// command changes it.
        /// </summary>
        public ushort Channel { get; set; } = 0;
        public BelatronUSBProtocol(Telveren.Belatron belatron)
        {
            this.Belatron = belatron;
        }

        /// <summary>
        /// Each case casts parameters[0] to one exact type, and unboxing must match the boxed type,
        /// so passing a boxed int where ushort or short is expected throws InvalidCastException. A
        /// setter called without parameters throws IndexOutOfRangeException. The result is null for
        /// setters, for unknown commands and for the empty stub cases.
        /// </summary>
        public object SendCommand(ISocket socket, string cmd, params object[] parameters)
        {
            // Keeps the requested command name only when the call is diverted to ERROR, so the
            // debug line can show what was asked.
            string errorCMD = "";
            // Cleared before the handler is attached so a signal left over from an earlier call
            // cannot release this call's wait.
            mre.Reset();
            // Any state change other than a service request counts as the end of a pending
            // transfer and releases the wait.
            Action<object, Telveren.Belatron.DeviceStateChangedArgs> onDeviceStateChanged = (o, e) =>
            {
                if (e.state != Telveren.Belatron.DeviceStates.DeviceStateServiceRequest)
                {
                    mre.Set();
                }
            };

            // Attached before the switch so state changes raised while the command runs are seen.
            // Two wrappers of the same Action instance compare equal, so the removal at the end
            // detaches exactly this one.
            Belatron.DeviceStateChanged += new Telveren.Belatron.DeviceStateChangedEventHandler(onDeviceStateChanged);

            // In the error state every command, setters included, lands in the ERROR case and
            // throws; the original name survives only in errorCMD.
            if (Belatron.DeviceState == Telveren.Belatron.DeviceStates.DeviceStateError)
            {
                errorCMD = cmd;
                cmd = "ERROR";
            }

            object ret = null;

            switch (cmd)
            {

                #region Belatron

                // These counter commands reach no device. The getters return fixed zeros, boxed as
                // int for the charge counts and as double for the ampere hours, so callers must
                // unbox them as those types.
                case "FetchData":
                    break;
                case "GetUpTime":
                    break;
                case "GetFullChargeCount":
                    ret = 0;
                    break;
                case "SetFullChargeCount":
                    break;
                case "GetIntermediateChargeCount":
                    ret = 0;
                    break;
                case "SetIntermediateChargeCount":
                    break;
                case "GetAddedAmpereHours":
                    ret = 0.0;
                    break;
                case "SetAddedAmpereHours":
                    break;
                case "GetRemovedAmpereHours":
                    ret = 0.0;
                    break;
                case "SetRemovedAmpereHours":
                    break;

                // Voltage and current are written as a pair through SetChargerCharacteristics; see
                // the NominalVoltage and NominalCurrent properties.
                case "GetNominalVoltage":
                    ret = NominalVoltage;
                    break;
                case "SetNominalVoltage":
                    NominalVoltage = (ushort)parameters[0];
                    break;
                case "GetNominalCurrent":
                    ret = NominalCurrent;
                    break;
                case "SetNominalCurrent":
                    NominalCurrent = (ushort)parameters[0];
                    break;
                // Takes the capacity from the default charging session, personality element 20,
                // read fresh from the device.
                case "GetNominalCapacity":
                    ret = ChargingSessionDefault.Capacity;
                    break;
                case "GetDeviceName":
                    ret = DeviceName;
                    break;
                case "SetDeviceName":
                    DeviceName = (string)parameters[0];
                    break;

                // The query must run before GetOffsetValue so the out value reflects the current
                // Channel; ret receives the out value whatever GetOffsetValue returns.
                case "GetOffsetValue":
                    this.Belatron.QueryOffsetValue(Channel);
                    short offset;
                    this.Belatron.GetOffsetValue(out offset);
                    ret = offset;
                    break;
                // GetCommandResult is read after the write, but its value does not reach ret, so
                // the command returns null either way.
                case "SetOffsetValue":
                    this.Belatron.SetOffsetValue(Channel, (short)parameters[0]);
                    Belatron.GetCommandResult();
                    break;
                case "GetGainValue":
                    this.Belatron.QueryGainValue(Channel);
                    short gain;
                    this.Belatron.GetGainValue(out gain);
                    ret = gain;
                    break;
                case "SetGainValue":
                    this.Belatron.SetGainValue(Channel, (short)parameters[0]);
                    Belatron.GetCommandResult();
                    break;
                // Converted from and to the device clock in seconds since the Unix epoch; see
                // DeviceTime.
                case "GetDeviceTime":
                    ret = DeviceTime;
                    break;
                case "SetDeviceTime":
                    DeviceTime = (DateTime)parameters[0];
                    break;

                // Reads from the device on every call and leaves the StaticValues cache untouched.
                case "GetStaticValues":
                    ret = Belatron.getStaticValues();
                    break;
                case "GetLatestMeasuredValues":
                    ret = LatestMeasuredValues;
                    break;
                case "GetInternalMeasuredValues":
                    ret = Belatron.getInternalMeasuredValues();
                    break;
                // Reads the outcome of a serial number write made earlier through SetSerialNumber.
                case "GetSerialNumberResult":
                    ret = Belatron.GetSetSerialNumberResult();
                    break;
                case "GetChannel":
                    ret = Channel;
                    break;
                // Affects only later GetOffsetValue and SetGainValue style commands, which pass
                // Channel to the device.
                case "SetChannel":
                    Channel = (ushort)parameters[0];
                    break;
                case "GetAquamaticState":
                    ret = AquamaticState;
                    break;
                case "SetAquamaticState":
                    AquamaticState = (bool)parameters[0];
                    break;
                case "GetEUWState":
                    ret = EUWState;
                    break;
                case "SetEUWState":
                    EUWState = (bool)parameters[0];
                    break;
                // The fan speed properties are int?, so the get returns a boxed int while the set
                // expects a boxed ushort. Setting one speed reads the other from the device and
                // writes both together.
                case "GetFanSpeedLlcRpm":
                    ret = FanSpeedLlcRpm;
                    break;
                case "SetFanSpeedLlcRpm":
                    FanSpeedLlcRpm = (ushort)parameters[0];
                    break;
                case "GetFanSpeedPfcRpm":
                    ret = FanSpeedPfcRpm;
                    break;
                case "SetFanSpeedPfcRpm":
                    FanSpeedPfcRpm = (ushort)parameters[0];
                    break;
                case "GetPilotContact":
                    ret = PilotContact;
                    break;
                // Both uploads take the file content as a byte array in parameters[0]; only the
                // firmware upload passes true as the third argument.
                case "UpdateFirmware":
                    this.Belatron.StartFileUpload(Telveren.Belatron.FileType.FileTypeFirmware, (byte[])parameters[0], true);
                    break;
                case "UploadChargingCharacteristics":
                    this.Belatron.StartFileUpload(Telveren.Belatron.FileType.FileTypeCharacteristics, (byte[])parameters[0]);
                    break;
                #endregion

                #region daten aus StaticValues
                // Looks up the entry by its exact Name. FirstOrDefault yields null when no entry
                // matches, and reading .Value then throws NullReferenceException.
                case "GetSoftwareVersionPrimFW":
                    ret = StaticValues.Where(v => v.Name == "Primary(FW)").FirstOrDefault().Value;
                    break;
                case "GetSoftwareVersionSecondaryFW":
                    ret = StaticValues.Where(v => v.Name == "Secondary(FW)").FirstOrDefault().Value;
                    break;
                case "GetSerialNumber":
                    // Clearing the cache makes the following lookup reload the static values, so a
                    // serial number written since the last load is returned.
                    _staticValues = null;
                    ret = StaticValues.Where(v => v.Name == "Serial Number").FirstOrDefault().Value.ToString();
                    break;
                // The write result is read once after the write; it is not returned, so the
                // command yields null.
                case "SetSerialNumber":
                    Belatron.SetSerialNumber((string) parameters[0]);
                    Belatron.GetSetSerialNumberResult();
                    break;
                // The value returned is PartNumber from GetHardwareConfiguration. The StaticValues
                // lookup before it still runs, so a missing "Hardware Number" entry throws before
                // the hardware configuration is read.
                case "GetHardwareNumber":
                    ret = StaticValues.Where(v => v.Name == "Hardware Number").FirstOrDefault().Value.ToString();
                    ret = Belatron.GetHardwareConfiguration().PartNumber;
                    break;
                // Personality element 1 is read as Int16; the matching setter must therefore
                // receive a boxed short.
                case "GetDisplayBrightness":
                    ret = Belatron.GetPersonalityElementInt16(1);
                    break;
                #endregion

                #region personality
                // SetPersonalityWrapper writes, reads back the result and only logs it, so a
                // rejected write is not reported to the caller.
                case "SetDisplayBrightness":
                    SetPersonalityWrapper(1, (short) parameters[0]);
                    break;
                case "GetDisplaySleepmode":
                    ret = Belatron.GetPersonalityElementInt16(2);
                    break;
                case "SetDisplaySleepmode":
                    SetPersonalityWrapper(2, (short) parameters[0]);
                    break;
                case "GetDisplayTemperatureUnit":
                    ret = Belatron.GetPersonalityElementInt16(3);
                    break;
                case "SetDisplayTemperatureUnit":
                    SetPersonalityWrapper(3, (short)parameters[0]);
                    break;
                // Element 4 is read as UInt16, unlike elements 1 to 3, so SetDisplayLanguage needs
                // a boxed ushort.
                case "GetDisplayLanguage":
                    ret = Belatron.GetPersonalityElementUInt16(4);
                    break;
                case "SetDisplayLanguage":
                    SetPersonalityWrapper(4, (ushort) parameters[0]);
                    break;
                case "GetDisplayLanguages":
                    ret = Belatron.GetAvailableLanguages();
                    break;
                case "GetChargingStartDelay":
                    ret = Belatron.GetPersonalityElementInt16(11);
                    break;
                case "SetChargingStartDelay":
                    SetPersonalityWrapper(11, (short) parameters[0]);
                    break;
                // Flags stored as UInt16 map 0 to false and any other value to true; the setter
                // writes 1 for true and 0 for false.
                case "GetChargingStartOnOpenPilotContact":
                    ret = Belatron.GetPersonalityElementUInt16(12) == 0 ? false : true;
                    break;
                case "SetChargingStartOnOpenPilotContact":
                    SetPersonalityWrapper(12, ((bool)parameters[0]) == false ? (ushort)0 : (ushort)1);
                    break;
                case "GetBatteryTemperatureMonitoring":
                    ret = Belatron.GetPersonalityElementUInt16(16) == 0 ? false : true;
                    break;
                case "SetBatteryTemperatureMonitoring":
                    SetPersonalityWrapper(16, ((bool)parameters[0]) == false ? (ushort)0 : (ushort)1);
                    break;
                // The device value is in hundredths: 2550 becomes 25.5f. The setter multiplies by
                // 100 and truncates toward zero when casting to short, so 25.5f is written as
                // 2550; parameters[0] must be a boxed float.
                case "GetBatteryCutInTemperature":
                    ret = ((float) Belatron.GetPersonalityElementInt16(17) / 100);// is in 1/100 per sospecified
                    break;
                case "SetBatteryCutInTemperature":
                    SetPersonalityWrapper(17, (short)((float) (parameters[0]) * 100));
                    break;
                case "GetBatteryCutOutTemperature":
                    ret = ((float) Belatron.GetPersonalityElementInt16(18) / 100);
                    break;
                case "SetBatteryCutOutTemperature":
                    SetPersonalityWrapper(18, (short) ((float)(parameters[0]) * 100));
                    break;
                // Full detection uses element 15 for the threshold and 14 for the on-start
                // setting; indices are not in command order.
                case "GetFullDetectionThreshold":
                    ret = Belatron.GetPersonalityElementUInt16(15);
                    break;
                case "SetFullDetectionThreshold":
                    SetPersonalityWrapper(15, (ushort)parameters[0]);
                    break;
                case "GetFullDetectionOnChargingStart":
                    ret = Belatron.GetPersonalityElementUInt16(14);
                    break;
                case "SetFullDetectionOnChargingStart":
                    SetPersonalityWrapper(14, (ushort)parameters[0]);
                    break;
                case "GetLadestartTiefentladungSchwellwert":
                    ret = Belatron.GetPersonalityElementUInt16(19);
                    break;
                case "SetLadestartTiefentladungSchwellwert":
                    SetPersonalityWrapper(19, (ushort)parameters[0]);
                    break;
                // The four charging sessions sit in personality elements 20 to 23; see the
                // ChargingSession properties.
                case "GetChargingSessionDefault":
                    ret = ChargingSessionDefault;
                    break;
                case "SetChargingSessionDefault":
                    ChargingSessionDefault = (ChargingSession)parameters[0];
                    break;
                case "GetChargingSessionHWCoded1":
                    ret = ChargingSessionHWCoded1;
                    break;
                case "SetChargingSessionHWCoded1":
                    ChargingSessionHWCoded1 = (ChargingSession)parameters[0];
                    break;
                case "GetChargingSessionHWCoded2":
                    ret = ChargingSessionHWCoded2;
                    break;
                case "SetChargingSessionHWCoded2":
                    ChargingSessionHWCoded2 = (ChargingSession)parameters[0];
                    break;
                case "GetChargingSessionHWCoded3":
                    ret = ChargingSessionHWCoded3;
                    break;
                case "SetChargingSessionHWCoded3":
                    ChargingSessionHWCoded3 = (ChargingSession)parameters[0];
                    break;
                // Elements 24 and 25 are passed through as raw Int16 values, without the
                // hundredths scaling used for elements 17 and 18.
                case "GetBatteryI50CutinTemperature":
                    ret = Belatron.GetPersonalityElementInt16(24);
                    break;
                case "SetBatteryI50CutinTemperature":
                    SetPersonalityWrapper(24, (short)parameters[0]);
                    break;
                case "GetBatteryI50CutoutTemperature":
                    ret = Belatron.GetPersonalityElementInt16(25);
                    break;
                case "SetBatteryI50CutoutTemperature":
                    SetPersonalityWrapper(25, (short)parameters[0]);
                    break;
                case "GetDisplayViewSuppressMask":
                    ret = Belatron.GetPersonalityElementUInt16(26);
                    break;
                case "SetDisplayViewSuppressMask":
                    SetPersonalityWrapper(26, (ushort)parameters[0]);
                    break;
                case "GetRelais1Mode":
                    ret = Belatron.GetPersonalityElementUInt16(27);
                    break;
                case "SetRelais1Mode":
                    SetPersonalityWrapper(27, (ushort)parameters[0]);
                    break;
                case "GetRelais1Delay":
                    ret = Belatron.GetPersonalityElementUInt16(28);
                    break;
                case "SetRelais1Delay":
                    SetPersonalityWrapper(28, (ushort)parameters[0]);
                    break;
                case "GetRelais2Mode":
                    ret = Belatron.GetPersonalityElementUInt16(29);
                    break;
                case "SetRelais2Mode":
                    SetPersonalityWrapper(29, (ushort)parameters[0]);
                    break;
                // Remote start mode is element 31, while the relay 2 delay below uses element 30.
                case "GetRemoteChargingStartMode":
                    ret = Belatron.GetPersonalityElementUInt16(31);
                    break;
                case "SetRemoteChargingStartMode":
                    SetPersonalityWrapper(31, (ushort)parameters[0]);
                    break;
                case "GetRelais2Delay":
                    ret = Belatron.GetPersonalityElementUInt16(30);
                    break;
                case "SetRelais2Delay":
                    SetPersonalityWrapper(30, (ushort)parameters[0]);
                    break;
                case "GetOutputVoltageMode":
                    ret = Belatron.GetPersonalityElementInt16(9);
                    break;
                case "SetOutputVoltageMode":
                    SetPersonalityWrapper(9, (short)parameters[0]);
                    break;

                // Any exception from the display check is swallowed, so a failed query reports
                // false instead of throwing.
                case "GetDisplayConnected":
                    ret = false;
                    try
                    {
                        ret = Belatron.IsDisplayConnected();
                    }
                    catch (Exception) { }
                    break;

                case "GetCableCrossSection":
                    ret = CableCrossSection;
                    break;
                case "SetCableCrossSection":
                    CableCrossSection = (ushort)parameters[0];
                    break;
                case "GetCableLenght":
                    ret = CableLenght;
                    break;
                case "SetCableLenght":
                    CableLenght = (ushort)parameters[0];
                    break;
                // Master adjustment reaches no device: the getter always returns false and the
                // setter does nothing.
                case "GetIsMasterAdjusted":
                    ret = false;
                    break;
                case "SetIsMasterAdjusted":
                    break;
                // Persists the offset and gain values written through SetOffsetValue and
                // SetGainValue.
                case "SaveCalibrationValues":
                    this.Belatron.SaveCalibrationData();
                    break;
                // Element 10 is read as Int16 and treated as true when non-zero; the setter writes
                // short 1 or 0.
                case "GetLightActiveAfterDisconnect":
                    ret = Belatron.GetPersonalityElementInt16(10) != 0 ? true : false;
                    break;
                case "SetLightActiveAfterDisconnect":
                    SetPersonalityWrapper(10, (bool)parameters[0] ? (short)1 : (short)0);
                    break;
                // StartStop and OnlyStop share element 13 with opposite meanings: writing
                // StartStop true stores 1, after which OnlyStop reads false; writing OnlyStop true
                // stores 0, after which StartStop reads false.
                case "GetButtonModeStartStop":
                    ret = Belatron.GetPersonalityElementUInt16(13) != 0 ? true : false;
                    break;
                case "SetButtonModeStartStop":
                    SetPersonalityWrapper(13, ((bool)parameters[0]) == false ? (ushort)0 : (ushort)1);
                    break;
                // setzt zusätzlich GetButtonModeOnlyStop auf das Gegenteil
                case "GetButtonModeOnlyStop":
                    ret = Belatron.GetPersonalityElementUInt16(13) == 0 ? true : false;
                    break;
                case "SetButtonModeOnlyStop":
                    SetPersonalityWrapper(13, ((bool)parameters[0]) == false ? (ushort)1 : (ushort)0);
                    break;
                #endregion

                #region 2.0 protocol
                // Waits for the state change raised by "UpdateLanguageEntries" while its download
                // runs (one that ended before this command attached its handler is not waited for).
                // A wait that runs out after Timeout milliseconds (20480 by default) throws instead
                // of returning stale data.
                case "GetLanguageEntries":
                    if (Belatron.DeviceState == Telveren.Belatron.DeviceStates.DOWNLOAD && mre.WaitOne(Timeout) == false)
                        throw new Exception("Bei der Kommunikation ist ein Problem aufgetreten, bitte starten Sie den Belatron neu");

                    ret = Belatron.GetAvailableLanguages();
                    break;
                case "GetCalibrationChannels":
                    ret = CalibrationChannels.GetCalibrationChannels().ToList();
                    break;
                // Returns null as soon as the download has started; the texts are fetched by a
                // later GetLanguageEntries call.
                case "UpdateLanguageEntries":
                    Belatron.StartUpdataDataEntries(Telveren.Belatron.DataType.DataTypeDisplayLangTexts); // asynchron, rückmeldung im onDeviceStateChanged(event)
                    break;
                // Waits like GetLanguageEntries, then reads only if the device is not in the error
                // state, returning null otherwise. It also detaches the progress logger attached
                // by UpdateDataEntriesChargingCharacteristics.
                case "GetChargingCharacteristics":
                    if (Belatron.DeviceState == Telveren.Belatron.DeviceStates.DOWNLOAD && mre.WaitOne(Timeout) == false)
                        throw new Exception("Bei der Kommunikation ist ein Problem aufgetreten, bitte starten Sie den Belatron neu");

                    if (Belatron.DeviceState != Telveren.Belatron.DeviceStates.DeviceStateError)
                    {
                        Belatron.FileUploadProgress -= Belatron_FileUploadProgress;
                        ret = Belatron.GetChargingCharacteristics();
                    }
                    break;
                // Each call adds another copy of the progress logger, and each matching Get
                // command removes one, so repeated updates without reads log each progress event
                // several times.
                case "UpdateDataEntriesChargingCharacteristics":
                    Belatron.FileUploadProgress += Belatron_FileUploadProgress;
                    Belatron.StartUpdataDataEntries(Telveren.Belatron.DataType.DataTypeChargingCharacteristics); // asynchron, rückmeldung im onDeviceStateChanged(event)
                    break;
                case "UpdateDataEntriesEndOfCharge":
                    Belatron.FileUploadProgress += Belatron_FileUploadProgress;
                    Belatron.StartUpdataDataEntries(Telveren.Belatron.DataType.DataTypeEndOfChargingReport); // asynchron, rückmeldung im onDeviceStateChanged(event)
                    break;
                // Waits for a running download like GetLanguageEntries, detaches one copy of the
                // progress logger, then returns the end-of-charge entries.
                case "GetEndOfChargeEntries":
                    if (Belatron.DeviceState == Telveren.Belatron.DeviceStates.DOWNLOAD && mre.WaitOne(Timeout) == false)
                        throw new Exception("Bei der Kommunikation ist ein Problem aufgetreten, bitte starten Sie den Belatron neu");

                    Belatron.FileUploadProgress -= Belatron_FileUploadProgress;
                    ret = Belatron.GetEndOfChargeEntries();
                    break;
                // Unlike the other two data downloads, the event log download attaches no progress
                // logger.
                case "UpdateDataEntriesEvents":
                    Belatron.StartUpdataDataEntries(Telveren.Belatron.DataType.DataTypeEventLog); // asynchron, rückmeldung im onDeviceStateChanged(event)
                    break;
                case "GetEventsEntries":
                    if (Belatron.DeviceState == Telveren.Belatron.DeviceStates.DOWNLOAD && mre.WaitOne(Timeout) == false)
                        throw new Exception("Bei der Kommunikation ist ein Problem aufgetreten, bitte starten Sie den Belatron neu");

                    ret = Belatron.GetEventLogEntries();
                    break;
                // This update finishes before returning, so GetStatisticValues can follow in the
                // next call without any wait.
                case "UpdateStatisticValues":
                    Belatron.UpdateStatisticValues();// sync
                    break;
                case "GetStatisticValues":
                    ret = Belatron.GetStatisticValues();
                    break;
                // Persists the personality elements written so far; the value of GetCommandResult
                // is returned to the caller.
                case "SavePersonalities":
                    Belatron.SavePersonalityData();
                    ret = Belatron.GetCommandResult();
                    break;

                #region stress test
                // Both stress tests run 10 rounds and return null; only debug output shows their
                // outcome.
                case "RunStressTestSerialNumber":
                    StressTestSerialNumber(10);
                    break;
                case "RunStressTestComTask":
                    StressTestComTask(10);
                    break;
                #endregion

                case "StartBelatron":
                    Belatron.Start();
                    break;
                case "StopBelatron":
                    Belatron.Stop();
                    break;
                // The index lookup expects a boxed int in parameters[0], the name lookup a string.
                case "GetPersonalityValueByName":
                    ret = Personality.GetPersonalityValueByName((string)parameters[0]);
                    break;
                case "GetPersonalityValueByIndex":
                    ret = Personality.GetPersonalityValueByIndex((int)parameters[0]);
                    break;
                case "GetPersonalityValueInformations":
                    ret = Personality.GetPersonalityValueList();
                    break;

                // The caller supplies its own progress handler; removing it needs the same
                // delegate instance or an equal one.
                case "AddUploadEventHandler":
                    Belatron.FileUploadProgress += (Telveren.Belatron.FileUploadProgressEventHandler) parameters[0];
                    break;
                case "RemoveUploadEventHandler":
                    Belatron.FileUploadProgress -= (Telveren.Belatron.FileUploadProgressEventHandler) parameters[0];
                    break;
                // Reached through the redirect above, or when a caller sends "ERROR" directly, in
                // which case errorCMD stays empty. The device state is written into both the debug
                // line and the exception text.
                case "ERROR":
                    System.Diagnostics.Debug.WriteLine("Belatron Status: " + Belatron.DeviceState + " Error bei: " + errorCMD);
                    throw new Exception("Belatron Status " + Belatron.DeviceState + " bitte prüfen Sie ihre Firmware und starten den Belatron neu.");

                // Unknown commands are only logged and return null, so a misspelled command name
                // fails silently.
                default:
                    System.Diagnostics.Debug.WriteLine("Belatron Debug: Command " + cmd + " not found");
                    break;
                    #endregion
            }

            // Detaches the handler added at the start so it does not keep signalling mre after
            // this call.
            Belatron.DeviceStateChanged -= new Telveren.Belatron.DeviceStateChangedEventHandler(onDeviceStateChanged);

            return ret;
        }
        #endregion

        #region Workaround

        List<MeasuredValue> _latestMeasuredValues;

        /// <summary>
        /// Starts at DateTime.MinValue so the first read is always due for a refresh.
        /// </summary>
        private DateTime TimeStampLastMeasuredValues { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Each get calls getLatestMeasuredValues at least once: once more inside the 500 ms check
        /// when it is due, then again before returning, and the timestamp only records when the
        /// check last ran.
        /// </summary>
        public List<MeasuredValue> LatestMeasuredValues
        {
            get
            {
                if ((DateTime.Now - TimeStampLastMeasuredValues).TotalMilliseconds >= 500)
                {
                    _latestMeasuredValues = Belatron.getLatestMeasuredValues();
                    TimeStampLastMeasuredValues = DateTime.Now;
                }
                _latestMeasuredValues = Belatron.getLatestMeasuredValues();
                return _latestMeasuredValues;
            }
        }

        /// <summary>
        /// Each get reads the session from the device; each set goes through SetPersonalityWrapper,
        /// so failures are only logged. Elements: 20 default, 21 to 23 hardware-coded.
        /// </summary>
        public virtual ChargingSession ChargingSessionDefault { get { return Belatron.GetPersonalityElementChargingSeession(20); } set { SetPersonalityWrapper(20, value); } }

        public virtual ChargingSession ChargingSessionHWCoded1 { get { return Belatron.GetPersonalityElementChargingSeession(21); } set { SetPersonalityWrapper(21, value); } }

        public virtual ChargingSession ChargingSessionHWCoded2 { get { return Belatron.GetPersonalityElementChargingSeession(22); } set { SetPersonalityWrapper(22, value); } }

        public virtual ChargingSession ChargingSessionHWCoded3 { get { return Belatron.GetPersonalityElementChargingSeession(23); } set { SetPersonalityWrapper(23, value); } }

        /// <summary>
        /// The device takes voltage and current together, so setting the voltage writes the value
        /// from Belatron.NominalCurrent alongside it, and the current setter does the reverse.
        /// </summary>
        public ushort NominalVoltage
        {
            get { return Belatron.NominalVoltage; }
            set { Belatron.SetChargerCharacteristics(value, NominalCurrent); }
        }

        public ushort NominalCurrent
        {
            get { return Belatron.NominalCurrent; }
            set { Belatron.SetChargerCharacteristics(NominalVoltage, value); }
        }

        /// <summary>
        /// Cable length is personality element 6 and cross section element 7, both UInt16, so their
        /// setters must be passed ushort.
        /// </summary>
        public ushort CableLenght
        {
            get { return Belatron.GetPersonalityElementUInt16(6); }// zu etwaigen rueckmeldungen bei falschen lesebefehlen kann keine aussage getroffen werden
            set { SetPersonalityWrapper(6, value); }
        }

        public ushort CableCrossSection
        {
            get { return Belatron.GetPersonalityElementUInt16(7); }
            set { SetPersonalityWrapper(7, value); }
        }

        /// <summary>
        /// Aquamatic and EUW states are read and written directly through dedicated device calls
        /// rather than through personality elements.
        /// </summary>
        public bool AquamaticState
        {
            get { return Belatron.GetAquamaticState(); }
            set { Belatron.SetAquamaticState(value); }
        }

        public bool EUWState
        {
            get { return Belatron.GetEUWState(); }
            set { Belatron.SetEUWState(value); }
        }

        public bool PilotContact
        {
            get { return Belatron.GetPilotContactState(); }
        }

        /// <summary>
        /// Element 8 holds the name as a string; writes go through SetPersonalityWrapper, so a
        /// failed write is only logged.
        /// </summary>
        public string DeviceName
        {
            get { return Belatron.GetPersonalityElementString(8); }
            set { SetPersonalityWrapper(8, value); }
        }

        /// <summary>
        /// The device clock counts seconds since the Unix epoch in UTC: an RTC of 3600 gives one
        /// hour after the epoch. The setter subtracts without regard to DateTimeKind, so a local
        /// time is stored with its clock fields as they stand, and the uint cast drops fractional
        /// seconds.
        /// </summary>
        public DateTime DeviceTime
        {
            get { return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(RTC); }
            set { Belatron.SetRTC((uint)(value - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds); }
        }

        /// <summary>
        /// Queries the clock first, then reads it; if the read fails it returns 0, which DeviceTime
        /// turns into the epoch itself.
        /// </summary>
        public uint RTC
        {
            get
            {
                uint ret = 0;
                Belatron.QueryRTC();
                uint rtc;
                if (Belatron.GetRTC(out rtc))
                    ret = rtc;
                else
                    Debug.WriteLine("Failed to get RTC!");
                return ret;
            }
        }
        /// <summary>
        /// Writes one debug line per progress event with bytes done and total size.
        /// </summary>
        private void Belatron_FileUploadProgress(object sender, Telveren.Belatron.FileUploadProgressArgs e)
        {
            Debug.WriteLine("current byte: " + e.bytesDone + " size: " + e.bytesAll);
        }

        /// <summary>
        /// Queries the device and returns (voltage, current) as Item1 and Item2; the out values are
        /// returned whatever GetChargerCharacteristics reports.
        /// </summary>
        public Tuple<ushort, ushort> ChargerCharacteristics
        {
            get
            {
                bool ret = false;
                Belatron.QueryChargerCharacteristics();
                ushort voltage;
                ushort current;
                ret = Belatron.GetChargerCharacteristics(out voltage, out current);
                if (ret)
                {
                }
                return new Tuple<ushort, ushort>(voltage, current);
            }
        }

        /// <summary>
        /// o is dynamic, so the call to SetPersonalityElement is bound at run time using o's actual
        /// type; a short and a ushort with the same number can therefore bind differently. The
        /// element is looked up before the write only to name it in the log, and the result is
        /// logged, never returned or thrown.
        /// </summary>
        public void SetPersonalityWrapper(int index, dynamic o)
        {
            var pers = Personality.GetPersonalityValueByIndex(index);
            Belatron.SetPersonalityElement(index, o);
            if (Belatron.PersonalityElementSetResult(pers))
            {
                Debug.WriteLine("Personality: " + pers.Name + " set!");
            }
            else
            {
                Debug.WriteLine("Personality: " + pers.Name + " NOT set!");
            }

        }

        #endregion

        #region Test Methoden

        /// <summary>
        /// Each round queries the hardware state six times and, after each successful wait, logs
        /// one flag: display, button, pilot contact, Aquamatic, pressure switch and EUW. A failed
        /// wait just skips that line.
        /// </summary>
        public void StressTestComTask(int runs = 10)
        {
            for (int i = 0; i < runs; i++)
            {
                Belatron.QueryHardwareState();
                if (Belatron.Wait4HardwareStateUpdate())
                {
                    Debug.WriteLine("IsDisplayConnected: " + Belatron.IsDisplayConnected());
                }
                Belatron.QueryHardwareState();
                if (Belatron.Wait4HardwareStateUpdate())
                {

                    Debug.WriteLine("ButtonState: " + Belatron.GetButtonState());
                }
                Belatron.QueryHardwareState();
                if (Belatron.Wait4HardwareStateUpdate())
                {

                    Debug.WriteLine("PilotContactState: " + Belatron.GetPilotContactState());
                }
                Belatron.QueryHardwareState();
                if (Belatron.Wait4HardwareStateUpdate())
                {

                    Debug.WriteLine("AquamaticState: " + Belatron.GetAquamaticState());
                }
                Belatron.QueryHardwareState();
                if (Belatron.Wait4HardwareStateUpdate())
                {

                    Debug.WriteLine("PressureSwitchState: " + Belatron.GetPressureSwitchState());
                }
                Belatron.QueryHardwareState();
                if (Belatron.Wait4HardwareStateUpdate())
                {

                    Debug.WriteLine("EuwState: " + Belatron.GetEUWState());
                }
            }
        }

        /// <summary>
        /// Remembers the serial number from StaticValues, writes two serial numbers in turn for
        /// each round, and restores the remembered one in the finally block even if a write throws.
        /// Returns true only when every round completes without an exception.
        /// </summary>
        public bool StressTestSerialNumber(int runs = 10)
        {
            var oldSerialNumber = StaticValues.Where(v => v.Name == "Serial Number").FirstOrDefault().Value.ToString();
            bool ret = false;
            try
            {
                for (int i = 0; i < runs; i++)
                {
                    Belatron.SetSerialNumber("106123456789");
                    if (Belatron.GetSetSerialNumberResult())
                    {
                        Debug.WriteLine("serial number(\"106123456789\") set successfully!");
                    }
                    else
                    {
                        Debug.WriteLine("failed to set serial number(\"106123456789\")!");
                    }
                    Belatron.SetSerialNumber("500987654321");
                    if (Belatron.GetSetSerialNumberResult())
                    {
                        Debug.WriteLine("serial number(\"500987654321\") set successfully!");
                    }
                    else
                    {
                        Debug.WriteLine("failed to set serial number(\"500987654321\")!");
                    }
                }
                ret = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("failed to run stresstest\n" + ex.Message);
            }
            finally
            {
                Belatron.SetSerialNumber(oldSerialNumber);
                Belatron.GetSetSerialNumberResult();
            }

            return ret;
        }

        #region Methoden an USB-Protokoll anpasssen

        /// <summary>
        /// Both values come from GetBatteryCharacteristics, which always returns (0, 0).
        /// </summary>
        [Obsolete]
        public ushort _BatteryCellCount { get { return GetBatteryCharacteristics.Item1; } }
        [Obsolete]
        public ushort _NominalCapacity { get { return GetBatteryCharacteristics.Item2; } }

        [Obsolete]
        public Tuple<ushort, ushort> GetBatteryCharacteristics
        {
            get
            {
                return new Tuple<ushort, ushort>(0, 0);
            }
        }

        /// <summary>
        /// Item1 of FanSpeed is the PFC fan and Item2 the LLC fan. Setting one reads the other from
        /// the device and writes both; null is written as 0.
        /// </summary>
        [Obsolete]
        public int? FanSpeedPfcRpm
        {
            get { return System.Convert.ToInt32(FanSpeed.Item1); }
            set
            {
                FanSpeed = new Tuple<ushort, ushort>(System.Convert.ToUInt16(value ?? 0), System.Convert.ToUInt16(FanSpeedLlcRpm ?? 0));
            }
        }
        [Obsolete]
        public int? FanSpeedLlcRpm
        {
            get { return System.Convert.ToInt32(FanSpeed.Item2); }
            set
            {
                FanSpeed = new Tuple<ushort, ushort>(System.Convert.ToUInt16(FanSpeedPfcRpm ?? 0), System.Convert.ToUInt16(value ?? 0));
            }
        }


        /// <summary>
        /// The get queries the device before reading, and the out values are returned whatever
        /// GetFanSpeed reports; the set writes both speeds in one call.
        /// </summary>
        [Obsolete]
        public Tuple<ushort, ushort> FanSpeed
        {
            get
            {
                bool ret = false;
                Belatron.QueryFanSpeed();
                ushort pfcSpeed;
                ushort llcSpeed;
                ret = Belatron.GetFanSpeed(out pfcSpeed, out llcSpeed);
                if (ret)
                {

                }
                return new Tuple<ushort, ushort>(pfcSpeed, llcSpeed);
            }
            set
            {
                Belatron.SetFanSpeed(value.Item1, value.Item2);
            }
        }

        /// <summary>
        /// Same device calls as the GetOffsetValue and SetOffsetValue commands for the current
        /// Channel, but the setter does not read GetCommandResult afterwards.
        /// </summary>
        [Obsolete]
        public short Offset
        {
            get
            {
                bool ret = false;
                Belatron.QueryOffsetValue( Channel);
                short offset;
                ret = Belatron.GetOffsetValue(out offset);
                return offset;
            }
            set
            {
                Belatron.SetOffsetValue(Channel, value);
            }
        }
        /// <summary>
        /// Mirrors the gain commands for the current Channel; the setter, unlike SetGainValue, does
        /// not read GetCommandResult.
        /// </summary>
        [Obsolete]

        public short GainValue
        {
            get
            {
                bool ret = false;
                Belatron.QueryGainValue(Channel);
                short gain;
                ret = Belatron.GetGainValue(out gain);
                return gain;
            }
            set
            {
                Belatron.SetGainValue(Channel, value);
            }
        }
        #endregion
        #endregion
    }
}
