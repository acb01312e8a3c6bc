namespace Valtevel.Gui.Controls.Input
{
    partial class FileTextBox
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
            this.selectFileButton = new PanButton();
            this.panTextBox = new PanTextBox();
            this.existsPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.existsPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // selectFileButton
            // 
            this.selectFileButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.selectFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectFileButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.selectFileButton.Image = global::Valtevel.Properties.Resources.Edit_16x16;
            this.selectFileButton.Location = new System.Drawing.Point(209, 3);
            this.selectFileButton.Name = "selectFileButton";
            this.selectFileButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.selectFileButton.Size = new System.Drawing.Size(20, 20);
            this.selectFileButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.selectFileButton.TabIndex = 3;
            this.selectFileButton.Click += new System.EventHandler(this.selectFileButton_Click);
            // 
            // panTextBox
            // 
            this.panTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panTextBox.BackColor = System.Drawing.Color.White;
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
            this.panTextBox.Location = new System.Drawing.Point(29, 3);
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
            this.panTextBox.Size = new System.Drawing.Size(174, 20);
            this.panTextBox.TabIndex = 2;
            this.panTextBox.TextChanged += new System.EventHandler(this.panTextBox_TextChanged);
            // 
            // existsPictureBox
            // 
            this.existsPictureBox.Location = new System.Drawing.Point(3, 3);
            this.existsPictureBox.Name = "existsPictureBox";
            this.existsPictureBox.Size = new System.Drawing.Size(20, 20);
            this.existsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.existsPictureBox.TabIndex = 4;
            this.existsPictureBox.TabStop = false;
            // 
            // FileTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.existsPictureBox);
            this.Controls.Add(this.selectFileButton);
            this.Controls.Add(this.panTextBox);
            this.Name = "FileTextBox";
            this.Size = new System.Drawing.Size(232, 26);
            ((System.ComponentModel.ISupportInitialize)(this.existsPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private PanButton selectFileButton;
        private PanTextBox panTextBox;
        private System.Windows.Forms.PictureBox existsPictureBox;
    }
}
