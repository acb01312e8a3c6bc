/*
 * A reusable control that pairs a text box holding a directory path with a browse button. The
 * Directory property reads and writes the text box directly, and the button's handler opens a
 * chooser seeded with the current path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class DirectoryInput : UserControl
    {
        public DirectoryInput()
        {
            InitializeComponent();
        }

        [Category("Directory")]
        public string Directory
        {
            // The text box is the only storage, so a path the user types in is returned as is.
            get { return directoryTextBoxX.Text; }

            set { directoryTextBoxX.Text = value; }
        }

        private void browseButtonX_Click(object sender, EventArgs e)
        {
            // If the chooser returns null, the current path is written back unchanged.
            Directory = Globals.ChooseDirectory(Directory, "Verzeichnis auswählen") ?? Directory;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.directoryTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.browseButtonX = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // directoryTextBoxX
            // 
            this.directoryTextBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)); ;
            this.directoryTextBoxX.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.directoryTextBoxX.Border.Class = "TextBoxBorder";
            this.directoryTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.directoryTextBoxX.DisabledBackColor = System.Drawing.Color.White;
            this.directoryTextBoxX.ForeColor = System.Drawing.Color.Black;
            this.directoryTextBoxX.Location = new System.Drawing.Point(3, 3);
            this.directoryTextBoxX.Name = "directoryTextBoxX";
            this.directoryTextBoxX.Size = new System.Drawing.Size(253, 20);
            this.directoryTextBoxX.TabIndex = 0;
            // 
            // browseButtonX
            // 
            this.browseButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.browseButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.browseButtonX.Image = global::Valtevel.Properties.Resources.Search_16x16;
            this.browseButtonX.Location = new System.Drawing.Point(262, 3);
            this.browseButtonX.Name = "browseButtonX";
            this.browseButtonX.Size = new System.Drawing.Size(90, 20);
            this.browseButtonX.TabIndex = 1;
            this.browseButtonX.Text = "Browse";
            this.browseButtonX.Click += new System.EventHandler(this.browseButtonX_Click);
            // 
            // DirectoryInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.browseButtonX);
            this.Controls.Add(this.directoryTextBoxX);
            this.Name = "DirectoryInput";
            this.Size = new System.Drawing.Size(355, 27);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX directoryTextBoxX;
        private DevComponents.DotNetBar.ButtonX browseButtonX;
        /// <summary>
        /// Stays null unless the designer code assigns it, which is why Dispose checks for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
    }
}
