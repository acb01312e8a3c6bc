using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Gui.Controls;
using Valtevel.Properties;
using File = Valtevel.Core.Model.FileSystem.File;

namespace Valtevel.Gui.Forms
{
	partial class EditPersistentObjectsForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPersistentObjectsForm));
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.deleteEntryButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
			this.okButtonX = new DevComponents.DotNetBar.ButtonX();
			this.panDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.panPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// bar1
			// 
			this.bar1.AntiAlias = true;
			this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.bar1.IsMaximized = false;
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.deleteEntryButtonItem});
			this.bar1.Location = new System.Drawing.Point(0, 0);
			this.bar1.Name = "bar1";
			this.bar1.Size = new System.Drawing.Size(566, 57);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 0;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			// 
			// deleteEntryButtonItem
			// 
			this.deleteEntryButtonItem.Image = global::Valtevel.Properties.Resources.Delete_32x32;
			this.deleteEntryButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.deleteEntryButtonItem.Name = "deleteEntryButtonItem";
			this.deleteEntryButtonItem.Text = "Löschen";
			this.deleteEntryButtonItem.Click += new System.EventHandler(this.deleteEntryButtonItem_Click);
			// 
			// panPanel1
			// 
			this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panPanel1.Controls.Add(this.okButtonX);
			this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panPanel1.Location = new System.Drawing.Point(0, 366);
			this.panPanel1.Name = "panPanel1";
			this.panPanel1.Size = new System.Drawing.Size(566, 40);
			// 
			// 
			// 
			this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panPanel1.Style.GradientAngle = 90;
			this.panPanel1.TabIndex = 1;
			this.panPanel1.Transparent = false;
			// 
			// okButtonX
			// 
			this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_16x16;
			this.okButtonX.Location = new System.Drawing.Point(464, 9);
			this.okButtonX.Name = "okButtonX";
			this.okButtonX.Size = new System.Drawing.Size(90, 23);
			this.okButtonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.okButtonX.TabIndex = 0;
			this.okButtonX.Text = "OK";
			this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
			// 
			// panDataGridView
			// 
			this.panDataGridView.ActiveType = null;
			this.panDataGridView.ActiveView = null;
			this.panDataGridView.AllowBulkInput = false;
			this.panDataGridView.AllowUserToDeleteRows = false;
			this.panDataGridView.AllowUserToResizeRows = false;
			this.panDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
			this.panDataGridView.AutoShowExport = true;
			this.panDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.panDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.panDataGridView.DataManager = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.panDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
			this.panDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("panDataGridView.Defaults")));
			this.panDataGridView.DisableRendering = false;
			this.panDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panDataGridView.EnableHeadersVisualStyles = false;
			this.panDataGridView.GridColor = System.Drawing.Color.FromArgb(170, 170, 170);
			this.panDataGridView.Location = new System.Drawing.Point(0, 57);
			this.panDataGridView.ModuleName = null;
			this.panDataGridView.Name = "panDataGridView";
			this.panDataGridView.OwningObj = null;
			this.panDataGridView.PanColumns = null;
			this.panDataGridView.PersistentType = null;
			this.panDataGridView.PropertyDescription = null;
			this.panDataGridView.PropertyLabel = null;
			this.panDataGridView.PropertyName = null;
			this.panDataGridView.ShowRowColors = true;
			this.panDataGridView.Size = new System.Drawing.Size(566, 309);
			this.panDataGridView.SumColumns = null;
			this.panDataGridView.TabIndex = 5;
			this.panDataGridView.UserProperties = null;
			this.panDataGridView.SelectionChanged += new System.EventHandler(this.panDataGridView_SelectionChanged);
			// 
			// EditPersistentObjectsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(566, 406);
			this.Controls.Add(this.panDataGridView);
			this.Controls.Add(this.panPanel1);
			this.Controls.Add(this.bar1);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EditPersistentObjectsForm";
			this.Text = "Einträge bearbeiten";
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.panPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panDataGridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Bar bar1;
		private ButtonItem deleteEntryButtonItem;
		private PanPanel panPanel1;
		private ButtonX okButtonX;
		private PanDataGridView panDataGridView;
	}
}
