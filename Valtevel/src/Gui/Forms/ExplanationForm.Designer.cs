namespace Valtevel.Gui.Forms
{
    partial class ExplanationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplanationForm));
            this.transPanel = new System.Windows.Forms.Panel();
            this.textPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.labelPanel = new System.Windows.Forms.Panel();
            this.explanationLabelX = new DevComponents.DotNetBar.LabelX();
            this.showPanel = new System.Windows.Forms.Panel();
            this.helpPanel = new System.Windows.Forms.Panel();
            this.transPanel.SuspendLayout();
            this.textPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.labelPanel.SuspendLayout();
            this.showPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // transPanel
            // 
            this.transPanel.BackColor = System.Drawing.Color.DarkGray;
            this.transPanel.Controls.Add(this.textPanel);
            this.transPanel.Controls.Add(this.showPanel);
            this.transPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transPanel.Location = new System.Drawing.Point(0, 0);
            this.transPanel.Name = "transPanel";
            this.transPanel.Size = new System.Drawing.Size(800, 450);
            this.transPanel.TabIndex = 0;
            this.transPanel.Click += new System.EventHandler(this.transPanel_Click);
            // 
            // textPanel
            // 
            this.textPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(199)))));
            this.textPanel.Controls.Add(this.panel1);
            this.textPanel.Location = new System.Drawing.Point(476, 104);
            this.textPanel.Name = "textPanel";
            this.textPanel.Size = new System.Drawing.Size(281, 296);
            this.textPanel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.okButtonX);
            this.panel1.Controls.Add(this.labelPanel);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 290);
            this.panel1.TabIndex = 3;
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButtonX.HoverImage = global::Valtevel.Properties.Resources.Check_16x16;
            this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_White_16x16;
            this.okButtonX.Location = new System.Drawing.Point(191, 257);
            this.okButtonX.Margin = new System.Windows.Forms.Padding(10);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Size = new System.Drawing.Size(75, 23);
            this.okButtonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.okButtonX.TabIndex = 2;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // 
            // labelPanel
            // 
            this.labelPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPanel.AutoScroll = true;
            this.labelPanel.Controls.Add(this.explanationLabelX);
            this.labelPanel.Location = new System.Drawing.Point(10, 10);
            this.labelPanel.Margin = new System.Windows.Forms.Padding(10);
            this.labelPanel.Name = "labelPanel";
            this.labelPanel.Size = new System.Drawing.Size(255, 227);
            this.labelPanel.TabIndex = 1;
            // 
            // explanationLabelX
            // 
            this.explanationLabelX.AutoSize = true;
            this.explanationLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.explanationLabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.explanationLabelX.Location = new System.Drawing.Point(0, 0);
            this.explanationLabelX.Margin = new System.Windows.Forms.Padding(10);
            this.explanationLabelX.Name = "explanationLabelX";
            this.explanationLabelX.Size = new System.Drawing.Size(56, 21);
            this.explanationLabelX.TabIndex = 0;
            this.explanationLabelX.Text = "labelX1";
            this.explanationLabelX.WordWrap = true;
            // 
            // showPanel
            // 
            this.showPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(67)))), ((int)(((byte)(54)))));
            this.showPanel.Controls.Add(this.helpPanel);
            this.showPanel.Location = new System.Drawing.Point(76, 75);
            this.showPanel.Name = "showPanel";
            this.showPanel.Size = new System.Drawing.Size(240, 210);
            this.showPanel.TabIndex = 1;
            // 
            // helpPanel
            // 
            this.helpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpPanel.BackColor = System.Drawing.Color.DarkGray;
            this.helpPanel.Location = new System.Drawing.Point(5, 5);
            this.helpPanel.Name = "helpPanel";
            this.helpPanel.Size = new System.Drawing.Size(230, 200);
            this.helpPanel.TabIndex = 0;
            this.helpPanel.Click += new System.EventHandler(this.helpPanel_Click);
            // 
            // ExplanationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.transPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExplanationForm";
            this.Text = "ExplanationForm";
            this.TransparencyKey = System.Drawing.Color.DarkGray;
            this.Deactivate += new System.EventHandler(this.ExplanationForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExplanationForm_FormClosing);
            this.Click += new System.EventHandler(this.ExplanationForm_Click);
            this.transPanel.ResumeLayout(false);
            this.textPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.labelPanel.ResumeLayout(false);
            this.labelPanel.PerformLayout();
            this.showPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel transPanel;
        private System.Windows.Forms.Panel showPanel;
        private System.Windows.Forms.Panel helpPanel;
        private System.Windows.Forms.Panel textPanel;
        private DevComponents.DotNetBar.ButtonX okButtonX;
        private System.Windows.Forms.Panel labelPanel;
        private DevComponents.DotNetBar.LabelX explanationLabelX;
        private System.Windows.Forms.Panel panel1;
    }
}
