using System;

namespace Telveren
{
    /// <summary>
    /// One end-of-charge record, 44 bytes: UInt32 start, end (Unix seconds) and charge time (s),
    /// UInt16 charging characteristic and SOC (%), float end current (A), voltage (V), cells
    /// voltage (V), charged Ah and battery temperature (°C), UInt32 error bits and Batcom id.
    /// </summary>
    public class EndOfChargeEntry
    {
        /// <summary>Charging characteristic of an erased record: no more records.</summary>
        public const ushort INVALID = 0xFFFF;

        public uint StartTimestamp { get; set; }
        public uint EndTimestamp { get; set; }
        public uint ChargeTimeSeconds { get; set; }
        public ushort ChargingCharacteristic { get; set; }
        public ushort SOC { get; set; }
        public float ChargingEndCurrent { get; set; }
        public float ChargingVoltage { get; set; }
        public float CellsVoltage { get; set; }
        public float ChargedAmpereHour { get; set; }
        public float BatteryTemperature { get; set; }
        public UInt32 ErrorsOccured { get; set; }
        public uint BatcomID { get; set; }

        public static EndOfChargeEntry GetEndOfChargeEntry(byte[] data)
        {
            if (44 > data.Length)
                throw new FormatException("EndOfChargeEntry: byte array to small");
            return new EndOfChargeEntry
            {
                StartTimestamp = BufferUtilities.BufferToUInt32(ref data, 0),
                EndTimestamp = BufferUtilities.BufferToUInt32(ref data, 4),
                ChargeTimeSeconds = BufferUtilities.BufferToUInt32(ref data, 8),
                ChargingCharacteristic = BufferUtilities.BufferToUInt16(ref data, 12),
                SOC = BufferUtilities.BufferToUInt16(ref data, 14),
                ChargingEndCurrent = BufferUtilities.BufferToFloat(ref data, 16),
                ChargingVoltage = BufferUtilities.BufferToFloat(ref data, 20),
                CellsVoltage = BufferUtilities.BufferToFloat(ref data, 24),
                ChargedAmpereHour = BufferUtilities.BufferToFloat(ref data, 28),
                BatteryTemperature = BufferUtilities.BufferToFloat(ref data, 32),
                ErrorsOccured = BufferUtilities.BufferToUInt32(ref data, 36),
                BatcomID = BufferUtilities.BufferToUInt32(ref data, 40),
            };
        }
    }
}
