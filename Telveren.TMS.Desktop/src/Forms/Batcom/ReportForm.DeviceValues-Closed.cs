using System.IO;
using System.Windows.Forms;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Modules;
using Valtevel;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using DevComponents.DotNetBar;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
	public partial class ReportForm : PanForm
	{
		/// <summary>
		/// Static, so every report window shares this setting and it keeps its value between
		/// windows; it starts as true.
		/// </summary>
		public static bool useDeviceValues { get; set; } = true;

		/// <summary>
		/// Requires Battery to be set; the event comes from the battery's data manager and is tied
		/// to the given log.
		/// </summary>
		/// <summary>
		/// Wired by the designer; the constructor's own FormClosed handler unhooks the battery, so
		/// only the user's layout is kept here.
		/// </summary>
		private void ReportForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			SaveUserProperties();
		}

		private BatteryEvent CreateBatteryEvent(EventLog eventLog)
			{
				BatteryEvent e = Battery.DataManager.Create<BatteryEvent>(true);
				e.EventLog = eventLog;
				return e;
			}
	}
}
