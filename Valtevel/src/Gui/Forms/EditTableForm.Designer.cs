namespace Valtevel.Gui.Forms
{
   partial class EditTableForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private DevComponents.DotNetBar.Bar bar1;

      private Controls.PanDataGridView panDataGridView;
      private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
      private DevComponents.DotNetBar.ButtonItem addButtonItem;
      private DevComponents.DotNetBar.ButtonItem saveButtonItem;
      private DevComponents.DotNetBar.ButtonItem saveAndCloseButtonItem;
      private DevComponents.DotNetBar.ButtonItem deleteButtonItem;
        private DevComponents.DotNetBar.ButtonItem okButtonItem;
        private DevComponents.DotNetBar.ButtonItem cancelButtonItem;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTableForm));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.addButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveAndCloseButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.deleteButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.panDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.okButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.cancelButtonItem = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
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
            this.refreshButtonItem,
            this.okButtonItem,
            this.cancelButtonItem,
            this.addButtonItem,
            this.saveButtonItem,
            this.saveAndCloseButtonItem,
            this.deleteButtonItem});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(800, 57);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 5;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // refreshButtonItem
            // 
            this.refreshButtonItem.Image = global::Valtevel.Properties.Resources.Refresh_32x32;
            this.refreshButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.refreshButtonItem.Name = "refreshButtonItem";
            this.refreshButtonItem.Text = "Aktualisieren";
            this.refreshButtonItem.Click += new System.EventHandler(this.refreshButtonItem_Click);
            // 
            // addButtonItem
            // 
            this.addButtonItem.Image = global::Valtevel.Properties.Resources.Add_32x32;
            this.addButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.addButtonItem.Name = "addButtonItem";
            this.addButtonItem.Text = "Neu";
            this.addButtonItem.Click += new System.EventHandler(this.addButtonItem_Click);
            // 
            // saveButtonItem
            // 
            this.saveButtonItem.Image = global::Valtevel.Properties.Resources.Save_32x32;
            this.saveButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.saveButtonItem.Name = "saveButtonItem";
            this.saveButtonItem.Text = "Speichern";
            this.saveButtonItem.Click += new System.EventHandler(this.saveButtonItem_Click);
            // 
            // saveAndCloseButtonItem
            // 
            this.saveAndCloseButtonItem.Image = global::Valtevel.Properties.Resources.DiscFull_32x32;
            this.saveAndCloseButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.saveAndCloseButtonItem.Name = "saveAndCloseButtonItem";
            this.saveAndCloseButtonItem.Text = "Speichern und schließen";
            this.saveAndCloseButtonItem.Click += new System.EventHandler(this.saveAndCloseButtonItem_Click);
            // 
            // deleteButtonItem
            // 
            this.deleteButtonItem.Enabled = false;
            this.deleteButtonItem.Image = global::Valtevel.Properties.Resources.Delete_32x32;
            this.deleteButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.deleteButtonItem.Name = "deleteButtonItem";
            this.deleteButtonItem.Text = "Löschen";
            this.deleteButtonItem.Click += new System.EventHandler(this.deleteButtonItem_Click);
            // 
            // panDataGridView
            // 
            this.panDataGridView.ActiveType = null;
            this.panDataGridView.ActiveView = null;
            this.panDataGridView.AllowBulkInput = false;
            this.panDataGridView.AllowUserToAddRows = false;
            this.panDataGridView.AllowUserToDeleteRows = false;
            this.panDataGridView.AllowUserToResizeRows = false;
            this.panDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.panDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.panDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.panDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.panDataGridView.DataManager = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.panDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.panDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("panDataGridView.Defaults")));
            this.panDataGridView.DisableRendering = false;
            this.panDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDataGridView.EnableHeadersVisualStyles = false;
            this.panDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.panDataGridView.Location = new System.Drawing.Point(0, 57);
            this.panDataGridView.ModuleName = null;
            this.panDataGridView.Name = "panDataGridView";
            this.panDataGridView.OwningObj = null;
            this.panDataGridView.PanColumns = null;
            this.panDataGridView.PersistentType = null;
            this.panDataGridView.PropertyDescription = null;
            this.panDataGridView.PropertyLabel = null;
            this.panDataGridView.PropertyName = null;
            this.panDataGridView.Size = new System.Drawing.Size(800, 393);
            this.panDataGridView.SumColumns = null;
            this.panDataGridView.TabIndex = 9;
            this.panDataGridView.UserProperties = null;
            this.panDataGridView.UserPropertiesEnabled = true;
            this.panDataGridView.ViewName = null;
            this.panDataGridView.SelectedObjectChanged += new Valtevel.Gui.Controls.PanDataGridView.DataEventHandler(this.panDataGridView_SelectedObjectChanged);
            // 
            // okButtonItem
            // 
            this.okButtonItem.Image = global::Valtevel.Properties.Resources.Check_32x32;
            this.okButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.okButtonItem.Name = "okButtonItem";
            this.okButtonItem.Text = "Ok";
            this.okButtonItem.Visible = false;
            this.okButtonItem.Click += new System.EventHandler(this.okButtonItem_Click);
            // 
            // cancelButtonItem
            // 
            this.cancelButtonItem.Image = global::Valtevel.Properties.Resources.Cancel_32x32;
            this.cancelButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.cancelButtonItem.Name = "cancelButtonItem";
            this.cancelButtonItem.Text = "Abbrechen";
            this.cancelButtonItem.Visible = false;
            this.cancelButtonItem.Click += new System.EventHandler(this.cancelButtonItem_Click);
            // 
            // EditTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panDataGridView);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditTableForm";
            this.Text = "Tabelle bearbeiten";
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDataGridView)).EndInit();
            this.ResumeLayout(false);

      }
      #endregion

   }
}
