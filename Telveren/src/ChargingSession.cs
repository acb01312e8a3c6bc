using System;

namespace Telveren
{
    /// <summary>
    /// Charging session personality value: six UInt16 (cells, capacity, mode, nominal voltage,
    /// nominal current, charging characteristic id) and 4 reserved bytes, 16 bytes in all.
    /// </summary>
    public class ChargingSession
    {
        private const int DATA_LENGTH = 16;

        public ChargingSession(ushort numberOfCells, ushort capacity, ushort mode, ushort nominalVoltage, ushort nominalCurrent, ushort chargingCharacteristicId)
        {
            NumberOfCells = numberOfCells;
            Capacity = capacity;
            Mode = mode;
            NominalVoltage = nominalVoltage;
            NominalCurrent = nominalCurrent;
            ChargingCharacteristicId = chargingCharacteristicId;
        }

        public ushort NumberOfCells { get; set; }
        public ushort Capacity { get; set; }
        public ushort Mode { get; set; }
        public ushort NominalVoltage { get; set; }
        public ushort NominalCurrent { get; set; }
        public ushort ChargingCharacteristicId { get; set; }

        public byte[] GetData()
        {
            byte[] data = new byte[DATA_LENGTH];
            BufferUtilities.UInt16AToBuffer(ref data, 0, new ushort[] { NumberOfCells, Capacity, Mode, NominalVoltage, NominalCurrent, ChargingCharacteristicId });
            return data;
        }

        public static ChargingSession GetChargingSession(byte[] data)
        {
            if (DATA_LENGTH > data.Length)
                throw new FormatException("ChargingSession: byte array to small");
            ushort[] v = BufferUtilities.BufferToUInt16A(ref data, 0, 6);
            return new ChargingSession(v[0], v[1], v[2], v[3], v[4], v[5]);
        }
    }
}
