namespace Valtevel.Gui.Controls
{
	partial class JsonExplorer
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JsonExplorer));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panel2 = new System.Windows.Forms.Panel();
			this.bar = new DevComponents.DotNetBar.Bar();
			this.upButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.addButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.deleteButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.pathTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.dgv = new PanDataGridView();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.dgv);
			this.panel2.Controls.Add(this.pathTextBoxX);
			this.panel2.Controls.Add(this.bar);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(302, 308);
			this.panel2.TabIndex = 1;
			// 
			// bar
			// 
			this.bar.AntiAlias = true;
			this.bar.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
			this.bar.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.bar.IsMaximized = false;
			this.bar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.upButtonItem,
			this.addButtonItem,
			this.deleteButtonItem});
			this.bar.Location = new System.Drawing.Point(0, 0);
			this.bar.Name = "bar";
			this.bar.RoundCorners = false;
			this.bar.Size = new System.Drawing.Size(302, 25);
			this.bar.Stretch = true;
			this.bar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.bar.TabIndex = 0;
			this.bar.TabStop = false;
			this.bar.Text = "bar1";
			// 
			// upButtonItem
			// 
			this.upButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.upButtonItem.Enabled = false;
			this.upButtonItem.Image = global::Valtevel.Properties.Resources.ArrowBack_16x16;
			this.upButtonItem.Name = "upButtonItem";
			this.upButtonItem.Text = "Zurück";
			this.upButtonItem.Click += new System.EventHandler(this.upButtonItem_Click);
			// 
			// addButtonItem
			// 
			this.addButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.addButtonItem.Image = global::Valtevel.Properties.Resources.Add_16x16;
			this.addButtonItem.Name = "addButtonItem";
			this.addButtonItem.Text = "Hinzufügen";
			this.addButtonItem.Click += new System.EventHandler(this.addButtonItem_Click);
			// 
			// deleteButtonItem
			// 
			this.deleteButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.deleteButtonItem.Enabled = false;
			this.deleteButtonItem.Image = global::Valtevel.Properties.Resources.Delete_16x16;
			this.deleteButtonItem.Name = "deleteButtonItem";
			this.deleteButtonItem.Text = "Löschen";
			this.deleteButtonItem.Click += new System.EventHandler(this.deleteButtonItem_Click);
			// 
			// pathTextBoxX
			// 
			this.pathTextBoxX.BackColor = System.Drawing.Color.White;
			this.pathTextBoxX.Border.Class = "TextBoxBorder";
			this.pathTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pathTextBoxX.DisabledBackColor = System.Drawing.Color.White;
			this.pathTextBoxX.Dock = System.Windows.Forms.DockStyle.Top;
			this.pathTextBoxX.ForeColor = System.Drawing.Color.Black;
			this.pathTextBoxX.Location = new System.Drawing.Point(0, 25);
			this.pathTextBoxX.Name = "pathTextBoxX";
			this.pathTextBoxX.PreventEnterBeep = true;
			this.pathTextBoxX.ReadOnly = true;
			this.pathTextBoxX.Size = new System.Drawing.Size(302, 20);
			this.pathTextBoxX.TabIndex = 2;
			// 
			// dgv
			// 
			this.dgv.ActiveType = null;
			this.dgv.ActiveView = null;
			this.dgv.AllowBulkInput = false;
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToResizeRows = false;
			this.dgv.Autosave = PanDataGridView.AutosaveMode.CellEdit;
			this.dgv.BackgroundColor = System.Drawing.Color.White;
			this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv.DataManager = null;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgv.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dgv.Defaults")));
			this.dgv.DisableRendering = false;
			this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgv.EnableHeadersVisualStyles = false;
			this.dgv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this.dgv.Location = new System.Drawing.Point(0, 45);
			this.dgv.ModuleName = null;
			this.dgv.Name = "dgv";
			this.dgv.OwningObj = null;
			this.dgv.PanColumns = null;
			this.dgv.PersistentType = null;
			this.dgv.PropertyDescription = null;
			this.dgv.PropertyLabel = null;
			this.dgv.PropertyName = null;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgv.RowHeadersVisible = false;
			this.dgv.Size = new System.Drawing.Size(302, 263);
			this.dgv.SumColumns = null;
			this.dgv.TabIndex = 1;
			this.dgv.UserProperties = null;
			this.dgv.UserPropertiesEnabled = true;
			this.dgv.ViewName = null;
			this.dgv.AfterSave += new PanDataGridView.DataEventHandler(this.dgv_AfterSave);
			this.dgv.SelectedObjectChanged += new PanDataGridView.DataEventHandler(this.dgv_SelectedObjectChanged);
			this.dgv.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
			// 
			// JsonExplorer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Name = "JsonExplorer";
			this.Size = new System.Drawing.Size(302, 308);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel panel2;
		private PanDataGridView dgv;
		private DevComponents.DotNetBar.Bar bar;
		private DevComponents.DotNetBar.ButtonItem upButtonItem;
		private DevComponents.DotNetBar.ButtonItem addButtonItem;
		private DevComponents.DotNetBar.ButtonItem deleteButtonItem;
		private DevComponents.DotNetBar.Controls.TextBoxX pathTextBoxX;
	}
}
