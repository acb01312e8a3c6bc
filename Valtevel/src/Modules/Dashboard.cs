/*
 * Builds a module window that restyles the base class's tree, ribbon and panel, then adds a
 * selected "Dashboard" ribbon tab holding one empty bar and a hidden second tab.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Valtevel.Modules
{
    public class Dashboard : PanModule
    {
        private RibbonPanel ribbonPanel1;
        private RibbonTabItem ribbonTabItem1;
        private RibbonBar ribbonBar1;
        private RibbonPanel ribbonPanel2;
        private RibbonTabItem ribbonTabItem2;

        public Dashboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// C# runs the base constructor first, so the base members that InitializeComponent edits
        /// come from that call.
        /// </summary>
        public Dashboard(Gui.Controls.PanTree tree) : base(tree)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The null check lets disposal proceed when no component container was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            ((System.ComponentModel.ISupportInitialize)(moduleTree)).BeginInit();
            moduleRibbonControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(menuBar)).BeginInit();
            ribbonPanel1.SuspendLayout();
            SuspendLayout();
            // moduleTree
            moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // moduleRibbonControl
            moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            moduleRibbonControl.Controls.Add(ribbonPanel1);
            moduleRibbonControl.Controls.Add(ribbonPanel2);
            moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            ribbonTabItem1,
            ribbonTabItem2});
            moduleRibbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            moduleRibbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            moduleRibbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            moduleRibbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            moduleRibbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            moduleRibbonControl.SystemText.QatDialogAddButton = "&Add >>";
            moduleRibbonControl.SystemText.QatDialogCancelButton = "Cancel";
            moduleRibbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            moduleRibbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            moduleRibbonControl.SystemText.QatDialogOkButton = "OK";
            moduleRibbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            moduleRibbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            moduleRibbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            moduleRibbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            moduleRibbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            // modulePanel
            modulePanel.Location = new System.Drawing.Point(244, 176);
            modulePanel.Size = new System.Drawing.Size(714, 420);
            modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            modulePanel.Style.GradientAngle = 90;
            // ribbonTabItem1
            ribbonTabItem1.Checked = true;
            ribbonTabItem1.Name = "ribbonTabItem1";
            ribbonTabItem1.Panel = ribbonPanel1;
            ribbonTabItem1.Text = "Dashboard";
            // ribbonPanel1
            ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonPanel1.Controls.Add(ribbonBar1);
            ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            ribbonPanel1.Name = "ribbonPanel1";
            ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            ribbonPanel1.Size = new System.Drawing.Size(958, 148);
            ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.TabIndex = 1;
            // ribbonBar1
            ribbonBar1.AutoOverflowEnabled = true;
            ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.ContainerControlProcessDialogKey = true;
            ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            ribbonBar1.DragDropSupport = true;
            ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            ribbonBar1.Location = new System.Drawing.Point(3, 0);
            ribbonBar1.Name = "ribbonBar1";
            ribbonBar1.Size = new System.Drawing.Size(100, 145);
            ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ribbonBar1.TabIndex = 0;
            ribbonBar1.Text = "ribbonBar1";
            ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // ribbonTabItem2
            ribbonTabItem2.Name = "ribbonTabItem2";
            ribbonTabItem2.Panel = ribbonPanel2;
            ribbonTabItem2.Text = "ribbonTabItem2";
            ribbonTabItem2.Visible = false;
            // ribbonPanel2
            ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            ribbonPanel2.Location = new System.Drawing.Point(0, 25);
            ribbonPanel2.Name = "ribbonPanel2";
            ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            ribbonPanel2.Size = new System.Drawing.Size(958, 124);
            ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.TabIndex = 2;
            ribbonPanel2.Visible = false;
            // Dashboard
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(958, 596);
            Name = "Dashboard";
            SelectedTab = ribbonTabItem1;
            Text = "Dashboard";
            ((System.ComponentModel.ISupportInitialize)(moduleTree)).EndInit();
            moduleRibbonControl.ResumeLayout(false);
            moduleRibbonControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(menuBar)).EndInit();
            ribbonPanel1.ResumeLayout(false);
            ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
    }
}
