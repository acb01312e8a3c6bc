/*
 * Hosts one PanTabControl that fills the form and is wired up in InitializeComponent. Closing the
 * form closes every tab, and the form closes itself once its tab count falls to zero. The window
 * title follows the selected tab's text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Forms
{
    public partial class PanTabForm : PanForm
    {
        #region Content Members

        [Browsable(false)]
        public PanTabControl PanTabControl => panTabControl;

        #endregion

        public PanTabForm()
        {
            InitializeComponent();
        }

        #region Content Events

        private void JumpTabForm_FormClosed(object sender, 
            FormClosedEventArgs e) => panTabControl.CloseAll();

        private void JumpTabControl_TabCountChanged(object sender, 
            EventArgs e)
        {
            // Any count of zero or below, as after the last tab is closed, closes the form.
            if (panTabControl.TabCount <= 0)
                Close();
        }

        private void JumpTabControl_SelectedTabChanged(object sender, 
            TabStripTabChangedEventArgs e)
        {
            // With no selected tab, the title falls back to "Tabs".
            Text = PanTabControl.SelectedTab?.Text ?? "Tabs";
        }

        #endregion
    }
}
