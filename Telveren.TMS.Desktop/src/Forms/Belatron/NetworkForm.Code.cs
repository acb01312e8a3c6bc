/*
 * Shows network settings for a BeagleBone. The radio buttons enable or disable the address panels.
 * Export turns the field values into a JSON-like string for debug output. Print passes the whole
 * outer panel to a preview.
 */
#region Using
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Windows.Forms;
#endregion
namespace Telveren.TMS.Desktop.Forms.Belatron
{
    #region NetworkForm
    public partial class NetworkForm : Form
    {
        #region Constructor
        public NetworkForm()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Buttons
        private void NetworkForm_Load(object sender, EventArgs e)
        {
            // Runs once on load so the panels match the radio buttons set in the designer.
            this.RefreshButtons();
        }
        public void RefreshButtons()
        {
            this.ethernetPanel.Enabled = this.ethernetActiveRadioButton.Checked;            
            // Inverted: checking DHCP "Aktiv" disables the manual address fields. Because
            // dhcpPanel sits inside ethernetPanel, turning Ethernet off also disables it.
            this.dhcpPanel.Enabled = !this.dhcpActiveRadioButton.Checked;
        }
        private void ethernetActiveRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }        
        private void dhcpActiveRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }
        #endregion

        #region ExportButtons
        private void exportButton_Click(object sender, EventArgs e)
        {            
            
            var test = new
            {
                ethernetActive = this.ethernetActiveRadioButton.Checked,
                dhcpActive = this.dhcpActiveRadioButton.Checked,
                ip = this.ipTextBox.Text,
                subnet = this.subnetTextBox.Text,
                gateway = this.gatewayTextBox.Text,
                dns = this.dnsTextBox.Text,
                hostname = this.hostnameTextBox.Text
            };

            // Every comma becomes a period, including the separators between members. Every space
            // is removed, including spaces inside values such as the hostname.
            string json = JsonConvert.SerializeObject(test).Replace(",", ".").Replace(" ","");
            // The result goes only to the debug listeners.
            Debug.WriteLine("BeagleBoneBlack Networking Settings\n" + json);
        }
        #endregion

        #region PrintButtons
        private void printButton_Click(object sender, EventArgs e)
        {
            // shadowPanel2 fills the form, so the toolbar is part of what gets printed.
            var network = new Papyrus(shadowPanel2);
            network.PrintPreview();
        }
        #endregion
    }
    #endregion
}
