/*
 * Shows an about dialog: the constructor builds the designer layout, then RefreshForm fills the
 * window title and labels from Globals, and the close button shuts the form.
 */
using System;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms.Internal
{
    public partial class AboutForm : PanForm
    {
        #region Constructors

        public AboutForm()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the labels; until then they show "#".
            this.RefreshForm();
        }

        #endregion
        #region Methods

        public void RefreshForm()
        {
            this.Text = "Über " + Globals.ApplicationName;
            this.versionLabel.Text = Globals.Application.Version.ToString();
            this.nameLabel.Text = Globals.ApplicationName;
        }

        #endregion
        #region Event handlers

        /// <summary>
        /// Handle click on close button.
        /// </summary>
        private void panButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
