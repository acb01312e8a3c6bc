using Valtevel.Core.Model;

namespace Telveren.TMS.Desktop
{
    /// <summary>
    /// File extensions of the export archives and the thresholds of the Batcom evaluation. The thresholds are
    /// settings (CfgProperty rows of user 0 in tms.db, editable from the event tables); the values here are the
    /// defaults a row gets when it is first read.
    /// </summary>
    public static class Constants
    {
        /// <summary>Extension (without dot) of a battery export archive.</summary>
        public const string ExportExtension = "bbd";
        /// <summary>Extension (without dot) of a charger export archive.</summary>
        public const string BelatronExportExtension = "bbn";

        static CfgProperty Threshold(string ident, string defaultValue) => CfgProperty.GetProperty(0, "TMS", "Schwellwerte", ident, defaultValue);

        // Hours a battery spent discharged, with a bad electrolyte level, too cold or too hot, per class.
        public static CfgProperty ThresholdDischargeLevel1 => Threshold("Tiefentladung Stufe 1", "1");
        public static CfgProperty ThresholdDischargeLevel2 => Threshold("Tiefentladung Stufe 2", "4");
        public static CfgProperty ThresholdDischargeLevel3 => Threshold("Tiefentladung Stufe 3", "8");
        public static CfgProperty ThresholdDischargeLevel4 => Threshold("Tiefentladung Stufe 4", "24");
        public static CfgProperty ThresholdElectrolytLevelLevel1 => Threshold("Elektrolytstand Stufe 1", "1");
        public static CfgProperty ThresholdElectrolytLevelLevel2 => Threshold("Elektrolytstand Stufe 2", "4");
        public static CfgProperty ThresholdElectrolytLevelLevel3 => Threshold("Elektrolytstand Stufe 3", "8");
        public static CfgProperty ThresholdElectrolytLevelLevel4 => Threshold("Elektrolytstand Stufe 4", "24");
        public static CfgProperty ThresholdLowTemperatureLevel1 => Threshold("Niedrige Temperatur Stufe 1", "1");
        public static CfgProperty ThresholdLowTemperatureLevel2 => Threshold("Niedrige Temperatur Stufe 2", "4");
        public static CfgProperty ThresholdLowTemperatureLevel3 => Threshold("Niedrige Temperatur Stufe 3", "8");
        public static CfgProperty ThresholdLowTemperatureLevel4 => Threshold("Niedrige Temperatur Stufe 4", "24");
        public static CfgProperty ThresholdHighTemperatureLevel1 => Threshold("Hohe Temperatur Stufe 1", "1");
        public static CfgProperty ThresholdHighTemperatureLevel2 => Threshold("Hohe Temperatur Stufe 2", "4");
        public static CfgProperty ThresholdHighTemperatureLevel3 => Threshold("Hohe Temperatur Stufe 3", "8");
        public static CfgProperty ThresholdHighTemperatureLevel4 => Threshold("Hohe Temperatur Stufe 4", "24");

        // Charging time classes of the charger's usage profile, in hours.
        public static CfgProperty ThresholdUsageProfileLevel2 => Threshold("Nutzungsprofil Stufe 2", "2");
        public static CfgProperty ThresholdUsageProfileLevel3 => Threshold("Nutzungsprofil Stufe 3", "4");
        public static CfgProperty ThresholdUsageProfileLevel4 => Threshold("Nutzungsprofil Stufe 4", "6");
        public static CfgProperty ThresholdUsageProfileLevel5 => Threshold("Nutzungsprofil Stufe 5", "8");
        public static CfgProperty ThresholdUsageProfileLevel6 => Threshold("Nutzungsprofil Stufe 6", "10");

        // Live measurement warnings: state of charge in %, temperatures in °C.
        public static CfgProperty LowSocTreshold => Threshold("Niedriger Ladezustand", "20");
        public static CfgProperty LowTemperatureTreshold => Threshold("Niedrige Temperatur", "5");
        public static CfgProperty HighTemperatureTreshold => Threshold("Hohe Temperatur", "50");
    }
}
