namespace Telveren.TMS.Core.Batcom
{
    public partial class BatcomProtocol
    {
        /// <summary>
        /// Bits of the sensor state byte of an event log entry; a set bit means the sensor is
        /// disabled (same bits as key 78, see GetSensorsCurrentMeasure and following).
        /// </summary>
        public enum SensorState : byte
        {
            WS_STATE = 0x01,
            TEMP_STATE = 0x02,
            ES_STATE = 0x04,
            MID_ENABLE = 0x08
        }

        /// <summary>
        /// Bits of the sensor byte of a measure (holding register); a set bit means the sensor is
        /// disabled.
        /// </summary>
        public enum HoldingRegisterSensorState : byte
        {
            CURRENT_SENSOR_STATE = 0x01,
            TEMP_STATE = 0x02,
            ELECTROLYTE_LEVEL_SENSOR_STATE = 0x04,
            MIDDLEVOLTAGE_ENABLE = 0x08
        }
    }
}
