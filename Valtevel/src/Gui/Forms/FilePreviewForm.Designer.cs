namespace Valtevel.Gui.Forms {
	partial class FilePreviewForm {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePreviewForm));
			this.panPanel2 = new Valtevel.Gui.Controls.PanPanel();
			this.titleLabel = new Valtevel.Gui.Controls.Input.PanLabel();
			this.panFilePreview = new Valtevel.Gui.Controls.PanFilePreview();
			this.okButtonX = new DevComponents.DotNetBar.ButtonX();
			this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
			this.panPanel2.SuspendLayout();
			this.panPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panPanel2
			// 
			this.panPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.panPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panPanel2.Controls.Add(this.titleLabel);
			this.panPanel2.Controls.Add(this.panFilePreview);
			this.panPanel2.DisabledBackColor = System.Drawing.Color.Empty;
			this.panPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panPanel2.Location = new System.Drawing.Point(0, 0);
			this.panPanel2.Name = "panPanel2";
			this.panPanel2.Size = new System.Drawing.Size(453, 401);
			// 
			// 
			// 
			this.panPanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panPanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panPanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panPanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panPanel2.Style.GradientAngle = 90;
			this.panPanel2.TabIndex = 5;
			this.panPanel2.Transparent = false;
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
			this.titleLabel.Size = new System.Drawing.Size(32, 15);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Text = "#title#";
			// 
			// panFilePreview
			// 
			this.panFilePreview.AllowOpenNew = false;
			this.panFilePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panFilePreview.AutoSize = true;
			this.panFilePreview.File = null;
			this.panFilePreview.Location = new System.Drawing.Point(0, 33);
			this.panFilePreview.Name = "panFilePreview";
			this.panFilePreview.Padding = new System.Windows.Forms.Padding(1);
			this.panFilePreview.Size = new System.Drawing.Size(453, 369);
			this.panFilePreview.TabIndex = 0;
			this.panFilePreview.Transparent = false;
			// 
			// okButtonX
			// 
			this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_16x16;
			this.okButtonX.Location = new System.Drawing.Point(365, 7);
			this.okButtonX.Name = "okButtonX";
			this.okButtonX.Size = new System.Drawing.Size(82, 26);
			this.okButtonX.TabIndex = 11;
			this.okButtonX.Text = "OK";
			this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
			// 
			// panPanel1
			// 
			this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panPanel1.Controls.Add(this.okButtonX);
			this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panPanel1.Location = new System.Drawing.Point(0, 401);
			this.panPanel1.Name = "panPanel1";
			this.panPanel1.Size = new System.Drawing.Size(453, 40);
			// 
			// 
			// 
			this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panPanel1.Style.GradientAngle = 90;
			this.panPanel1.TabIndex = 4;
			this.panPanel1.Transparent = false;
			// 
			// FilePreviewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(453, 441);
			this.Controls.Add(this.panPanel2);
			this.Controls.Add(this.panPanel1);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FilePreviewForm";
			this.Text = "Vorschau";
			this.panPanel2.ResumeLayout(false);
			this.panPanel2.PerformLayout();
			this.panPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Valtevel.Gui.Controls.PanPanel panPanel2;
		private DevComponents.DotNetBar.ButtonX okButtonX;
		private Valtevel.Gui.Controls.PanPanel panPanel1;
		private Valtevel.Gui.Controls.PanFilePreview panFilePreview;
		private Valtevel.Gui.Controls.Input.PanLabel titleLabel;

	}
}
