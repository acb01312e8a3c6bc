namespace Valtevel.Gui.Controls.ScrollControls {
    partial class ScrollControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.fillSpacePanel = new System.Windows.Forms.Panel();
            this.panHorizontalScrollBar = new Valtevel.Gui.Controls.ScrollControls.PanHorizontalScrollBar();
            this.panVerticalScrollBar = new Valtevel.Gui.Controls.ScrollControls.PanVerticalScrollBar();
            this.SuspendLayout();
            // 
            // richTextBox
            // 
            this.richTextBox.AcceptsTab = true;
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox.DetectUrls = false;
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox.Location = new System.Drawing.Point(0, 0);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox.Size = new System.Drawing.Size(305, 264);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = "";
            this.richTextBox.WordWrap = false;
            this.richTextBox.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
            this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // fillSpacePanel
            // 
            this.fillSpacePanel.Location = new System.Drawing.Point(0, 0);
            this.fillSpacePanel.Name = "fillSpacePanel";
            this.fillSpacePanel.Size = new System.Drawing.Size(20, 20);
            this.fillSpacePanel.TabIndex = 3;
            this.fillSpacePanel.Visible = false;
            // 
            // panHorizontalScrollBar
            // 
            this.panHorizontalScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panHorizontalScrollBar.Location = new System.Drawing.Point(0, 264);
            this.panHorizontalScrollBar.Name = "panHorizontalScrollBar";
            this.panHorizontalScrollBar.ScrollBarBlockHeight = 30;
            this.panHorizontalScrollBar.ScrollBarEnabled = true;
            this.panHorizontalScrollBar.ScrollBarSize = 20;
            this.panHorizontalScrollBar.ScrollPosition = 20F;
            this.panHorizontalScrollBar.ScrollStep = 1F;
            this.panHorizontalScrollBar.Size = new System.Drawing.Size(305, 20);
            this.panHorizontalScrollBar.TabIndex = 2;
            this.panHorizontalScrollBar.ScrollPositionChanged += new System.EventHandler<Valtevel.Gui.Controls.ScrollControls.PanScrollBar.ScrollEventArgs>(this.panHorizontalScrollBar_ScrollPositionChanged);
            // 
            // panVerticalScrollBar
            // 
            this.panVerticalScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.panVerticalScrollBar.Location = new System.Drawing.Point(305, 0);
            this.panVerticalScrollBar.Name = "panVerticalScrollBar";
            this.panVerticalScrollBar.ScrollBarBlockHeight = 30;
            this.panVerticalScrollBar.ScrollBarEnabled = true;
            this.panVerticalScrollBar.ScrollBarSize = 20;
            this.panVerticalScrollBar.ScrollPosition = 20F;
            this.panVerticalScrollBar.ScrollStep = 1F;
            this.panVerticalScrollBar.Size = new System.Drawing.Size(20, 284);
            this.panVerticalScrollBar.TabIndex = 1;
            this.panVerticalScrollBar.ScrollPageUp += new System.EventHandler(this.panScrollBar1_ScrollPageUp);
            this.panVerticalScrollBar.ScrollPageDown += new System.EventHandler(this.panScrollBar1_ScrollPageDown);
            this.panVerticalScrollBar.OnMarkClick += new System.EventHandler<Valtevel.Gui.Controls.ScrollControls.PanScrollBar.ScrollMarkEventArgs>(this.panScrollBar1_OnMarkClick);
            this.panVerticalScrollBar.ScrollPositionChanged += new System.EventHandler<Valtevel.Gui.Controls.ScrollControls.PanScrollBar.ScrollEventArgs>(this.panScrollBar1_ScrollPositionChanged);
            // 
            // ScrollControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.panHorizontalScrollBar);
            this.Controls.Add(this.panVerticalScrollBar);
            this.Controls.Add(this.fillSpacePanel);
            this.Name = "ScrollControl";
            this.Size = new System.Drawing.Size(325, 284);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.RichTextBox richTextBox;
        private PanVerticalScrollBar panVerticalScrollBar;
        private PanHorizontalScrollBar panHorizontalScrollBar;
        private System.Windows.Forms.Panel fillSpacePanel;
    }
}
