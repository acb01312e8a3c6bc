namespace Valtevel.Gui.Controls.Input
{
    partial class ShortcutTextBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.startShortcutSamplingButton = new PanButton();
            this.panTextBox = new PanTextBox();
            this.SuspendLayout();
            // 
            // startShortcutSamplingButton
            // 
            this.startShortcutSamplingButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.startShortcutSamplingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startShortcutSamplingButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.startShortcutSamplingButton.Image = global::Valtevel.Properties.Resources.Edit_16x16;
            this.startShortcutSamplingButton.Location = new System.Drawing.Point(209, 3);
            this.startShortcutSamplingButton.Name = "startShortcutSamplingButton";
            this.startShortcutSamplingButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.startShortcutSamplingButton.Size = new System.Drawing.Size(20, 20);
            this.startShortcutSamplingButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.startShortcutSamplingButton.TabIndex = 3;
            this.startShortcutSamplingButton.Click += new System.EventHandler(this.startShortcutSamplingButton_Click);
            // 
            // panTextBox
            // 
            this.panTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.panTextBox.Border.Class = "TextBoxBorder";
            this.panTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.panTextBox.EditingControlDataGridView = null;
            this.panTextBox.EditingControlFormattedValue = null;
            this.panTextBox.EditingControlRowIndex = 0;
            this.panTextBox.EditingControlValueChanged = false;
            this.panTextBox.EditingPanelCursor = null;
            this.panTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.panTextBox.ForeColor = System.Drawing.Color.Black;
            this.panTextBox.Location = new System.Drawing.Point(3, 3);
            this.panTextBox.MaxValue = null;
            this.panTextBox.MinValue = null;
            this.panTextBox.Name = "panTextBox";
            this.panTextBox.NullIfEmpty = false;
            this.panTextBox.NumberFormat = null;
            this.panTextBox.NumberUnit = null;
            this.panTextBox.Owner = null;
            this.panTextBox.PreventEnterBeep = true;
            this.panTextBox.PropertyDescription = null;
            this.panTextBox.PropertyLabel = null;
            this.panTextBox.PropertyName = null;
            this.panTextBox.PropertyType = PanTextBox.DataType.Text;
            this.panTextBox.ReadOnly = true;
            this.panTextBox.Size = new System.Drawing.Size(200, 20);
            this.panTextBox.TabIndex = 2;
            this.panTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.panTextBox_KeyDown);
            // 
            // ShortcutTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.startShortcutSamplingButton);
            this.Controls.Add(this.panTextBox);
            this.Name = "ShortcutTextBox";
            this.Size = new System.Drawing.Size(232, 26);
            this.ResumeLayout(false);
        }

        private PanButton startShortcutSamplingButton;
        private PanTextBox panTextBox;
    }
}
