/*
 * Displays one battery's measurements as ten rows, each pairing a fixed German caption with a
 * value label bound to a property path. The constructor builds the controls, translates them and
 * then hands the battery to the data panel, which fills the value labels. The refresh button hands
 * the same battery to the panel again, and OK closes the form.
 */
using Valtevel.Core.Tools;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    /// <summary>
    /// Zeigt zusätzliche Informationen für eine Batterie.
    /// </summary>
    public class InfoForm : PanForm
    {
        /// <summary>
        /// Holds the battery as its PersistentObject, so the form keeps no battery field of its
        /// own. It fills the form and contains shadowPanel1, which holds every label and both
        /// buttons.
        /// </summary>
        private Valtevel.Gui.Controls.PanDataPanel panDataPanel;
        private Valtevel.Gui.Controls.Input.PanButton okButton;
        /// <summary>
        /// Caption labels sit at x=88 and value labels at x=378, and a pair shares a y value in
        /// 28-pixel steps. For example, panLabel1 "Batteriespannung:" at y=12 sits beside
        /// panLabel14, which is bound to VoltageFormattedUnit, also at y=12.
        /// </summary>
        private Valtevel.Gui.Controls.Input.PanLabel panLabel9;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel10;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel12;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel13;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel14;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel6;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel5;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel4;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel3;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel2;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel1;
        private Telveren.TMS.Desktop.Controls.ShadowPanel shadowPanel1;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel7;
        private Valtevel.Gui.Controls.PanPictureBox panPictureBox1;
        /// <summary>
        /// Wired to refreshButtonItem_Click in InitializeComponent and placed left of okButton, at
        /// x=407 against x=488.
        /// </summary>
        private Valtevel.Gui.Controls.Input.PanButton refreshButtonItem;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel8;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel11;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel15;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel16;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel20;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel19;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel18;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel17;

        /// <summary>
        /// Die Batterie.
        /// </summary>
        public Telveren.TMS.Desktop.Model.Batcom.Battery Battery
        {
            // Yields null when the panel holds nothing or holds an object that is not a Battery.
            get { return panDataPanel.PersistentObject as Telveren.TMS.Desktop.Model.Batcom.Battery; }
            // Assigning null leaves the panel without an object, and the getter then returns null.
            set { panDataPanel.PersistentObject = value; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initialisiert die Instanz des InfoForm.
        /// </summary>
        public InfoForm(Telveren.TMS.Desktop.Model.Batcom.Battery battery)
        {
            InitializeComponent();
            // Called after InitializeComponent, so the controls and their German texts already
            // exist when the form is passed in.
            ControlTools.AutoTranslate(this);
            // This must come after InitializeComponent, because panDataPanel only exists once that
            // has run; assigning earlier would throw a NullReferenceException.
            Battery = battery;
        }

        /// <summary>
        /// Handles the Click event of the refreshButtonItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void refreshButtonItem_Click(object sender, System.EventArgs e)
        {
            Valtevel.Globals.Loading = true;
            // Reassigning the same battery to the data panel is what refreshes the displayed
            // values; the object itself is not replaced. The global Loading flag is raised only
            // for the duration of this reassignment.
            Battery = Battery;
            // Set to false no matter what the flag held before the click, so an earlier true value
            // is not restored.
            Valtevel.Globals.Loading = false;
        }

        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // OK only closes the form and saves nothing itself; the panel's AutoSave is set to
            // Never in InitializeComponent.
            Close();
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so it can still be null here and the check
            // prevents a NullReferenceException.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called whether disposing is true or false, so the base form always gets to release
            // its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The value labels carry a PropertyName beginning with "BatcomDevice."; the caption labels
        /// carry none.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoForm));
            this.panDataPanel = new Valtevel.Gui.Controls.PanDataPanel();
            this.shadowPanel1 = new Telveren.TMS.Desktop.Controls.ShadowPanel();
            this.panLabel20 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel19 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel18 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel17 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel8 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel11 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel15 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel16 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.refreshButtonItem = new Valtevel.Gui.Controls.Input.PanButton();
            this.panPictureBox1 = new Valtevel.Gui.Controls.PanPictureBox();
            this.panLabel7 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.okButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.panLabel14 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel6 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel2 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel13 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel9 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel5 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel3 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel12 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel10 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel4 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panDataPanel.SuspendLayout();
            this.shadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panDataPanel
            // 
            this.panDataPanel.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.Never;
            this.panDataPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDataPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panDataPanel.Controls.Add(this.shadowPanel1);
            this.panDataPanel.DataManager = null;
            this.panDataPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.panDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDataPanel.ForceSave = false;
            this.panDataPanel.Location = new System.Drawing.Point(0, 0);
            this.panDataPanel.Name = "panDataPanel";
            this.panDataPanel.PersistentObject = null;
            this.panDataPanel.ReadOnly = false;
            this.panDataPanel.Size = new System.Drawing.Size(566, 321);
            this.panDataPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panDataPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panDataPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panDataPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDataPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDataPanel.Style.GradientAngle = 90;
            this.panDataPanel.TabIndex = 0;
            this.panDataPanel.Transparent = false;
            this.panDataPanel.UserPropertiesEnabled = false;
            // 
            // shadowPanel1
            // 
            this.shadowPanel1.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.shadowPanel1.Controls.Add(this.panLabel20);
            this.shadowPanel1.Controls.Add(this.panLabel19);
            this.shadowPanel1.Controls.Add(this.panLabel18);
            this.shadowPanel1.Controls.Add(this.panLabel17);
            this.shadowPanel1.Controls.Add(this.panLabel8);
            this.shadowPanel1.Controls.Add(this.panLabel11);
            this.shadowPanel1.Controls.Add(this.panLabel15);
            this.shadowPanel1.Controls.Add(this.panLabel16);
            this.shadowPanel1.Controls.Add(this.refreshButtonItem);
            this.shadowPanel1.Controls.Add(this.panPictureBox1);
            this.shadowPanel1.Controls.Add(this.panLabel7);
            this.shadowPanel1.Controls.Add(this.panLabel1);
            this.shadowPanel1.Controls.Add(this.okButton);
            this.shadowPanel1.Controls.Add(this.panLabel14);
            this.shadowPanel1.Controls.Add(this.panLabel6);
            this.shadowPanel1.Controls.Add(this.panLabel2);
            this.shadowPanel1.Controls.Add(this.panLabel13);
            this.shadowPanel1.Controls.Add(this.panLabel9);
            this.shadowPanel1.Controls.Add(this.panLabel5);
            this.shadowPanel1.Controls.Add(this.panLabel3);
            this.shadowPanel1.Controls.Add(this.panLabel12);
            this.shadowPanel1.Controls.Add(this.panLabel10);
            this.shadowPanel1.Controls.Add(this.panLabel4);
            this.shadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel1.Name = "shadowPanel1";
            this.shadowPanel1.ShadowBottom = 5;
            this.shadowPanel1.ShadowLeft = 2;
            this.shadowPanel1.ShadowRight = 2;
            this.shadowPanel1.ShadowTop = 1;
            this.shadowPanel1.Size = new System.Drawing.Size(566, 321);
            this.shadowPanel1.TabIndex = 16;
            // 
            // panLabel20
            // 
            this.panLabel20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel20.Location = new System.Drawing.Point(378, 180);
            this.panLabel20.Name = "panLabel20";
            this.panLabel20.PropertyDescription = null;
            this.panLabel20.PropertyFormat = null;
            this.panLabel20.PropertyName = "BatcomDevice.AddedAmpereHoursFormattedUnit";
            this.panLabel20.ReadOnly = false;
            this.panLabel20.Size = new System.Drawing.Size(140, 22);
            this.panLabel20.TabIndex = 25;
            this.panLabel20.Text = "#Value";
            // 
            // panLabel19
            // 
            this.panLabel19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel19.Location = new System.Drawing.Point(378, 208);
            this.panLabel19.Name = "panLabel19";
            this.panLabel19.PropertyDescription = null;
            this.panLabel19.PropertyFormat = null;
            this.panLabel19.PropertyName = "BatcomDevice.BatteryIdentifier";
            this.panLabel19.ReadOnly = false;
            this.panLabel19.Size = new System.Drawing.Size(140, 22);
            this.panLabel19.TabIndex = 24;
            this.panLabel19.Text = "#Value";
            // 
            // panLabel18
            // 
            this.panLabel18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel18.Location = new System.Drawing.Point(378, 236);
            this.panLabel18.Name = "panLabel18";
            this.panLabel18.PropertyDescription = null;
            this.panLabel18.PropertyFormat = null;
            this.panLabel18.PropertyName = "BatcomDevice.NominalCapacity";
            this.panLabel18.ReadOnly = false;
            this.panLabel18.Size = new System.Drawing.Size(140, 22);
            this.panLabel18.TabIndex = 23;
            this.panLabel18.Text = "#Value";
            // 
            // panLabel17
            // 
            this.panLabel17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel17.Location = new System.Drawing.Point(378, 264);
            this.panLabel17.Name = "panLabel17";
            this.panLabel17.PropertyDescription = null;
            this.panLabel17.PropertyFormat = null;
            this.panLabel17.PropertyName = "BatcomDevice.LastReadDateTime";
            this.panLabel17.ReadOnly = false;
            this.panLabel17.Size = new System.Drawing.Size(140, 22);
            this.panLabel17.TabIndex = 22;
            this.panLabel17.Text = "#Value";
            // 
            // panLabel8
            // 
            this.panLabel8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel8.Location = new System.Drawing.Point(88, 264);
            this.panLabel8.Name = "panLabel8";
            this.panLabel8.PropertyDescription = null;
            this.panLabel8.PropertyFormat = null;
            this.panLabel8.PropertyName = null;
            this.panLabel8.ReadOnly = false;
            this.panLabel8.Size = new System.Drawing.Size(169, 22);
            this.panLabel8.TabIndex = 21;
            this.panLabel8.Text = "Aktuelle Zeit:";
            // 
            // panLabel11
            // 
            this.panLabel11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel11.Location = new System.Drawing.Point(88, 236);
            this.panLabel11.Name = "panLabel11";
            this.panLabel11.PropertyDescription = null;
            this.panLabel11.PropertyFormat = null;
            this.panLabel11.PropertyName = null;
            this.panLabel11.ReadOnly = false;
            this.panLabel11.Size = new System.Drawing.Size(169, 22);
            this.panLabel11.TabIndex = 20;
            this.panLabel11.Text = "Batterienennkapazität:";
            // 
            // panLabel15
            // 
            this.panLabel15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel15.Location = new System.Drawing.Point(88, 180);
            this.panLabel15.Name = "panLabel15";
            this.panLabel15.PropertyDescription = null;
            this.panLabel15.PropertyFormat = null;
            this.panLabel15.PropertyName = null;
            this.panLabel15.ReadOnly = false;
            this.panLabel15.Size = new System.Drawing.Size(169, 22);
            this.panLabel15.TabIndex = 18;
            this.panLabel15.Text = "Eingeladene Ah seit Ladestart:";
            // 
            // panLabel16
            // 
            this.panLabel16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel16.Location = new System.Drawing.Point(88, 208);
            this.panLabel16.Name = "panLabel16";
            this.panLabel16.PropertyDescription = null;
            this.panLabel16.PropertyFormat = null;
            this.panLabel16.PropertyName = null;
            this.panLabel16.ReadOnly = false;
            this.panLabel16.Size = new System.Drawing.Size(169, 22);
            this.panLabel16.TabIndex = 19;
            this.panLabel16.Text = "Batteriekennung:";
            // 
            // refreshButtonItem
            // 
            this.refreshButtonItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.refreshButtonItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.refreshButtonItem.Location = new System.Drawing.Point(407, 295);
            this.refreshButtonItem.Name = "refreshButtonItem";
            this.refreshButtonItem.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.refreshButtonItem.Size = new System.Drawing.Size(75, 23);
            this.refreshButtonItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.refreshButtonItem.TabIndex = 17;
            this.refreshButtonItem.Text = "Aktualisieren";
            this.refreshButtonItem.Click += new System.EventHandler(this.refreshButtonItem_Click);
            // 
            // panPictureBox1
            // 
            this.panPictureBox1.Image = Telveren.TMS.Desktop.Properties.Resources.info_32x32;
            this.panPictureBox1.Location = new System.Drawing.Point(12, 12);
            this.panPictureBox1.MasterImage = null;
            this.panPictureBox1.Name = "panPictureBox1";
            this.panPictureBox1.OverlayImage = null;
            this.panPictureBox1.PosX = 0;
            this.panPictureBox1.PosY = 0;
            this.panPictureBox1.ShowOverlayImage = false;
            this.panPictureBox1.Size = new System.Drawing.Size(36, 35);
            this.panPictureBox1.TabIndex = 16;
            this.panPictureBox1.TabStop = false;
            this.panPictureBox1.ZoomFactor = 1D;
            this.panPictureBox1.ZoomStep = 0.5D;
            // 
            // panLabel7
            // 
            this.panLabel7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel7.Location = new System.Drawing.Point(378, 96);
            this.panLabel7.Name = "panLabel7";
            this.panLabel7.PropertyDescription = null;
            this.panLabel7.PropertyFormat = null;
            this.panLabel7.PropertyName = "BatcomDevice.IsElectrolyteLevelGoodFormatted";
            this.panLabel7.ReadOnly = false;
            this.panLabel7.Size = new System.Drawing.Size(140, 22);
            this.panLabel7.TabIndex = 15;
            this.panLabel7.Text = "#Value";
            // 
            // panLabel1
            // 
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Location = new System.Drawing.Point(88, 12);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(169, 22);
            this.panLabel1.TabIndex = 0;
            this.panLabel1.Text = "Batteriespannung:";
            // 
            // okButton
            // 
            this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.okButton.Location = new System.Drawing.Point(488, 295);
            this.okButton.Name = "okButton";
            this.okButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panLabel14
            // 
            this.panLabel14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel14.Location = new System.Drawing.Point(378, 12);
            this.panLabel14.Name = "panLabel14";
            this.panLabel14.PropertyDescription = null;
            this.panLabel14.PropertyFormat = null;
            this.panLabel14.PropertyName = "BatcomDevice.VoltageFormattedUnit";
            this.panLabel14.ReadOnly = false;
            this.panLabel14.Size = new System.Drawing.Size(140, 22);
            this.panLabel14.TabIndex = 7;
            this.panLabel14.Text = "#Value";
            // 
            // panLabel6
            // 
            this.panLabel6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel6.Location = new System.Drawing.Point(88, 152);
            this.panLabel6.Name = "panLabel6";
            this.panLabel6.PropertyDescription = null;
            this.panLabel6.PropertyFormat = null;
            this.panLabel6.PropertyName = null;
            this.panLabel6.ReadOnly = false;
            this.panLabel6.Size = new System.Drawing.Size(169, 22);
            this.panLabel6.TabIndex = 5;
            this.panLabel6.Text = "Batteriemittelspannung:";
            // 
            // panLabel2
            // 
            this.panLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel2.Location = new System.Drawing.Point(88, 40);
            this.panLabel2.Name = "panLabel2";
            this.panLabel2.PropertyDescription = null;
            this.panLabel2.PropertyFormat = null;
            this.panLabel2.PropertyName = null;
            this.panLabel2.ReadOnly = false;
            this.panLabel2.Size = new System.Drawing.Size(169, 22);
            this.panLabel2.TabIndex = 1;
            this.panLabel2.Text = "Batteriestrom:";
            // 
            // panLabel13
            // 
            this.panLabel13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel13.Location = new System.Drawing.Point(378, 40);
            this.panLabel13.Name = "panLabel13";
            this.panLabel13.PropertyDescription = null;
            this.panLabel13.PropertyFormat = null;
            this.panLabel13.PropertyName = "BatcomDevice.ElectricCurrentFormattedUnit";
            this.panLabel13.ReadOnly = false;
            this.panLabel13.Size = new System.Drawing.Size(140, 22);
            this.panLabel13.TabIndex = 8;
            this.panLabel13.Text = "#Value";
            // 
            // panLabel9
            // 
            this.panLabel9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel9.Location = new System.Drawing.Point(378, 152);
            this.panLabel9.Name = "panLabel9";
            this.panLabel9.PropertyDescription = null;
            this.panLabel9.PropertyFormat = null;
            this.panLabel9.PropertyName = "BatcomDevice.MiddleVoltageFormattedUnit";
            this.panLabel9.ReadOnly = false;
            this.panLabel9.Size = new System.Drawing.Size(140, 22);
            this.panLabel9.TabIndex = 12;
            this.panLabel9.Text = "#Value";
            // 
            // panLabel5
            // 
            this.panLabel5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel5.Location = new System.Drawing.Point(88, 124);
            this.panLabel5.Name = "panLabel5";
            this.panLabel5.PropertyDescription = null;
            this.panLabel5.PropertyFormat = null;
            this.panLabel5.PropertyName = null;
            this.panLabel5.ReadOnly = false;
            this.panLabel5.Size = new System.Drawing.Size(169, 22);
            this.panLabel5.TabIndex = 4;
            this.panLabel5.Text = "SOC:";
            // 
            // panLabel3
            // 
            this.panLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel3.Location = new System.Drawing.Point(88, 68);
            this.panLabel3.Name = "panLabel3";
            this.panLabel3.PropertyDescription = null;
            this.panLabel3.PropertyFormat = null;
            this.panLabel3.PropertyName = null;
            this.panLabel3.ReadOnly = false;
            this.panLabel3.Size = new System.Drawing.Size(169, 22);
            this.panLabel3.TabIndex = 2;
            this.panLabel3.Text = "Batteriertemperatur:";
            // 
            // panLabel12
            // 
            this.panLabel12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel12.Location = new System.Drawing.Point(378, 68);
            this.panLabel12.Name = "panLabel12";
            this.panLabel12.PropertyDescription = null;
            this.panLabel12.PropertyFormat = null;
            this.panLabel12.PropertyName = "BatcomDevice.TemperatureFormattedUnit";
            this.panLabel12.ReadOnly = false;
            this.panLabel12.Size = new System.Drawing.Size(140, 22);
            this.panLabel12.TabIndex = 9;
            this.panLabel12.Text = "#Value";
            // 
            // panLabel10
            // 
            this.panLabel10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel10.Location = new System.Drawing.Point(378, 124);
            this.panLabel10.Name = "panLabel10";
            this.panLabel10.PropertyDescription = null;
            this.panLabel10.PropertyFormat = null;
            this.panLabel10.PropertyName = "BatcomDevice.SOCFormatted";
            this.panLabel10.ReadOnly = false;
            this.panLabel10.Size = new System.Drawing.Size(140, 22);
            this.panLabel10.TabIndex = 11;
            this.panLabel10.Text = "#Value";
            // 
            // panLabel4
            // 
            this.panLabel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel4.Location = new System.Drawing.Point(88, 96);
            this.panLabel4.Name = "panLabel4";
            this.panLabel4.PropertyDescription = null;
            this.panLabel4.PropertyFormat = null;
            this.panLabel4.PropertyName = null;
            this.panLabel4.ReadOnly = false;
            this.panLabel4.Size = new System.Drawing.Size(169, 22);
            this.panLabel4.TabIndex = 3;
            this.panLabel4.Text = "Elektrolytstand:";
            // 
            // InfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 321);
            this.Controls.Add(this.panDataPanel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InfoForm";
            this.Text = "Informationen zur Ladung";
            this.panDataPanel.ResumeLayout(false);
            this.shadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panPictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
