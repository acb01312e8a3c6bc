/*
 * Models a fixed-layout advertisement frame as a MessageObject whose MsgPart properties are read
 * and written as consecutive fields: Flags take bytes 0 to 2, Length byte 3, ADType byte 4 and
 * CompanyId bytes 5 and 6, which Parse relies on. Properties with constant getters (Flags, Length,
 * CompanyId, DevType) act as signatures: reading returns the expected value, and assigning
 * anything else throws, so a frame that does not match is rejected. The remaining bytes are
 * decoded by the read-only helpers below, e.g. _PayloadVersion 0x12 reads as version 1.2 from its
 * high and low nibbles.
 */
using System;
using System.Linq;

using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core
{
    public class BatcomAdvertisement : MessageObject
    {
        [MsgPart]
        public byte[] Flags
        {
            get => new byte[] { 0x02, 0x01, 0x06 };
            // The getter builds a new array on every call, so the check uses SequenceEqual rather
            // than reference equality; the assigned value is never stored.
            set { if (!Flags.SequenceEqual(value)) throw new Exception(Config.Translator.Translate("Unknown Flags")); }
        }
        [MsgPart]
        public byte Length
        {
            get => 0x10;
            set { if (this.Length != value) throw new Exception(Config.Translator.Translate("Unknown Length")); }
        }
        [MsgPart]
        public byte ADType { get; set; }
        [MsgPart(IsLittleEndian = true)]
        public ushort CompanyId
        {
            // Little-endian on the wire: the low byte 0x1D comes first, then 0x04, matching how
            // Parse reassembles it.
            get => 0x041D;
            set { if (this.CompanyId != value) throw new Exception(Config.Translator.Translate("Unknown Company ID")); }
        }
        [MsgPart]
        public byte DevType
        {
            get => 0x07;
            set { if (this.DevType != value) throw new Exception(Config.Translator.Translate("Not an batcom-device")); }
        }
        [MsgPart]
        public byte _PayloadVersion { get; set; }
        [MsgPart]
        public byte OemTyp_ImpVers { get; set; }
        [MsgPart]
        public byte HWCapabilities { get; set; }
        [MsgPart]
        public byte NominalVoltage { get; set; }
        [MsgPart(IsLittleEndian = true)]
        public ushort CellsVoltage { get; set; }
        [MsgPart(IsLittleEndian = true)]
        public ushort Current { get; set; }
        [MsgPart]
        public byte ConStatus { get; set; }
        [MsgPart]
        public byte AssociationID { get; set; }
        /// <summary>
        /// Returns false without running the base parser unless the flag bytes sit at offset 0 and
        /// the company ID matches.
        /// </summary>
        public override bool Parse(byte[] array)
        {
            bool result = false;
            if (MessageObject.SearchBytes(array, Flags) == 0)
            {
                // Byte 5 is the low half and byte 6 the high half, so 0x1D, 0x04 gives 0x041D.
                ushort compId = (ushort)((array[6] << 8) + array[5]);
                if (compId == this.CompanyId)
                {
                    result = base.Parse(array);
                }
            }
            return result;

        }
        //Hardware Capabilities

        public bool VoltageMeasurementAvailable => ((HWCapabilities & 0x01) == 0x01);
        /// <summary>
        /// Each capability is one independent bit of HWCapabilities: 0x83 makes voltage (0x01),
        /// current (0x02) and the 0x80 flag true, and temperature and electrolyte false.
        /// </summary>
        public bool CurrentMeasurementAvailable => ((HWCapabilities & 0x02) == 0x02);
        public bool TemperatureMeasurementAvailable => ((HWCapabilities & 0x04) == 0x04);
        public bool ElectrolyteMeasurementAvailable => ((HWCapabilities & 0x08) == 0x08);
        public bool StollmannTioV2_0ServiceAvailable => ((HWCapabilities & 0x80) == 0x80);

        //Connection Status

        public bool IsAssignedToChargingStation => ((ConStatus & 0x01) == 0x01);
        /// <summary>
        /// ConStatus is read the same way: 0x09 means assigned to a charging station (0x01) and
        /// holding an association ID (0x08).
        /// </summary>
        public bool NegotiatesWithAchargingStation => ((ConStatus & 0x02) == 0x02);
        public bool IsConnectedToADatalogger => ((ConStatus & 0x04) == 0x04);
        public bool HasReceivedAnAssociationID => ((ConStatus & 0x08) == 0x08);

        //OEM variable

        public string OEM
        {
            get
            {
                string result = "";
                // The high nibble of OemTyp_ImpVers selects the manufacturer text; 0x21 gives code
                // 2, and codes 4 to 15 fall to the default text.
                switch (((this.OemTyp_ImpVers & 0xF0) >> 4))
                {
                    case 0:
                        result = "no manufacturer selected";
                        break;
                    case 1:
                        result = "Telveren";
                        break;
                    case 2:
                        result = "Northwind";
                        break;
                    case 3:
                        result = "Fabrikam Systems";
                        break;
                    default:
                        result = "Unknown manufacturer";
                        break;
                }
                return result;
            }
        }

        //Implementation version

        public string ImplementationVersion
        {
            get
            {
                string result = "";
                // The low nibble selects the variant; for 0x21 that is 1, "with current
                // measurement".
                switch ((this.OemTyp_ImpVers & 0x0F))
                {
                    case 0:
                        result = "no version selected";
                        break;
                    case 1:
                        result = "with current measurement";
                        break;
                    case 2:
                        result = "without current measurement";
                        break;
                    default:
                        result = "Unknown version";
                        break;
                }
                return result;
            }
        }

        //PayloadVersion
        public Version PayloadVersion => new Version(((this._PayloadVersion & 0xF0) >> 4), (this._PayloadVersion & 0x0F));

        public BatcomAdvertisement()
        {
        }
    }
}
