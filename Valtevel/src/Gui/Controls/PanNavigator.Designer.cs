namespace Valtevel.Gui.Controls
{
    partial class PanNavigator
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
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.firstButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.prevButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.activeIndexTextBoxItem = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.totalsTextBoxItem = new DevComponents.DotNetBar.TextBoxItem();
            this.nextButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.lastButtonItem = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.firstButtonItem,
            this.prevButtonItem,
            this.activeIndexTextBoxItem,
            this.labelItem1,
            this.totalsTextBoxItem,
            this.nextButtonItem,
            this.lastButtonItem});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(287, 25);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // firstButtonItem
            // 
            this.firstButtonItem.Image = global::Valtevel.Properties.Resources.SubdirectoryArrowLeft_16x16;
            this.firstButtonItem.Name = "firstButtonItem";
            this.firstButtonItem.Text = "buttonItem1";
            this.firstButtonItem.Click += new System.EventHandler(this.firstButtonItem_Click);
            // 
            // prevButtonItem
            // 
            this.prevButtonItem.Image = global::Valtevel.Properties.Resources.ArrowBack_16x16;
            this.prevButtonItem.Name = "prevButtonItem";
            this.prevButtonItem.Text = "buttonItem1";
            this.prevButtonItem.Click += new System.EventHandler(this.prevButtonItem_Click);
            // 
            // activeIndexTextBoxItem
            // 
            this.activeIndexTextBoxItem.Enabled = false;
            this.activeIndexTextBoxItem.Name = "activeIndexTextBoxItem";
            this.activeIndexTextBoxItem.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.activeIndexTextBoxItem.TextChanged += new System.EventHandler(this.activeIndexTextBoxItem_TextChanged);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "von";
            // 
            // totalsTextBoxItem
            // 
            this.totalsTextBoxItem.Enabled = false;
            this.totalsTextBoxItem.Name = "totalsTextBoxItem";
            this.totalsTextBoxItem.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // nextButtonItem
            // 
            this.nextButtonItem.Image = global::Valtevel.Properties.Resources.ArrowForward_16x16;
            this.nextButtonItem.Name = "nextButtonItem";
            this.nextButtonItem.Text = "buttonItem1";
            this.nextButtonItem.Click += new System.EventHandler(this.nextButtonItem_Click);
            // 
            // lastButtonItem
            // 
            this.lastButtonItem.Image = global::Valtevel.Properties.Resources.SubdirectoryArrowRight_16x16;
            this.lastButtonItem.Name = "lastButtonItem";
            this.lastButtonItem.Text = "buttonItem1";
            this.lastButtonItem.Click += new System.EventHandler(this.lastButtonItem_Click);
            // 
            // PanNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.bar1);
            this.MaximumSize = new System.Drawing.Size(0, 24);
            this.MinimumSize = new System.Drawing.Size(0, 24);
            this.Name = "PanNavigator";
            this.Size = new System.Drawing.Size(287, 24);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem firstButtonItem;
        private DevComponents.DotNetBar.ButtonItem prevButtonItem;
        private DevComponents.DotNetBar.TextBoxItem activeIndexTextBoxItem;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.TextBoxItem totalsTextBoxItem;
        private DevComponents.DotNetBar.ButtonItem nextButtonItem;
        private DevComponents.DotNetBar.ButtonItem lastButtonItem;
    }
}
