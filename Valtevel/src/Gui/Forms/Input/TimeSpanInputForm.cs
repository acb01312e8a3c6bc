/*
 * Shows a modal dialog that asks the user for a time span and returns it parsed, or null. GetValue
 * fills the text box and label, sets the format used for parsing, and reads Value only when the
 * dialog ends with OK. Each text change re-parses the input to enable OK and tint the box.
 * OnClosed turns any close other than the OK click into Cancel.
 */
namespace Valtevel.Gui.Forms.Input {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    public class TimeSpanInputForm : Form {

        /// <summary>
        /// Set only by the OK click; OnClosed reads it to decide whether the OK result stands.
        /// </summary>
        bool _OK;

        private PanelEx panelEx;
        private ButtonX cancelButtonX;
        private ButtonX okButtonX;
        private TextBoxX inputTextBoxX;
        private LabelX infoLabelX;

        private IContainer components = null;

        public static TimeSpan? GetValue(string info, TimeSpan? activeValue = null, string format = null) {
            TimeSpan? value = null;
            using(var inputForm = new TimeSpanInputForm()) {
                // Pre-fills the box with the current value, written in the same format that Value
                // later parses with.
                inputForm.inputTextBoxX.Text = (activeValue.HasValue) ? ((format != null) ? activeValue.Value.ToString(format) : activeValue.Value.ToString()) : "";
                inputForm.Format = format;
                inputForm.infoLabelX.Text = info;
                if(format != null) {
                    // The watermark drops the backslash escapes that TimeSpan custom formats need
                    // for literal colons and dots, so hh\:mm is shown as hh:mm.
                    inputForm.inputTextBoxX.WatermarkText = format.Replace("\\:", ":").Replace("\\.", ".");
                }
                if(inputForm.ShowDialog() == DialogResult.OK) {
                    // Value re-parses the text at this point, so it is null if the text does not
                    // parse.
                    value = inputForm.Value;
                }
                inputForm.Dispose();
            }
            return value;
        }

        public TimeSpanInputForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Any close not preceded by the OK click, such as the title bar or Cancel, ends with
        /// DialogResult.Cancel.
        /// </summary>
        protected override void OnClosed(EventArgs e) {
            base.OnClosed(e);
            this.DialogResult = (!_OK) ? DialogResult.Cancel : this.DialogResult;
        }

        private void okButtonX_Click(object sender, EventArgs e) {
            _OK = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public string Format { get; set; }

        public TimeSpan? Value {
            get {
                TimeSpan? value = null;
                // Without a format the text is parsed with the current culture; with one, it must
                // match that format exactly under the invariant culture.
                if(this.Format == null) {
                    TimeSpan obj;
                    if(TimeSpan.TryParse(inputTextBoxX.Text, out obj)) {
                        value = obj;
                    }
                } else {
                    TimeSpan obj;
                    if(TimeSpan.TryParseExact(inputTextBoxX.Text, this.Format, CultureInfo.InvariantCulture, out obj)) {
                        value = obj;
                    }
                }
                return value;
            }
        }

        private void inputTextBoxX_TextChanged(object sender, EventArgs e) {
            TimeSpan? value = this.Value;
            okButtonX.Enabled = value.HasValue;
            // Text that does not parse, including empty text, disables OK and turns the box light
            // red.
            inputTextBoxX.BackColor = value.HasValue ? System.Drawing.Color.White : System.Drawing.Color.FromArgb(255, 205, 210);
        }

        private void cancelButtonX_Click(object sender, EventArgs e) {
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TimeSpanInputForm));
            this.panelEx = new PanelEx();
            this.inputTextBoxX = new TextBoxX();
            this.infoLabelX = new LabelX();
            this.cancelButtonX = new ButtonX();
            this.okButtonX = new ButtonX();
            this.panelEx.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx
            // 
            this.panelEx.CanvasColor = SystemColors.Control;
            this.panelEx.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.panelEx.Controls.Add(this.cancelButtonX);
            this.panelEx.Controls.Add(this.okButtonX);
            this.panelEx.Controls.Add(this.inputTextBoxX);
            this.panelEx.Controls.Add(this.infoLabelX);
            this.panelEx.DisabledBackColor = Color.Empty;
            this.panelEx.Dock = DockStyle.Fill;
            this.panelEx.Location = new Point(0, 0);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new Size(513, 126);
            this.panelEx.Style.Alignment = StringAlignment.Center;
            this.panelEx.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx.Style.Border = eBorderType.SingleLine;
            this.panelEx.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx.Style.GradientAngle = 90;
            this.panelEx.TabIndex = 4;
            // 
            // inputTextBoxX
            // 
            this.inputTextBoxX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.inputTextBoxX.BackColor = Color.White;
            this.inputTextBoxX.Border.Class = "TextBoxBorder";
            this.inputTextBoxX.Border.CornerType = eCornerType.Square;
            this.inputTextBoxX.DisabledBackColor = Color.White;
            this.inputTextBoxX.ForeColor = Color.Black;
            this.inputTextBoxX.Location = new Point(10, 65);
            this.inputTextBoxX.Name = "inputTextBoxX";
            this.inputTextBoxX.Size = new Size(491, 20);
            this.inputTextBoxX.TabIndex = 1;
            this.inputTextBoxX.TextChanged += new EventHandler(this.inputTextBoxX_TextChanged);
            // 
            // infoLabelX
            // 
            this.infoLabelX.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.infoLabelX.BackgroundStyle.CornerType = eCornerType.Square;
            this.infoLabelX.Location = new Point(12, 12);
            this.infoLabelX.Name = "infoLabelX";
            this.infoLabelX.Size = new Size(489, 47);
            this.infoLabelX.TabIndex = 0;
            this.infoLabelX.Text = "Eingabe:";
            this.infoLabelX.TextLineAlignment = StringAlignment.Near;
            this.infoLabelX.WordWrap = true;
            // 
            // cancelButtonX
            // 
            this.cancelButtonX.AccessibleRole = AccessibleRole.PushButton;
            this.cancelButtonX.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButtonX.ColorTable = eButtonColor.Orange;
            this.cancelButtonX.DialogResult = DialogResult.Cancel;
            this.cancelButtonX.Image = Valtevel.Properties.Resources.Clear_16x16;
            this.cancelButtonX.Location = new Point(419, 91);
            this.cancelButtonX.Name = "cancelButtonX";
            this.cancelButtonX.Shape = new RoundRectangleShapeDescriptor();
            this.cancelButtonX.Size = new Size(82, 26);
            this.cancelButtonX.TabIndex = 3;
            this.cancelButtonX.Text = "Abbruch";
            this.cancelButtonX.Click += new EventHandler(this.cancelButtonX_Click);
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = AccessibleRole.PushButton;
            this.okButtonX.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButtonX.DialogResult = DialogResult.OK;
            this.okButtonX.HoverImage = Valtevel.Properties.Resources.Check_16x16;
            this.okButtonX.Image = Valtevel.Properties.Resources.Check_White_16x16;
            this.okButtonX.Location = new Point(325, 91);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Shape = new RoundRectangleShapeDescriptor();
            this.okButtonX.Size = new Size(88, 26);
            this.okButtonX.TabIndex = 2;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new EventHandler(this.okButtonX_Click);
            // 
            // TimeSpanInputForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(513, 126);
            this.Controls.Add(this.panelEx);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "TimeSpanInputForm";
            this.Text = "Zeiteingabe";
            this.panelEx.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
