namespace Valtevel.Gui.Forms
{
    partial class SendMessageForm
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
            this.panDataPanel3 = new Valtevel.Gui.Controls.PanDataPanel();
            this.panPanel3 = new Valtevel.Gui.Controls.PanPanel();
            this.removePanButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.fileListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.contentTextBox3 = new Valtevel.Gui.Controls.PanTextBox();
            this.panLabel7 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.userCheckedListBox3 = new System.Windows.Forms.CheckedListBox();
            this.panLabel8 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.messageTitleTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.panLabel9 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.sendButton = new DevComponents.DotNetBar.ButtonItem();
            this.clearButton = new DevComponents.DotNetBar.ButtonItem();
            this.attachFileButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.panDataPanel3.SuspendLayout();
            this.panPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // panDataPanel3
            // 
            this.panDataPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDataPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panDataPanel3.Controls.Add(this.panPanel3);
            this.panDataPanel3.Controls.Add(this.bar1);
            this.panDataPanel3.DataManager = null;
            this.panDataPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panDataPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDataPanel3.ForceSave = false;
            this.panDataPanel3.Location = new System.Drawing.Point(0, 0);
            this.panDataPanel3.Name = "panDataPanel3";
            this.panDataPanel3.PersistentObject = null;
            this.panDataPanel3.ReadOnly = false;
            this.panDataPanel3.Size = new System.Drawing.Size(1074, 570);
            // 
            // 
            // 
            this.panDataPanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panDataPanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panDataPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panDataPanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDataPanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDataPanel3.Style.GradientAngle = 90;
            this.panDataPanel3.TabIndex = 9;
            this.panDataPanel3.Transparent = false;
            // 
            // panPanel3
            // 
            this.panPanel3.CanvasColor = System.Drawing.SystemColors.Window;
            this.panPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panPanel3.Controls.Add(this.removePanButton);
            this.panPanel3.Controls.Add(this.fileListView);
            this.panPanel3.Controls.Add(this.panLabel1);
            this.panPanel3.Controls.Add(this.contentTextBox3);
            this.panPanel3.Controls.Add(this.panLabel7);
            this.panPanel3.Controls.Add(this.userCheckedListBox3);
            this.panPanel3.Controls.Add(this.panLabel8);
            this.panPanel3.Controls.Add(this.messageTitleTextBox);
            this.panPanel3.Controls.Add(this.panLabel9);
            this.panPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel3.Location = new System.Drawing.Point(0, 57);
            this.panPanel3.Name = "panPanel3";
            this.panPanel3.Size = new System.Drawing.Size(1074, 513);
            // 
            // 
            // 
            this.panPanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel3.Style.GradientAngle = 90;
            this.panPanel3.TabIndex = 1;
            this.panPanel3.Transparent = false;
            // 
            // removePanButton
            // 
            this.removePanButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.removePanButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.removePanButton.Image = global::Valtevel.Properties.Resources.Remove_16x16;
            this.removePanButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.removePanButton.Location = new System.Drawing.Point(645, 314);
            this.removePanButton.Name = "removePanButton";
            this.removePanButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.removePanButton.Size = new System.Drawing.Size(30, 23);
            this.removePanButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.removePanButton.TabIndex = 12;
            this.removePanButton.Click += new System.EventHandler(this.removePanButton_Click);
            // 
            // fileListView
            // 
            this.fileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.fileListView.FullRowSelect = true;
            this.fileListView.Location = new System.Drawing.Point(128, 314);
            this.fileListView.Name = "fileListView";
            this.fileListView.Size = new System.Drawing.Size(511, 156);
            this.fileListView.TabIndex = 11;
            this.fileListView.UseCompatibleStateImageBehavior = false;
            this.fileListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 123;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Verzeichnis";
            this.columnHeader2.Width = 382;
            // 
            // panLabel1
            // 
            // 
            // 
            // 
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.ForeColor = System.Drawing.Color.Black;
            this.panLabel1.Location = new System.Drawing.Point(20, 314);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(75, 23);
            this.panLabel1.TabIndex = 10;
            this.panLabel1.Text = "Datei";
            // 
            // contentTextBox3
            // 
            this.contentTextBox3.AcceptsTab = true;
            this.contentTextBox3.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.contentTextBox3.Border.Class = "TextBoxBorder";
            this.contentTextBox3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contentTextBox3.DisabledBackColor = System.Drawing.Color.White;
            this.contentTextBox3.EditingControlDataGridView = null;
            this.contentTextBox3.EditingControlFormattedValue = null;
            this.contentTextBox3.EditingControlRowIndex = 0;
            this.contentTextBox3.EditingControlValueChanged = false;
            this.contentTextBox3.EditingPanelCursor = null;
            this.contentTextBox3.ErrorColor = System.Drawing.Color.DarkRed;
            this.contentTextBox3.ForeColor = System.Drawing.Color.Black;
            this.contentTextBox3.Location = new System.Drawing.Point(128, 72);
            this.contentTextBox3.MaxValue = null;
            this.contentTextBox3.MinValue = null;
            this.contentTextBox3.Multiline = true;
            this.contentTextBox3.Name = "contentTextBox3";
            this.contentTextBox3.NullIfEmpty = false;
            this.contentTextBox3.NumberFormat = null;
            this.contentTextBox3.NumberUnit = null;
            this.contentTextBox3.Owner = this.panDataPanel3;
            this.contentTextBox3.PreventEnterBeep = true;
            this.contentTextBox3.PropertyDescription = null;
            this.contentTextBox3.PropertyLabel = null;
            this.contentTextBox3.PropertyName = "Content";
            this.contentTextBox3.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.contentTextBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.contentTextBox3.Size = new System.Drawing.Size(511, 211);
            this.contentTextBox3.TabIndex = 2;
            // 
            // panLabel7
            // 
            // 
            // 
            // 
            this.panLabel7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel7.ForeColor = System.Drawing.Color.Black;
            this.panLabel7.Location = new System.Drawing.Point(681, 69);
            this.panLabel7.Name = "panLabel7";
            this.panLabel7.PropertyDescription = null;
            this.panLabel7.PropertyFormat = null;
            this.panLabel7.PropertyName = null;
            this.panLabel7.ReadOnly = false;
            this.panLabel7.Size = new System.Drawing.Size(75, 23);
            this.panLabel7.TabIndex = 5;
            this.panLabel7.Text = "Empfänger";
            // 
            // userCheckedListBox3
            // 
            this.userCheckedListBox3.CheckOnClick = true;
            this.userCheckedListBox3.FormattingEnabled = true;
            this.userCheckedListBox3.Location = new System.Drawing.Point(775, 69);
            this.userCheckedListBox3.Name = "userCheckedListBox3";
            this.userCheckedListBox3.Size = new System.Drawing.Size(226, 214);
            this.userCheckedListBox3.TabIndex = 3;
            // 
            // panLabel8
            // 
            // 
            // 
            // 
            this.panLabel8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel8.ForeColor = System.Drawing.Color.Black;
            this.panLabel8.Location = new System.Drawing.Point(20, 69);
            this.panLabel8.Name = "panLabel8";
            this.panLabel8.PropertyDescription = null;
            this.panLabel8.PropertyFormat = null;
            this.panLabel8.PropertyName = null;
            this.panLabel8.ReadOnly = false;
            this.panLabel8.Size = new System.Drawing.Size(75, 23);
            this.panLabel8.TabIndex = 2;
            this.panLabel8.Text = "Inhalt";
            // 
            // messageTitleTextBox
            // 
            this.messageTitleTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.messageTitleTextBox.Border.Class = "TextBoxBorder";
            this.messageTitleTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.messageTitleTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.messageTitleTextBox.EditingControlDataGridView = null;
            this.messageTitleTextBox.EditingControlFormattedValue = null;
            this.messageTitleTextBox.EditingControlRowIndex = 0;
            this.messageTitleTextBox.EditingControlValueChanged = false;
            this.messageTitleTextBox.EditingPanelCursor = null;
            this.messageTitleTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.messageTitleTextBox.ForeColor = System.Drawing.Color.Black;
            this.messageTitleTextBox.Location = new System.Drawing.Point(128, 26);
            this.messageTitleTextBox.MaxValue = null;
            this.messageTitleTextBox.MinValue = null;
            this.messageTitleTextBox.Name = "messageTitleTextBox";
            this.messageTitleTextBox.NullIfEmpty = false;
            this.messageTitleTextBox.NumberFormat = null;
            this.messageTitleTextBox.NumberUnit = null;
            this.messageTitleTextBox.Owner = null;
            this.messageTitleTextBox.PreventEnterBeep = true;
            this.messageTitleTextBox.PropertyDescription = null;
            this.messageTitleTextBox.PropertyLabel = null;
            this.messageTitleTextBox.PropertyName = null;
            this.messageTitleTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.messageTitleTextBox.Size = new System.Drawing.Size(511, 20);
            this.messageTitleTextBox.TabIndex = 1;
            // 
            // panLabel9
            // 
            // 
            // 
            // 
            this.panLabel9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel9.ForeColor = System.Drawing.Color.Black;
            this.panLabel9.Location = new System.Drawing.Point(20, 26);
            this.panLabel9.Name = "panLabel9";
            this.panLabel9.PropertyDescription = null;
            this.panLabel9.PropertyFormat = null;
            this.panLabel9.PropertyName = null;
            this.panLabel9.ReadOnly = false;
            this.panLabel9.Size = new System.Drawing.Size(75, 23);
            this.panLabel9.TabIndex = 0;
            this.panLabel9.Text = "Titel";
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sendButton,
            this.clearButton,
            this.attachFileButtonItem});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(1074, 57);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.bar1.TabIndex = 6;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // sendButton
            // 
            this.sendButton.Image = global::Valtevel.Properties.Resources.Message_32x32;
            this.sendButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.sendButton.Name = "sendButton";
            this.sendButton.Text = "Nachricht senden";
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Image = global::Valtevel.Properties.Resources.Delete_32x32;
            this.clearButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.clearButton.Name = "clearButton";
            this.clearButton.Text = "Leeren";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // attachFileButtonItem
            // 
            this.attachFileButtonItem.Image = global::Valtevel.Properties.Resources.AttachFile_32x32;
            this.attachFileButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.attachFileButtonItem.Name = "attachFileButtonItem";
            this.attachFileButtonItem.Text = "Dateien anfügen";
            this.attachFileButtonItem.Click += new System.EventHandler(this.attachFileButtonItem_Click);
            // 
            // SendMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 570);
            this.Controls.Add(this.panDataPanel3);
            this.Name = "SendMessageForm";
            this.Text = "Nachrichten senden";
            this.panDataPanel3.ResumeLayout(false);
            this.panPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
