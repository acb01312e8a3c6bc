using Valtevel.CSharpExtensions;
using Valtevel.Db;
using Valtevel.Exceptions;
using System.IO;
using System.Windows.Forms;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Modules;
using Valtevel;
using Valtevel.Gui.Controls;
using Valtevel.Gui.CustomExtenders;
using Valtevel.Gui.Forms;
using Telveren.TMS.Desktop.Classes.Batcom;
using Telveren.TMS.Desktop.Models;
using DevComponents.DotNetBar;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
	public partial class ReportForm : PanForm
	{
		public Battery Battery { get; set; }
		/// <summary>
		/// Static, so every report window shares this setting and it keeps its value between
		/// windows; it starts as true.
		/// </summary>
		public static bool useDeviceValues { get; set; } = true;

		/// <summary>
		/// Requires Battery to be set; the event comes from the battery's data manager and is tied
		/// to the given log.
		/// </summary>
		private BatteryEvent gd(EventLog eventLog)
			{
				BatteryEvent e = Battery.DataManager.Create<BatteryEvent>(true);
				e.EventLog = eventLog;
				return e;
			}
	}
}
