using System.Collections.Generic;
using System.Linq;

namespace Telveren.TMS.Core.Belatron
{
    /// <summary>
    /// Value tables of the Belatron settings screens. The wording of modes and errors is not
    /// given by the device, so neutral texts stand for them.
    /// </summary>
    public class BelatronSettings
    {
        public enum FanState { FS_DEFAULT, FS_SET, NOT_SET }

        public FanState FanSetting { get; set; } = FanState.NOT_SET;
        public ushort FanSpeedPFC { get; set; }
        public ushort FanSpeedLLC { get; set; }

        /// <summary>
        /// Charging cable cross sections in mm², within the personality limits 6..150.
        /// </summary>
        public static List<KeyValuePair<string, ushort>> CrossSections { get; } = new ushort[] { 6, 10, 16, 25, 35, 50, 70, 95, 120, 150 }
            .Select(v => new KeyValuePair<string, ushort>(v + " mm²", v)).ToList();

        /// <summary>
        /// One bit of the end-of-charge error word each; the bit is the Id.
        /// </summary>
        public class EndOfChargeError
        {
            public int Id { get; }
            public string Description { get; }

            public EndOfChargeError(int id, string description)
            {
                Id = id;
                Description = description;
            }

            public static List<EndOfChargeError> EndOfChargeErrors { get; } = new List<EndOfChargeError>
            {
                new EndOfChargeError(0, "Sicherheitsabschaltung"),
                new EndOfChargeError(1, "I/U-Fehler"),
                new EndOfChargeError(2, "Zwangsumschaltung"),
                new EndOfChargeError(3, "EUW-Fehler"),
            };
        }

        /// <summary>
        /// Output voltage modes in device order (the list index is the device value). MODE0/MODE1
        /// use the default charging session, MODE2/MODE3 the hardware-coded ones.
        /// </summary>
        public class DCOutputMode
        {
            public string Description { get; }
            public bool DevMod { get; }

            private DCOutputMode(string description, bool devMod)
            {
                Description = description;
                DevMod = devMod;
            }

            public static readonly DCOutputMode MODE0 = new DCOutputMode("Standard", false);
            public static readonly DCOutputMode MODE1 = new DCOutputMode("Standard (fest)", false);
            public static readonly DCOutputMode MODE2 = new DCOutputMode("Hardware-kodiert", false);
            public static readonly DCOutputMode MODE3 = new DCOutputMode("Hardware-kodiert (fest)", true);
            public static List<DCOutputMode> Modes { get; } = new List<DCOutputMode> { MODE0, MODE1, MODE2, MODE3 };
        }

        /// <summary>
        /// Nominal values by hardware (part) number, as in the charger's hardware configurations.
        /// </summary>
        public class HardwareSetting
        {
            public string HardwareNumber { get; }
            public ushort NominalVoltage { get; }
            public ushort NominalCurrent { get; }

            public HardwareSetting(string hardwareNumber, ushort nominalVoltage, ushort nominalCurrent)
            {
                HardwareNumber = hardwareNumber;
                NominalVoltage = nominalVoltage;
                NominalCurrent = nominalCurrent;
            }

            /// <summary>The nominal ratings of a hardware variant, from the charger client's table of variants.</summary>
            public static HardwareSetting GetByHardwareNumber(string hardwareNumber)
            {
                var config = StaticValues._hardwareConfigs.FirstOrDefault(c => c.PartNumber == hardwareNumber);
                return config == null ? null : new HardwareSetting(config.PartNumber, config.MaxVoltage, config.MaxCurrent);
            }
        }

        /// <summary>
        /// Relay modes 0..5 (personality parameters Relais1Mode/Relais2Mode).
        /// </summary>
        public class RelaisMode
        {
            public ushort Value { get; }
            public string Name { get; }

            protected RelaisMode(ushort value)
            {
                Value = value;
                Name = "Modus " + value;
            }
        }

        public class Relais1Mode : RelaisMode
        {
            private Relais1Mode(ushort value) : base(value) { }
            public static List<Relais1Mode> Modes { get; } = Enumerable.Range(0, 6).Select(i => new Relais1Mode((ushort)i)).ToList();
        }

        public class Relais2Mode : RelaisMode
        {
            private Relais2Mode(ushort value) : base(value) { }
            public static List<Relais2Mode> Modes { get; } = Enumerable.Range(0, 6).Select(i => new Relais2Mode((ushort)i)).ToList();
        }

        /// <summary>
        /// Global error codes a charger answers with (Telveren.Belatron.GLB_ERROR_*).
        /// </summary>
        public class CommunicationError
        {
            public int Index { get; }
            public string Name { get; }

            public CommunicationError(int index, string name)
            {
                Index = index;
                Name = name;
            }

            public static List<CommunicationError> Errors { get; } = new List<CommunicationError>
            {
                new CommunicationError(0, "Kein Fehler"),
                new CommunicationError(1, "Batterie angeschlossen"),
                new CommunicationError(3, "Unbekanntes Kommando"),
            };

            public static CommunicationError GetByIndex(int index)
            {
                return Errors.FirstOrDefault(e => e.Index == index) ?? new CommunicationError(index, "Fehler " + index);
            }
        }
    }
}
