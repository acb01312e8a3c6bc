/*
 * Decodes one compact measurement record in which the state of charge is spread over the spare
 * high bits of three little-endian words. The remaining bits hold a 13-bit signed current, a
 * 14-bit voltage in hundredths with an electrolyte-level flag, and a 13-bit middle voltage in
 * hundredths. HoldingRegisterSensorState bits in _Sensors decide whether each formatted value is
 * shown or replaced by "---".
 */
using System;
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom
{
	public class Measure : MessageObject
	{
		[MsgPart(IsLittleEndian = true)] public uint _Date { get; set; }
		[MsgPart(IsLittleEndian = true)] public short _Current_SOC { get; set; }
		[MsgPart(IsLittleEndian = true)] public ushort _Voltage_SOC_ElectrolyteLevel { get; set; }
		[MsgPart(IsLittleEndian = true)] public ushort _MiddleVoltage_SOC { get; set; }
		[MsgPart] public sbyte _Temperature { get; set; }
		[MsgPart] public byte _Sensors { get; set; }

		public int Position { get; set; }

        public DateTime DateUTC
		{
			get { return BatcomProtocol.ReferenceDate.AddSeconds(_Date); }
		}

        public DateTime Date
        {
            get { return BatcomProtocol.GetLocalFromUTC(DateUTC); }
        }

        public double Current
		{
			// Bits 0 to 11 hold the magnitude and bit 12 acts as a two's-complement sign, giving a
			// range from -4096 to 4095. For example, low bits 0x1FF6 give 4086 - 4096 = -10, and
			// bits 13 to 15 are left to SOC.
			get { return (_Current_SOC & 0xFFF) - ((_Current_SOC & 0x1000) > 0 ? 4096 : 0); }
		}

		public double Voltage
		{
			// Bits 0 to 13 are the voltage in hundredths (0x04D2 = 1234 gives 12.34), bit 14
			// belongs to SOC and bit 15 is the electrolyte-level flag read below.
			get { return (_Voltage_SOC_ElectrolyteLevel & 0x3FFF) / 100.0; }
		}

		public bool IsElectrolyteLevelGood
		{
			get { return (_Voltage_SOC_ElectrolyteLevel & 0x8000) == 0x8000; }
		}

		public double MiddleVoltage
		{
			// Bits 0 to 12 are the middle voltage in hundredths, and bits 13 to 15 belong to SOC.
			get { return (_MiddleVoltage_SOC & 0x1FFF) / 100.0; }
		}

		public double Temperature
		{
			get { return _Temperature; }
		}

		public int SOC
		{
			// Assembles a 7-bit value from three words: current bits 13 to 15 become bits 0 to 2,
			// voltage bit 14 becomes bit 3, and middle-voltage bits 13 to 15 become bits 4 to 6.
			// For example, 5 + 8 + (3 << 4) = 61, and the result always lies between 0 and 127.
			get { return (((_Current_SOC & 0xE000) >> 13) | (_Voltage_SOC_ElectrolyteLevel & 0x4000) >> 11 | (_MiddleVoltage_SOC & 0xE000) >> 9) & 0x7F; }
		}

		public bool IsCurrentSensorEnabled
		{
			// Each flag is the negation of BatcomProtocol.CheckBitfield for its
			// HoldingRegisterSensorState bit in _Sensors.
			get { return !BatcomProtocol.CheckBitfield(_Sensors, (byte)BatcomProtocol.HoldingRegisterSensorState.CURRENT_SENSOR_STATE); }
		}

		public bool IsTemperatureSensorEnabled
		{
			get { return !BatcomProtocol.CheckBitfield(_Sensors, (byte)BatcomProtocol.HoldingRegisterSensorState.TEMP_STATE); }
		}

		public bool IsElectrolyteSensorEnabled
		{
			get { return !BatcomProtocol.CheckBitfield(_Sensors, (byte)BatcomProtocol.HoldingRegisterSensorState.ELECTROLYTE_LEVEL_SENSOR_STATE); }
		}

		public bool IsMiddleVoltageEnabled
		{
			get { return !BatcomProtocol.CheckBitfield(_Sensors, (byte)BatcomProtocol.HoldingRegisterSensorState.MIDDLEVOLTAGE_ENABLE); }
		}

		// Begin of formatted properties
		public string CurrentFormatted
		{
			get { return IsCurrentSensorEnabled ? Current.ToString() : "---"; }
		}

		public string TemperatureFormatted
		{
			get { return IsTemperatureSensorEnabled ? Temperature.ToString() : "---"; }
		}

		public string IsElectrolyteLevelGoodFormatted
		{
			// Shows "---" when the electrolyte sensor is off; otherwise the "OK" and "Nicht OK"
			// keys are translated.
			get { return IsElectrolyteSensorEnabled ? Config.Translator.Translate(IsElectrolyteLevelGood ? "OK" : "Nicht OK") : "---"; }
		}

		public string MiddleVoltageFormatted
		{
			get { return IsMiddleVoltageEnabled ? MiddleVoltage.ToString() : "---"; }
		}

		public string VoltageFormatted
		{
			get { return Voltage.ToString(); }
		}
		// End of formatted properties
	}
}
