namespace Valtevel.Gui.Forms
{
    partial class PanSearchForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanSearchForm));
            this.searchPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.buttonPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.panDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.okButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.cancelButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.panSearchBox = new Valtevel.Gui.Controls.PanSearchBox();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.searchPanelEx.SuspendLayout();
            this.buttonPanelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // searchPanelEx
            // 
            this.searchPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.searchPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.searchPanelEx.Controls.Add(this.panSearchBox);
            this.searchPanelEx.Controls.Add(this.panLabel1);
            this.searchPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.searchPanelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchPanelEx.Location = new System.Drawing.Point(0, 0);
            this.searchPanelEx.Name = "searchPanelEx";
            this.searchPanelEx.Size = new System.Drawing.Size(800, 46);
            this.searchPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.searchPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.searchPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.searchPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.searchPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.searchPanelEx.Style.GradientAngle = 90;
            this.searchPanelEx.TabIndex = 0;
            // 
            // buttonPanelEx
            // 
            this.buttonPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.buttonPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonPanelEx.Controls.Add(this.okButton);
            this.buttonPanelEx.Controls.Add(this.cancelButton);
            this.buttonPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.buttonPanelEx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanelEx.Location = new System.Drawing.Point(0, 386);
            this.buttonPanelEx.Name = "buttonPanelEx";
            this.buttonPanelEx.Size = new System.Drawing.Size(800, 64);
            this.buttonPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.buttonPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.buttonPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.buttonPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.buttonPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.buttonPanelEx.Style.GradientAngle = 90;
            this.buttonPanelEx.TabIndex = 7;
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
            this.panDataGridView.Location = new System.Drawing.Point(0, 46);
            this.panDataGridView.ModuleName = null;
            this.panDataGridView.Name = "panDataGridView";
            this.panDataGridView.OwningObj = null;
            this.panDataGridView.PanColumns = null;
            this.panDataGridView.PersistentType = null;
            this.panDataGridView.PropertyDescription = null;
            this.panDataGridView.PropertyLabel = null;
            this.panDataGridView.PropertyName = null;
            this.panDataGridView.ShowFilter = false;
            this.panDataGridView.Size = new System.Drawing.Size(800, 340);
            this.panDataGridView.SumColumns = null;
            this.panDataGridView.TabIndex = 8;
            this.panDataGridView.UserProperties = null;
            this.panDataGridView.UserPropertiesEnabled = true;
            this.panDataGridView.ViewName = null;
            this.panDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.panDataGridView_CellMouseDoubleClick);
            this.panDataGridView.SelectionChanged += new System.EventHandler(this.panDataGridView_SelectionChanged);
            // 
            // okButton
            // 
            this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(592, 17);
            this.okButton.Name = "okButton";
            this.okButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.okButton.Size = new System.Drawing.Size(94, 32);
            this.okButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.okButton.TabIndex = 413;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.cancelButton.Location = new System.Drawing.Point(692, 17);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.cancelButton.Size = new System.Drawing.Size(91, 32);
            this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cancelButton.TabIndex = 414;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panSearchBox
            // 
            this.panSearchBox.BackColor = System.Drawing.Color.White;
            this.panSearchBox.Border.Class = "TextBoxBorder";
            this.panSearchBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panSearchBox.DisabledBackColor = System.Drawing.Color.White;
            this.panSearchBox.ForeColor = System.Drawing.Color.Black;
            this.panSearchBox.Location = new System.Drawing.Point(67, 12);
            this.panSearchBox.Name = "panSearchBox";
            this.panSearchBox.PreventEnterBeep = true;
            this.panSearchBox.Size = new System.Drawing.Size(721, 20);
            this.panSearchBox.TabIndex = 1;
            this.panSearchBox.UserProperties = null;
            this.panSearchBox.WatermarkText = "Suchen";
            this.panSearchBox.Search += new Valtevel.Gui.Controls.PanSearchBox.SearchEventHandler(this.panSearchBox_Search);
            // 
            // panLabel1
            // 
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Location = new System.Drawing.Point(13, 12);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(48, 20);
            this.panLabel1.TabIndex = 0;
            this.panLabel1.Text = "Suchen";
            // 
            // PanSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panDataGridView);
            this.Controls.Add(this.buttonPanelEx);
            this.Controls.Add(this.searchPanelEx);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PanSearchForm";
            this.Text = "Suchen...";
            this.searchPanelEx.ResumeLayout(false);
            this.buttonPanelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx searchPanelEx;
        private Valtevel.Gui.Controls.PanSearchBox panSearchBox;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel1;
        private DevComponents.DotNetBar.PanelEx buttonPanelEx;
        private Valtevel.Gui.Controls.Input.PanButton okButton;
        private Valtevel.Gui.Controls.Input.PanButton cancelButton;
        private Valtevel.Gui.Controls.PanDataGridView panDataGridView;
    }
}
