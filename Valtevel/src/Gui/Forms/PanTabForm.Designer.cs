using System.ComponentModel;
using DevComponents.DotNetBar;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Forms
{
    partial class PanTabForm
    {
        #region Component Members

        private PanTabControl panTabControl;

        private IContainer components = null;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer

        private void InitializeComponent()
        {
            // ReSharper disable once ResourceItemNotResolved
            // ReSharper disable once StringLiteralTypo
            var resources = new ComponentResourceManager(typeof(PanTabForm));
            this.panTabControl = new PanTabControl();
            ((ISupportInitialize)(this.panTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // jumpTabControl
            // 
            this.panTabControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panTabControl.CanReorderTabs = true;
            this.panTabControl.CloseButtonOnTabsVisible = true;
            this.panTabControl.CloseButtonPosition = eTabCloseButtonPosition.Right;
            this.panTabControl.CloseButtonVisible = true;
            this.panTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTabControl.FixedTabSize = new System.Drawing.Size(0, 33);
            this.panTabControl.ForeColor = System.Drawing.Color.Black;
            this.panTabControl.Location = new System.Drawing.Point(0, 0);
            this.panTabControl.Name = "jumpTabControl";
            this.panTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTabControl.SelectedTabIndex = -1;
            this.panTabControl.Size = new System.Drawing.Size(800, 450);
            this.panTabControl.Style = eTabStripStyle.Dotnet4;
            this.panTabControl.TabCloseButtonHot = (System.Drawing.Image)resources.GetObject("jumpTabControl.TabCloseButtonHot");
            this.panTabControl.TabCloseButtonNormal = (System.Drawing.Image)resources.GetObject("jumpTabControl.TabCloseButtonNormal");
            this.panTabControl.TabIndex = 0;
            this.panTabControl.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl.TempTab = null;
            this.panTabControl.Text = "jumpTabControl1";
            this.panTabControl.TabCountChanged += JumpTabControl_TabCountChanged;
            this.panTabControl.SelectedTabChanged += JumpTabControl_SelectedTabChanged;
            // 
            // JumpTabForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panTabControl);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "JumpTabForm";
            this.Text = "JumpTabForm";
            this.FormClosed += JumpTabForm_FormClosed;
            ((ISupportInitialize)(this.panTabControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
