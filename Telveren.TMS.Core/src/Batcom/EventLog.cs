/*
 * Holds one battery event record as raw message fields and exposes them as scaled, translated and
 * display-ready values. The underscore-prefixed MsgPart properties keep the undecoded numbers, and
 * the public properties convert them, for example hundredths of a volt to volts, or seconds since
 * BatcomProtocol.ReferenceDate to a local DateTime. The category byte drives the rest: it decides
 * whether the idle-time field is a duration, which start or end label is shown, the category name
 * and the matching counterpart category. Sensor-state bits gate the formatted strings, which show
 * "---" when a sensor is off.
 */
using System;
using System.Collections.Generic;
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom
{
	public class EventLog : MessageObject
	{
		/// <summary>
		/// Raw fields in message order, with every multi-byte value little-endian.
		/// _ChargerIdentifier is the only variable-length field, and ChargerIdentifierLength or the
		/// int constructor sets its size.
		/// </summary>
		[MsgPart] public byte _CategoryId { get; set; }
		[MsgPart] public byte _StateOfSensors { get; set; }
		[MsgPart(IsLittleEndian = true)] public uint _Date { get; set; }
		[MsgPart(IsLittleEndian = true)] public ushort _Voltage { get; set; }
		[MsgPart(IsLittleEndian = true)] public short _Current { get; set; }
		[MsgPart] public sbyte _Temperature { get; set; }
		[MsgPart] public byte _SOC { get; set; }
		[MsgPart(IsLittleEndian = true)] public short _AmpereHours { get; set; }
		[MsgPart(IsLittleEndian = true)] public uint _IdleTime { get; set; }
		[MsgPart] public byte[] _ChargerIdentifier { get; set; }
		[MsgPart(IsLittleEndian = true)] public short _RecuperatedEnergy { get; set; }
		[MsgPart] public sbyte _MaxTemperature { get; set; }
		[MsgPart] public sbyte _MinTemperature { get; set; }
		[MsgPart(IsLittleEndian = true)] public ushort _ChargingVoltage { get; set; }
		[MsgPart(IsLittleEndian = true)] public ushort _MiddleVoltage { get; set; }
		[MsgPart(IsLittleEndian = true)] public short _ChargingCurrent { get; set; }

		[AdditionalInformation]
		public int ChargerIdentifierLength {
			get { return _ChargerIdentifier.Length; }
			set { _ChargerIdentifier = new byte[value]; }
		}

		public string IdleTimeDuration
		{
			get
			{
				// Hours are floored from TotalHours, so they can exceed 24: 90061 seconds gives 25
				// hours, 1 minute and 1 second, shown as "25:01:01". A power-up record has a zero
				// IdleTime and shows "00:00:00".
				return string.Format("{0:00}:{1:00}:{2:00}", Math.Floor(IdleTime.TotalHours), IdleTime.Minutes, IdleTime.Seconds);
			}
		}

		/// <summary>
		/// Builds count synthetic records with random readings and cycles through categories by
		/// index, so three categories and five logs give the categories at indexes 0, 1, 2, 0, 1.
		/// Dates start count days before now, and each step adds between 8 and 24 hours, so the
		/// records rise in time. If categories is empty and count is above zero, the modulo throws
		/// DivideByZeroException.
		/// </summary>
		private static List<EventLog> GenerateRandomLogs(int count, List<int> categories)
		{
			List<EventLog> logs = new List<EventLog>();
			Random rd = new Random();
			DateTime currentDate = DateTime.Now.Subtract(TimeSpan.FromDays(count));

			for (int i = 0; i < count; i++)
			{
				EventLog log = new EventLog();
				log._CategoryId = (byte)categories[i % categories.Count];
				log._StateOfSensors = (byte)rd.Next(0, 256);
				// Uses the same seconds-since-ReferenceDate encoding that DateUTC decodes.
				log._Date = (uint)currentDate.Subtract(BatcomProtocol.ReferenceDate).TotalSeconds;
				log._Voltage = (ushort)rd.Next(16, 128);
				log._Current = (short)rd.Next(-16, 17);
				log._Temperature = (sbyte)rd.Next(5, 55);
				log._SOC = (byte)rd.Next(0, 101);
				log._AmpereHours = (short)rd.Next(0, 1000);
				log._IdleTime = (uint)rd.Next(28800);
				log._ChargerIdentifier = new byte[0];
				log._RecuperatedEnergy = (short)rd.Next(0, 1000);
				log._MaxTemperature = (sbyte)rd.Next(5, 55);
				log._MinTemperature = (sbyte)rd.Next(5, 55);
				log._ChargingVoltage = (ushort)rd.Next(16, 128);
				log._MiddleVoltage = (ushort)rd.Next(16, 128);
				log._ChargingCurrent = (short)rd.Next(-16, 17);
				logs.Add(log);
				currentDate = currentDate.AddSeconds(rd.Next(28800, 86400));
			}

			return logs;
		}

		/// <summary>
		/// Starts with an empty charger identifier so that ChargerIdentifier and
		/// ChargerIdentifierLength work before any parse.
		/// </summary>
		public EventLog()
			: base()
		{
			_ChargerIdentifier = new byte[0];
		}

		/// <summary>
		/// Pre-sizes the charger identifier. KeyValueMsg.StructBaseMessage creates its items
		/// through Activator with its stored parameters, so a single int parameter reaches this
		/// constructor.
		/// </summary>
		public EventLog(int chargerIdentifierLength)
			: this()
		{
			_ChargerIdentifier = new byte[chargerIdentifierLength];
		}

		public string BatteryName { get; set; }
		public string FormattedIdleTime { get { return Devices.BatcomDevice.FormatToOperatingHours(IdleTime); } }
		public int Position { get; set; }

		/// <summary>
		/// An empty identifier returns null rather than an empty string; otherwise
		/// BatcomProtocol.GetASCIIString turns the bytes into text.
		/// </summary>
		public string ChargerIdentifier
		{
			get {
				if (_ChargerIdentifier.Length == 0)
					return null;

				return BatcomProtocol.GetASCIIString(_ChargerIdentifier);
			}
		}

		public int CategoryId 
		{ 
			get { return _CategoryId; }
		}

		public string CategoryName
		{
			get { return GetCategoryNameByID(_CategoryId); }
		}

        public DateTime DateUTC
		{
			// The raw value counts seconds from BatcomProtocol.ReferenceDate, so 3600 means one
			// hour after that reference; Date then converts this value with GetLocalFromUTC.
			get { return BatcomProtocol.ReferenceDate.AddSeconds(_Date); }
		}

        public DateTime Date
        {
            get { return BatcomProtocol.GetLocalFromUTC(DateUTC); }
        }

        public string DateStr
		{
			get { return Date.ToString(); }
		}

		public double Voltage
		{
			// Raw voltage is in hundredths of a volt, so 1234 becomes 12.34;
			// ChargingCircuitVoltage and MiddleVoltage use the same scale.
			get { return _Voltage / 100.0; }
		}

		public double Current
		{
			// Current, ampere-hours, recuperated energy, charging current and the three
			// temperatures are only widened to double, with no scaling.
			get { return _Current; }
		}

		public double AmpereHours
		{
			get { return _AmpereHours; }
		}

		public double RecuperatedEnergy
		{
			get { return _RecuperatedEnergy; }
		}

		public double ChargingCircuitCurrent
		{
			get { return _ChargingCurrent; }
		}

		public double Temperature
		{
			get { return _Temperature; }
		}

		public double MaxTemperature
		{
			get { return _MaxTemperature; }
		}

		public double MinTemperature
		{
			get { return _MinTemperature; }
		}

		public TimeSpan IdleTime
		{
			// A power-up record (category 0x01) does not treat the idle-time field as a duration
			// and returns zero here; DebugInfo exposes the raw value instead.
			get { return IsPowerUp ? TimeSpan.Zero : TimeSpan.FromSeconds(_IdleTime); }
		}

		public uint DebugInfo
		{
			// This is the reverse of IdleTime: it gives the raw _IdleTime only for power-up
			// records and 0 for every other category.
			get { return IsPowerUp ? _IdleTime : 0; }
		}

		public int SOC
		{
			get { return _SOC; }
		}

		public double ChargingCircuitVoltage
		{
			get { return _ChargingVoltage / 100.0; }
		}

		public double MiddleVoltage
		{
			get { return _MiddleVoltage / 100.0; }
		}

		public bool IsCurrentSensorEnabled
		{
			// Each sensor flag is the negation of BatcomProtocol.CheckBitfield for its SensorState
			// bit in _StateOfSensors, and the formatted properties below switch on these four
			// flags.
			get { return !BatcomProtocol.CheckBitfield(_StateOfSensors, (byte)BatcomProtocol.SensorState.WS_STATE); }
		}

		public bool IsTemperatureSensorEnabled
		{
			get { return !BatcomProtocol.CheckBitfield(_StateOfSensors, (byte)BatcomProtocol.SensorState.TEMP_STATE); }
		}

		public bool IsElectrolyteSensorEnabled
		{
			get { return !BatcomProtocol.CheckBitfield(_StateOfSensors, (byte)BatcomProtocol.SensorState.ES_STATE); }
		}

		public bool IsMiddleVoltageEnabled
		{
			get { return !BatcomProtocol.CheckBitfield(_StateOfSensors, (byte)BatcomProtocol.SensorState.MID_ENABLE); }
		}

		// Begin of formatted properties

		public string IsCurrentSensorEnabledFormatted
		{
			// "aktiv" and "inaktiv" are translation keys passed to Config.Translator, and the
			// translated result is what gets shown.
			get { return Config.Translator.Translate(IsCurrentSensorEnabled ? "aktiv" : "inaktiv"); }
		}

		public string IsTemperatureSensorEnabledFormatted
		{
			get { return Config.Translator.Translate(IsTemperatureSensorEnabled ? "aktiv" : "inaktiv"); }
		}

		public string IsElectrolyteSensorEnabledFormatted
		{
			get { return Config.Translator.Translate(IsElectrolyteSensorEnabled ? "aktiv" : "inaktiv"); }
		}

		public string IsMiddleVoltageEnabledFormatted
		{
			get { return Config.Translator.Translate(IsMiddleVoltageEnabled ? "aktiv" : "inaktiv"); }
		}

		/// <summary>
		/// These formatted properties are virtual and can be overridden. Voltage and SOC are always
		/// shown, while every other value falls back to "---" when its sensor flag is off.
		/// </summary>
		public virtual string VoltageFormatted
		{
			get { return Voltage.ToString(); }
		}

		public virtual string VoltageFormattedUnit
		{
			get { return Voltage + " V"; } 
		}

		public virtual string ElectricCurrentFormatted
		{
			// Current, ampere-hours, recuperated energy and charging current all depend on the
			// current-sensor flag.
			get { return IsCurrentSensorEnabled ? Current.ToString() : "---"; }
		}

		public virtual string ElectricCurrentFormattedUnit
		{
			get { return IsCurrentSensorEnabled ? Current + " A" : "---"; }
		}

		public virtual string AmpereHoursFormatted
		{
			get { return IsCurrentSensorEnabled ? AmpereHours.ToString() : "---"; }
		}

		public virtual string AmpereHoursFormattedUnit
		{
			get { return IsCurrentSensorEnabled ? AmpereHours + " A" : "---"; }
		}

		public virtual string RecuperatedEnergyFormatted
		{
			get { return IsCurrentSensorEnabled ? RecuperatedEnergy.ToString() : "---"; }
		}

		public virtual string RecuperatedEnergyFormattedUnit
		{
			get { return IsCurrentSensorEnabled ? RecuperatedEnergy + " A" : "---"; }
		}

		public virtual string ChargingCircuitCurrentFormatted
		{
			get { return IsCurrentSensorEnabled ? ChargingCircuitCurrent.ToString() : "---"; }
		}

		public virtual string ChargingCircuitCurrentFormattedUnit
		{
			get { return IsCurrentSensorEnabled ? ChargingCircuitCurrent + " A" : "---"; }
		}

		public virtual string TemperatureFormatted
		{
			// The current, maximum and minimum temperatures all depend on the temperature-sensor
			// flag.
			get { return IsTemperatureSensorEnabled ? Temperature.ToString() : "---"; }
		}

		public virtual string TemperatureFormattedUnit
		{
			get { return IsTemperatureSensorEnabled ? Temperature + " °C" : "---"; }
		}

		public virtual string MaxTemperatureFormatted
		{
			get { return IsTemperatureSensorEnabled ? MaxTemperature.ToString() : "---"; }
		}

		public virtual string MaxTemperatureFormattedUnit
		{
			get { return IsTemperatureSensorEnabled ? MaxTemperature + " °C" : "---"; }
		}

		public virtual string MinTemperatureFormatted
		{
			get { return IsTemperatureSensorEnabled ? MinTemperature.ToString() : "---"; }
		}

		public virtual string MinTemperatureFormattedUnit
		{
			get { return IsTemperatureSensorEnabled ? MinTemperature + " °C" : "---"; }
		}

		public virtual string SOCFormatted
		{
			get { return SOC + "%"; }
		}

		public virtual string MiddleVoltageFormatted
		{
			// Middle voltage depends on the MID_ENABLE flag, not on a sensor flag.
			get { return IsMiddleVoltageEnabled ? MiddleVoltage.ToString() : "---"; }
		}

		public virtual string MiddleVoltageFormattedUnit
		{
			get { return IsMiddleVoltageEnabled ? MiddleVoltage + " V" : "---"; }
		}
		// End of formatted properties

		public override string ToString()
		{
			// String displays of a record show its translated category name, including the start
			// or end prefix.
			return CategoryName;
		}

		public bool IsPowerUp
		{
			// Category 0x01 is the power-up event; it counts as a start event and is its own
			// counterpart in CounterCategoryId.
			get { return _CategoryId == 0x01; }
		}

		public bool IsRestart
		{
			// This uses the same test as IsPowerUp, so the two always give the same result.
			get { return _CategoryId == 0x01; }
		}

		public bool IsUnloading
		{
			// Each of these pairs a start code with its end code, for example 0x02 with 0x0C;
			// CounterCategoryId maps between them.
			get { return _CategoryId == 0x02 || _CategoryId == 0x0C; }
		}

		public bool IsLoading
		{
			get { return _CategoryId == 0x03 || _CategoryId == 0x0D; }
		}

		public bool IsElectrolyteLevel
		{
			get { return _CategoryId == 0x04 || _CategoryId == 0x05; }
		}

		public bool IsDischarge
		{
			get { return _CategoryId == 0x06 || _CategoryId == 0x07; }
		}

		public bool IsHighTemperature
		{
			// These two read CategoryId instead of _CategoryId, which holds the same byte widened
			// to int.
			get { return CategoryId == 0x08 || CategoryId == 0x09; }
		}

		public bool IsLowTemperature
		{
			get { return CategoryId == 0x0a || CategoryId == 0x0b; }
		}
		
		public string IsStartEventFormatted
		{
			get { return Config.Translator.Translate(IsStartEvent ? "Start" : "Ende"); }
		}

		/// <summary>
		/// Only the base text comes from id; the "Start" or "Ende" prefix always comes from this
		/// record's own _CategoryId through IsStartEventFormatted, even when id differs. Power up
		/// (0x01) gets no prefix. The error codes come in 0x2n/0x4n pairs that share one text, and
		/// any unlisted id yields the prefix plus the translated "Unknown category".
		/// </summary>
		public string GetCategoryNameByID(int id)
		{
			string retVal = "";
			switch (id)
			{
				case 0x01:
					retVal = Config.Translator.Translate("Power Up");
					break;
				case 0x02:
				case 0x0C:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Entladung");
					break;
				case 0x03:
				case 0x0D:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Ladung");
					break;
				case 0x04:
				case 0x05:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Elektrolytstand zu tief");
					break;
				case 0x06:
				case 0x07:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Tiefentladung");
					break;
				case 0x08:
				case 0x09:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Übertemperatur");
					break;
				case 0x0a:
				case 0x0b:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Untertemperatur");
					break;
				case 0x0e:
				case 0x0f:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Mittelspannung nicht OK");
					break;
				case 0x10:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Status Sensoren geändert");
					break;
				case 0x20:
				case 0x40:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Offset Fehler");
					break;
				case 0x21:
				case 0x41:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Fehler Kalibrierung ");
					break;
				case 0x22:
				case 0x42:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Fehler Bluetoothmodul ");
					break;
				case 0x23:
				case 0x43:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Temperaturfühlerbruch");
					break;
				case 0x24:
				case 0x44:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Kurzschluss Temperaturfühler");
					break;
				case 0x25:
				case 0x45:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("interner Fehler");
					break;
				case 0x26:
				case 0x46:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Fehler Stromsensor");
					break;
				case 0x27:
				case 0x47:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Fehler interner Speicher");
					break;
				case 0x28:
				case 0x48:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Fehler interne Kommunikation");
					break;
				case 0x29:
				case 0x49:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Fehler internes Clock-System");
					break;
				case 0x2a:
				case 0x4a:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Fehler interner Stack");
					break;
				default:
					retVal = IsStartEventFormatted + " " + Config.Translator.Translate("Unknown category");
					break;
			}

			return retVal;
		}

		public bool IsStartEvent
		{
			get 
			{
				// The start codes are 0x01 to 0x04, 0x06, 0x08, 0x0a, 0x0e, 0x10 and 0x20 to 0x2a.
				// Every other value counts as an end event, including 0x0C/0x0D, 0x40 to 0x4a and
				// unknown codes; for example, 0x23 is a start and 0x43 is its end.
				return _CategoryId == 0x01 ||
				_CategoryId == 0x02 ||
				_CategoryId == 0x03 ||
				_CategoryId == 0x04 ||
				_CategoryId == 0x06 ||
				_CategoryId == 0x08 ||
				_CategoryId == 0x0a ||
				_CategoryId == 0x0e ||
				_CategoryId == 0x10 ||
				_CategoryId == 0x20 ||
				_CategoryId == 0x20 ||
				_CategoryId == 0x21 ||
				_CategoryId == 0x22 ||
				_CategoryId == 0x23 ||
				_CategoryId == 0x24 ||
				_CategoryId == 0x25 ||
				_CategoryId == 0x26 ||
				_CategoryId == 0x27 ||
				_CategoryId == 0x28 ||
				_CategoryId == 0x29 ||
				_CategoryId == 0x2a;
			}
		}

		public bool IsEndEvent
		{
			get { return !IsStartEvent; }
		}

		/// <summary>
		/// Gives the code of the matching start or end record. 0x02 pairs with 0x0C and 0x03 with
		/// 0x0D, while 0x04/0x05, 0x06/0x07, 0x08/0x09, 0x0a/0x0b and 0x0e/0x0f pair with each
		/// other in both directions. Power up maps to itself. 0x10, the 0x2n/0x4n error codes and
		/// unknown codes return null, so callers must handle a missing counterpart.
		/// </summary>
		public int? CounterCategoryId
		{
			get {
				int? counterMessageId = null;
				switch (_CategoryId)
				{
					case 0x01:
						counterMessageId = 0x01;
						break;
					case 0x02:
						counterMessageId = 0x0C;
						break;
					case 0x03:
						counterMessageId = 0x0D;
						break;
					case 0x04:
						counterMessageId = 0x05;
						break;
					case 0x05:
						counterMessageId = 0x04;
						break;
					case 0x06:
						counterMessageId = 0x07;
						break;
					case 0x07:
						counterMessageId = 0x06;
						break;
					case 0x08:
						counterMessageId = 0x09;
						break;
					case 0x09:
						counterMessageId = 0x08;
						break;
					case 0x0a:
						counterMessageId = 0x0b;
						break;
					case 0x0b:
						counterMessageId = 0x0a;
						break;
					case 0x0c:
						counterMessageId = 0x02;
						break;
					case 0x0d:
						counterMessageId = 0x03;
						break;
					case 0x0e:
						counterMessageId = 0x0f;
						break;
					case 0x0f:
						counterMessageId = 0x0e;
						break;
					default:
						counterMessageId = null;
						break;
				}

				return counterMessageId;
			}
		}
	}
}
