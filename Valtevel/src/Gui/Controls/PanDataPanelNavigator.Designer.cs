namespace Valtevel.Gui.Controls
{
    partial class PanDataPanelNavigator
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
            this.prevButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.actTextBoxItem = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.totalTextBoxItem = new DevComponents.DotNetBar.TextBoxItem();
            this.nextButtonItem = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.prevButtonItem,
            this.itemContainer1,
            this.labelItem1,
            this.itemContainer2,
            this.nextButtonItem});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(745, 41);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // prevButtonItem
            // 
            this.prevButtonItem.Image = global::Valtevel.Properties.Resources.ArrowBack_32x32;
            this.prevButtonItem.Name = "prevButtonItem";
            this.prevButtonItem.Text = "buttonItem1";
            this.prevButtonItem.Click += new System.EventHandler(this.prevButtonItem_Click);
            // 
            // itemContainer1
            // 
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.actTextBoxItem});
            this.itemContainer1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // actTextBoxItem
            // 
            this.actTextBoxItem.Caption = "textBoxItem1";
            this.actTextBoxItem.Name = "actTextBoxItem";
            this.actTextBoxItem.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.actTextBoxItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.actTextBoxItem_KeyDown);
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "von";
            this.labelItem1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelItem1.Width = 40;
            // 
            // itemContainer2
            // 
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.totalTextBoxItem});
            this.itemContainer2.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // totalTextBoxItem
            // 
            this.totalTextBoxItem.Caption = "textBoxItem1";
            this.totalTextBoxItem.Enabled = false;
            this.totalTextBoxItem.Name = "totalTextBoxItem";
            this.totalTextBoxItem.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // nextButtonItem
            // 
            this.nextButtonItem.Image = global::Valtevel.Properties.Resources.ArrowForward_32x32;
            this.nextButtonItem.Name = "nextButtonItem";
            this.nextButtonItem.Click += new System.EventHandler(this.nextButtonItem_Click);
            // 
            // PanDataPanelNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bar1);
            this.Name = "PanDataPanelNavigator";
            this.Size = new System.Drawing.Size(745, 41);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem prevButtonItem;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.TextBoxItem actTextBoxItem;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.TextBoxItem totalTextBoxItem;
        private DevComponents.DotNetBar.ButtonItem nextButtonItem;
    }
}
