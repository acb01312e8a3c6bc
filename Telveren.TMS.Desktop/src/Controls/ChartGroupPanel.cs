/*
 * Shows a gray title strip above a fill area that holds chart panels, and grows the control as
 * charts are added. AddChart builds a ChartPanel from a DataTable, adds it to the fill area and
 * sets the control's width to the horizontal padding plus the widths of every chart already there.
 * Title reads and writes the title label's text directly.
 */
using DevComponents.Instrumentation.Gauges;
using DevComponents.Instrumentation.Marks;
using DevComponents.Instrumentation.Marks.Aspects;
using DevComponents.Instrumentation.Marks.WindowsForm;
using DevComponents.Instrumentation.Metrics;
using Valtevel.Gui.Controls;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Controls
{
    public class ChartGroupPanel : UserControl
    {
        #region Attributes
        private PanPanel titlePanel;
        private PanPanel chartPanel;
        private DevComponents.DotNetBar.LabelX titleLabelX;
        #endregion

        #region Properties
        /// <summary>
        /// Passes straight through to the label, whose designer text holds two lines separated by
        /// CRLF, so a title can carry a subtitle.
        /// </summary>
        public string Title { get => titleLabelX.Text; set => titleLabelX.Text = value; }
        #endregion

        #region Constructors
        public ChartGroupPanel()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        public ChartPanel AddChart(string title, string unit, DataTable data, Color[] colors = null)
        {
            var chart = new ChartPanel(title, unit, data, colors);
            // The minimum width becomes twice the width of the chart just created, e.g. a 300 px
            // chart gives a 600 px minimum, while the minimum height follows the current height.
            this.MinimumSize = new Size(2 * chart.Width, this.Height);
            int width = this.Padding.Left + this.Padding.Right;
            chartPanel.Controls.Add(chart);
            // Runs after the Add, so the new chart is counted too: with the designer padding (10
            // left, 0 right) and two 300 px charts the width becomes 10 + 600 = 610.
            foreach (Control c in chartPanel.Controls)
            {
                width += c.Width;
            }
            this.Width = width;
            return chart;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                // ORs an extra extended window style bit into the parameters the control's window
                // handle is created with.
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }
        #endregion

        #region Components
        private System.ComponentModel.IContainer components = null;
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
            this.titlePanel = new Valtevel.Gui.Controls.PanPanel();
            this.titleLabelX = new DevComponents.DotNetBar.LabelX();
            this.chartPanel = new Valtevel.Gui.Controls.PanPanel();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.titlePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.titlePanel.Controls.Add(this.titleLabelX);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.titlePanel.Location = new System.Drawing.Point(10, 10);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(372, 50);
            this.titlePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.titlePanel.Style.BackColor1.Color = System.Drawing.Color.Gray;
            this.titlePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.titlePanel.Style.ForeColor.Color = System.Drawing.Color.White;
            this.titlePanel.Style.GradientAngle = 90;
            this.titlePanel.TabIndex = 0;
            this.titlePanel.Transparent = false;
            // 
            // titleLabelX
            // 
            this.titleLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.titleLabelX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabelX.ForeColor = System.Drawing.Color.White;
            this.titleLabelX.Location = new System.Drawing.Point(0, 0);
            this.titleLabelX.Name = "titleLabelX";
            this.titleLabelX.Size = new System.Drawing.Size(372, 50);
            this.titleLabelX.TabIndex = 0;
            this.titleLabelX.Text = "Title\r\nSubtitle";
            this.titleLabelX.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // chartPanel
            // 
            this.chartPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.chartPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chartPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.chartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartPanel.Location = new System.Drawing.Point(10, 60);
            this.chartPanel.Name = "chartPanel";
            this.chartPanel.Size = new System.Drawing.Size(372, 340);
            this.chartPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.chartPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.chartPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.chartPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.chartPanel.Style.GradientAngle = 90;
            this.chartPanel.TabIndex = 14;
            this.chartPanel.Transparent = false;
            // 
            // ChartGroupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartPanel);
            this.Controls.Add(this.titlePanel);
            this.Name = "ChartGroupPanel";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.Size = new System.Drawing.Size(382, 400);
            this.titlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
