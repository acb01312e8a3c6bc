using Telveren.TMS.Desktop.Model.Batcom;

namespace Telveren.TMS.Desktop.Docs
{
    public partial class BatteryReportXls
    {
        /// <summary>
        /// The battery the report is written for.
        /// </summary>
        public Battery Battery { get; set; }

        /// <summary>
        /// Follows the report window's choice: the device's own counters or values from the logs.
        /// </summary>
        private bool useDeviceValues => Forms.Batcom.ReportForm.useDeviceValues;
    }
}
