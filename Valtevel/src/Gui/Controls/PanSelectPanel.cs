/*
 * Supplies an OK/Cancel button strip that is placed on a form; each button sets the hosting form's
 * DialogResult and then closes that form. OK sets the result before raising Accepted, so handlers
 * can still read it and work with the open form before it closes. Button captions are passed
 * through Globals.Translator after the designer code runs. EnableOk reads and writes the OK
 * button's Enabled flag directly.
 */
using System;
using System.Windows.Forms;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Controls
{
    [Obsolete]
    public class PanSelectPanel : UserControl
    {
        #region Private Events
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Public Components
        public DevComponents.DotNetBar.PanelEx buttonPanelEx;
        public DevComponents.DotNetBar.ButtonX okButtonX;
        public DevComponents.DotNetBar.ButtonX cancelButtonX;
        #endregion

        #region Public Events
        public delegate void DataEventHandler(object o, EventArgs e);
        [System.ComponentModel.Category("Result")]
        public event DataEventHandler Accepted;
        #endregion

        #region Constructors
        public PanSelectPanel()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates both buttons and assigns the
            // fixed "OK" and "Cancel" captions that these lines replace.
            okButtonX.Text = Globals.Translator.Translate("OK");
            cancelButtonX.Text = Globals.Translator.Translate("Cancel");
        }
        #endregion

        #region Public Properties
        [System.ComponentModel.Category("Result"), System.ComponentModel.DefaultValue(true)]
        public bool EnableOk
        {
            get { return okButtonX.Enabled; }
            set { okButtonX.Enabled = value; }
        }
        #endregion

        #region Private Methods
        private void cancelButtonX_Click(object sender, EventArgs e)
        {
            // Both handlers assume the panel sits on a form, since they use FindForm's result
            // directly; it is looked up again for each access.
            this.FindForm().DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.FindForm().Close();
        }
        //-------------------------------------------------------------------------
        private void okButtonX_Click(object sender, EventArgs e)
        {
            this.FindForm().DialogResult = System.Windows.Forms.DialogResult.OK;
            // The null check skips raising when nobody has subscribed. Handlers receive the OK
            // button as sender rather than the panel.
            if (Accepted != null)
                Accepted(sender, e);
            // Close runs only after every Accepted handler has returned.
            this.FindForm().Close();
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        //-------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.buttonPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.cancelButtonX = new DevComponents.DotNetBar.ButtonX();
            this.buttonPanelEx.SuspendLayout();
            this.SuspendLayout();
            // buttonPanelEx
            this.buttonPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.buttonPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonPanelEx.Controls.Add(this.okButtonX);
            this.buttonPanelEx.Controls.Add(this.cancelButtonX);
            this.buttonPanelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanelEx.Location = new System.Drawing.Point(0, 0);
            this.buttonPanelEx.Name = "buttonPanelEx";
            this.buttonPanelEx.Size = new System.Drawing.Size(365, 64);
            this.buttonPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.buttonPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.buttonPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.buttonPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.buttonPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.buttonPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.buttonPanelEx.Style.GradientAngle = 90;
            this.buttonPanelEx.TabIndex = 0;
            // okButtonX
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_32x32;
            this.okButtonX.Location = new System.Drawing.Point(11, 8);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Size = new System.Drawing.Size(170, 48);
            this.okButtonX.TabIndex = 1000;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // cancelButtonX
            this.cancelButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.cancelButtonX.Image = global::Valtevel.Properties.Resources.Cancel_32x32;
            this.cancelButtonX.Location = new System.Drawing.Point(187, 8);
            this.cancelButtonX.Name = "cancelButtonX";
            this.cancelButtonX.Size = new System.Drawing.Size(170, 48);
            this.cancelButtonX.TabIndex = 1001;
            this.cancelButtonX.Text = "Cancel";
            this.cancelButtonX.Click += new System.EventHandler(this.cancelButtonX_Click);
            // PanSelectPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonPanelEx);
            this.Name = "PanSelectPanel";
            this.Size = new System.Drawing.Size(365, 64);
            this.buttonPanelEx.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
