/*
 * Builds a DevComponents DotNetBar tab page for a TabItem at runtime. CreateContainer creates a
 * TabControl and a TabControlPanel, places the panel in the control, and links the panel and the
 * item to each other. It then docks the given content to fill the panel and returns the panel. A
 * static counter gives each call's controls their own name suffix and tab index.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Valtevel.Extensions {
    public static class ExtendedTabItem {
        /// <summary>
        /// Shared by all calls and increased at the end of each one, so the first call names its
        /// controls tabControl0 and tabControlPanel0 and the next call uses 1.
        /// </summary>
        private static int TabId;

        public static TabControlPanel CreateContainer(this TabItem tabItem, Control content) {
            var tabControl = new DevComponents.DotNetBar.TabControl();
            var tabPage = new TabControlPanel();
            // Together with tabPage.TabItem below, this links the item and the panel in both
            // directions.
            tabItem.AttachedControl = tabPage;
            tabControl.Controls.Add(tabPage);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 0);
            tabControl.Name = "tabControl" + TabId;
            tabControl.Padding = new System.Windows.Forms.Padding(1);
            tabControl.Size = new Size(800, 423);
            tabControl.TabIndex = TabId;
            tabPage.Controls.Add(content);
            tabPage.DisabledBackColor = Color.Empty;
            tabPage.Dock = DockStyle.Fill;
            tabPage.Location = new Point(0, 27);
            tabPage.Name = "tabControlPanel" + TabId;
            tabPage.Padding = new System.Windows.Forms.Padding(1);
            tabPage.Size = new Size(800, 423);
            tabPage.Style.BackColor1.Color = Color.White;
            tabPage.Style.Border = eBorderType.SingleLine;
            tabPage.Style.BorderColor.Color = Color.FromArgb(211, 211, 211);
            tabPage.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabPage.Style.GradientAngle = 90;
            tabPage.TabIndex = TabId;
            tabPage.TabItem = tabItem;
            // Docking the content makes it resize with the panel, which is itself docked to fill
            // its TabControl.
            content.Dock = DockStyle.Fill;
            TabId++;
            return tabPage;
        }
    }
}
