namespace Valtevel.Gui.Forms.Input
{
    partial class TextInputForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextInputForm));
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.cancelButtonX = new DevComponents.DotNetBar.ButtonX();
            this.panPanel2 = new Valtevel.Gui.Controls.PanPanel();
            this.panTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.titleLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panPanel1.SuspendLayout();
            this.panPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panPanel1.Controls.Add(this.okButtonX);
            this.panPanel1.Controls.Add(this.cancelButtonX);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPanel1.Location = new System.Drawing.Point(0, 313);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(401, 40);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 0;
            this.panPanel1.Transparent = false;
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButtonX.HoverImage = global::Valtevel.Properties.Resources.Check_16x16;
            this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_White_16x16;
            this.okButtonX.Location = new System.Drawing.Point(219, 7);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.okButtonX.Size = new System.Drawing.Size(88, 26);
            this.okButtonX.TabIndex = 11;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // 
            // cancelButtonX
            // 
            this.cancelButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButtonX.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.cancelButtonX.Image = global::Valtevel.Properties.Resources.Clear_16x16;
            this.cancelButtonX.Location = new System.Drawing.Point(313, 7);
            this.cancelButtonX.Name = "cancelButtonX";
            this.cancelButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.cancelButtonX.Size = new System.Drawing.Size(82, 26);
            this.cancelButtonX.TabIndex = 12;
            this.cancelButtonX.Text = "Abbruch";
            this.cancelButtonX.Click += new System.EventHandler(this.cancelButtonX_Click);
            // 
            // panPanel2
            // 
            this.panPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panPanel2.Controls.Add(this.panTextBox);
            this.panPanel2.Controls.Add(this.titleLabel);
            this.panPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel2.Location = new System.Drawing.Point(0, 0);
            this.panPanel2.Name = "panPanel2";
            this.panPanel2.Size = new System.Drawing.Size(401, 313);
            this.panPanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel2.Style.GradientAngle = 90;
            this.panPanel2.TabIndex = 4;
            this.panPanel2.Transparent = false;
            // 
            // panTextBox
            // 
            this.panTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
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
            this.panTextBox.Location = new System.Drawing.Point(12, 33);
            this.panTextBox.MaxValue = null;
            this.panTextBox.MinValue = null;
            this.panTextBox.Multiline = true;
            this.panTextBox.Name = "panTextBox";
            this.panTextBox.NullIfEmpty = false;
            this.panTextBox.NumberFormat = null;
            this.panTextBox.NumberUnit = null;
            this.panTextBox.Owner = null;
            this.panTextBox.PreventEnterBeep = true;
            this.panTextBox.PropertyDescription = null;
            this.panTextBox.PropertyLabel = null;
            this.panTextBox.PropertyName = null;
            this.panTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.panTextBox.Size = new System.Drawing.Size(377, 274);
            this.panTextBox.TabIndex = 16;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            // 
            // 
            // 
            this.titleLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.titleLabel.Location = new System.Drawing.Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.PropertyDescription = null;
            this.titleLabel.PropertyFormat = null;
            this.titleLabel.PropertyName = null;
            this.titleLabel.ReadOnly = false;
            this.titleLabel.Size = new System.Drawing.Size(26, 15);
            this.titleLabel.TabIndex = 15;
            this.titleLabel.Text = "#title";
            // 
            // TextInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 353);
            this.Controls.Add(this.panPanel2);
            this.Controls.Add(this.panPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TextInputForm";
            this.Text = "Text-Eingabe";
            this.panPanel1.ResumeLayout(false);
            this.panPanel2.ResumeLayout(false);
            this.panPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
