/*
 * A single-row control collecting a Windows account name and password. Username and Password read
 * and write the two text boxes directly, so no separate copy of either value is kept. IsValid
 * hands both current values to SystemTools.ValidateUser. The password box masks input with '*',
 * and the Browse button is created disabled.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Valtevel.Tools;
using Valtevel.Properties;

namespace Valtevel.Gui.Controls
{
    public class SelectWindowsPrincipal : UserControl
    {
        DevComponents.DotNetBar.Controls.TextBoxX usernameTextBoxX;
        DevComponents.DotNetBar.Controls.TextBoxX passwordTextBoxX;
        DevComponents.DotNetBar.ButtonX browseButtonX;
        //-------------------------------------------------------------------------
        public string Username
        {
            get { return usernameTextBoxX.Text; }
            set { usernameTextBoxX.Text = value; }
        }

        public string Password
        {
            get { return passwordTextBoxX.Text; }
            set { passwordTextBoxX.Text = value; }
        }
        //-------------------------------------------------------------------------
        private System.ComponentModel.IContainer components = null;

        public SelectWindowsPrincipal()
        {
            InitializeComponent();
        }
        //-------------------------------------------------------------------------
        public bool IsValid { 
            // Nothing is cached: every read calls ValidateUser again with whatever the boxes hold
            // at that moment, including empty text if nothing was typed.
            get { return SystemTools.ValidateUser(Username, Password); } 
        }
        //-------------------------------------------------------------------------
        private void browseButtonX_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("TODO!");
        }
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.usernameTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.passwordTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.browseButtonX = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // usernameTextBoxX
            this.usernameTextBoxX.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.usernameTextBoxX.Border.Class = "TextBoxBorder";
            this.usernameTextBoxX.Location = new System.Drawing.Point(3, 3);
            this.usernameTextBoxX.Name = "usernameTextBoxX";
            this.usernameTextBoxX.Size = new System.Drawing.Size(246, 20);
            this.usernameTextBoxX.TabIndex = 0;
            this.usernameTextBoxX.WatermarkText = "Domain\\Username";
            // passwordTextBoxX
            this.passwordTextBoxX.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.passwordTextBoxX.Border.Class = "TextBoxBorder";
            this.passwordTextBoxX.Location = new System.Drawing.Point(255, 3);
            this.passwordTextBoxX.Name = "passwordTextBoxX";
            this.passwordTextBoxX.PasswordChar = '*';
            this.passwordTextBoxX.Size = new System.Drawing.Size(151, 20);
            this.passwordTextBoxX.TabIndex = 1;
            this.passwordTextBoxX.WatermarkText = "Password";
            // browseButtonX
            this.browseButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.browseButtonX.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.browseButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.browseButtonX.Enabled = false;
            this.browseButtonX.Image = Resources.Search_16x16;
            this.browseButtonX.Location = new System.Drawing.Point(412, 3);
            this.browseButtonX.Name = "browseButtonX";
            this.browseButtonX.Size = new System.Drawing.Size(90, 20);
            this.browseButtonX.TabIndex = 2;
            this.browseButtonX.Text = "Browse";
            this.browseButtonX.Click += new System.EventHandler(this.browseButtonX_Click);
            // SelectWindowsPrincipal
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.browseButtonX);
            this.Controls.Add(this.passwordTextBoxX);
            this.Controls.Add(this.usernameTextBoxX);
            this.Name = "SelectWindowsPrincipal";
            this.Size = new System.Drawing.Size(505, 27);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
