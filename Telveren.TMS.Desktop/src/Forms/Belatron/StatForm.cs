/*
 * Shows six statistics for a charger as caption and value label pairs inside one titled panel. The
 * constructor lays out the labels, builds a StatCounter from the charger and fills the values
 * once. After that the numbers stay fixed until the caller runs RefreshLabel, which converts each
 * count to text and writes it into its value label.
 */
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Model.Belatron;
using Valtevel.Gui.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
    public class StatForm : PanForm
    {
        /// <summary>
        /// Fills the whole form and holds all twelve labels. Captions sit at x 82 and values at x
        /// 271, in rows 29 pixels apart from y 50 to y 195.
        /// </summary>
        private Telveren.TMS.Desktop.Controls.TitlePanel popularyTitlePanel;
        private DevComponents.DotNetBar.LabelX euwErrorLabel;
        /// <summary>
        /// The labelX fields carry only fixed caption text, and RefreshLabel never writes to them.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX forceSwitchLabel;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX iuErrorLabel;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX safetyShutdownLabel;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX finishedLoadingsLabel;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX loadingsLabels;
        private DevComponents.DotNetBar.LabelX labelX1;

        /// <summary>
        /// Assigning a new counter does not update the labels; call RefreshLabel afterwards.
        /// </summary>
        public StatCounter StatCounter { get; set; }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first because it creates the labels that RefreshLabel
        /// writes to. The counter is built once from the charger given here.
        /// </summary>
        public StatForm(Charger charger)
        {
            this.InitializeComponent();
            this.StatCounter = new StatCounter(charger);
            this.RefreshLabel();
        }
        /// <summary>
        /// Replaces every "#VALUE" placeholder with the counter's current numbers. Each call reads
        /// the counters again, so it can be called repeatedly.
        /// </summary>
        public void RefreshLabel()
        {
            this.loadingsLabels.Text = this.StatCounter.LoadingCount.ToString();
            this.finishedLoadingsLabel.Text = this.StatCounter.FinishedLoadingCount.ToString();
            this.safetyShutdownLabel.Text = this.StatCounter.SafetyShutdownCount.ToString();
            this.iuErrorLabel.Text = this.StatCounter.IUEerrorCount.ToString();
            this.forceSwitchLabel.Text = this.StatCounter.ForceSwitchCount.ToString();
            this.euwErrorLabel.Text = this.StatCounter.EUWErrorCount.ToString();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended on the panel and the form while children are added.
        /// ResumeLayout(false) then lets the suspended changes apply without forcing an immediate
        /// layout pass. MinimumSize counts the window border while ClientSize does not, so the two
        /// sizes differ.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatForm));
            this.popularyTitlePanel = new Telveren.TMS.Desktop.Controls.TitlePanel();
            this.euwErrorLabel = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.forceSwitchLabel = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.iuErrorLabel = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.safetyShutdownLabel = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.finishedLoadingsLabel = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.loadingsLabels = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.popularyTitlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // popularyTitlePanel
            // 
            this.popularyTitlePanel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.popularyTitlePanel.Controls.Add(this.euwErrorLabel);
            this.popularyTitlePanel.Controls.Add(this.labelX12);
            this.popularyTitlePanel.Controls.Add(this.forceSwitchLabel);
            this.popularyTitlePanel.Controls.Add(this.labelX10);
            this.popularyTitlePanel.Controls.Add(this.iuErrorLabel);
            this.popularyTitlePanel.Controls.Add(this.labelX8);
            this.popularyTitlePanel.Controls.Add(this.safetyShutdownLabel);
            this.popularyTitlePanel.Controls.Add(this.labelX6);
            this.popularyTitlePanel.Controls.Add(this.finishedLoadingsLabel);
            this.popularyTitlePanel.Controls.Add(this.labelX4);
            this.popularyTitlePanel.Controls.Add(this.loadingsLabels);
            this.popularyTitlePanel.Controls.Add(this.labelX1);
            this.popularyTitlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popularyTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.popularyTitlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.popularyTitlePanel.Name = "popularyTitlePanel";
            this.popularyTitlePanel.Size = new System.Drawing.Size(417, 227);
            this.popularyTitlePanel.TabIndex = 142;
            this.popularyTitlePanel.Title = "ALLGEMEIN";
            // 
            // euwErrorLabel
            // 
            this.euwErrorLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.euwErrorLabel.Location = new System.Drawing.Point(271, 195);
            this.euwErrorLabel.Name = "euwErrorLabel";
            this.euwErrorLabel.Size = new System.Drawing.Size(75, 23);
            this.euwErrorLabel.TabIndex = 12;
            this.euwErrorLabel.Text = "#VALUE";
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(82, 195);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(183, 23);
            this.labelX12.TabIndex = 11;
            this.labelX12.Text = "Anzahl EUW-Fehler";
            // 
            // forceSwitchLabel
            // 
            this.forceSwitchLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.forceSwitchLabel.Location = new System.Drawing.Point(271, 166);
            this.forceSwitchLabel.Name = "forceSwitchLabel";
            this.forceSwitchLabel.Size = new System.Drawing.Size(75, 23);
            this.forceSwitchLabel.TabIndex = 10;
            this.forceSwitchLabel.Text = "#VALUE";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(82, 166);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(183, 23);
            this.labelX10.TabIndex = 9;
            this.labelX10.Text = "Anzahl Zwangsumschaltungen";
            // 
            // iuErrorLabel
            // 
            this.iuErrorLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iuErrorLabel.Location = new System.Drawing.Point(271, 137);
            this.iuErrorLabel.Name = "iuErrorLabel";
            this.iuErrorLabel.Size = new System.Drawing.Size(75, 23);
            this.iuErrorLabel.TabIndex = 8;
            this.iuErrorLabel.Text = "#VALUE";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(82, 137);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(183, 23);
            this.labelX8.TabIndex = 7;
            this.labelX8.Text = "Anzahl I/U-Fehler";
            // 
            // safetyShutdownLabel
            // 
            this.safetyShutdownLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.safetyShutdownLabel.Location = new System.Drawing.Point(271, 108);
            this.safetyShutdownLabel.Name = "safetyShutdownLabel";
            this.safetyShutdownLabel.Size = new System.Drawing.Size(75, 23);
            this.safetyShutdownLabel.TabIndex = 6;
            this.safetyShutdownLabel.Text = "#VALUE";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(82, 108);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(183, 23);
            this.labelX6.TabIndex = 5;
            this.labelX6.Text = "Anzahl Sicherheitsabschltungen";
            // 
            // finishedLoadingsLabel
            // 
            this.finishedLoadingsLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.finishedLoadingsLabel.Location = new System.Drawing.Point(271, 79);
            this.finishedLoadingsLabel.Name = "finishedLoadingsLabel";
            this.finishedLoadingsLabel.Size = new System.Drawing.Size(75, 23);
            this.finishedLoadingsLabel.TabIndex = 4;
            this.finishedLoadingsLabel.Text = "#VALUE";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(82, 79);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(183, 23);
            this.labelX4.TabIndex = 3;
            this.labelX4.Text = "Anzahl abgeschlossener Ladungen";
            // 
            // loadingsLabels
            // 
            this.loadingsLabels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.loadingsLabels.Location = new System.Drawing.Point(271, 50);
            this.loadingsLabels.Name = "loadingsLabels";
            this.loadingsLabels.Size = new System.Drawing.Size(75, 23);
            this.loadingsLabels.TabIndex = 2;
            this.loadingsLabels.Text = "#VALUE";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(82, 50);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(183, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "Anzahl der Ladungen";
            // 
            // StatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 227);
            this.Controls.Add(this.popularyTitlePanel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(433, 266);
            this.Name = "StatForm";
            this.Text = "Statistik";
            this.popularyTitlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
