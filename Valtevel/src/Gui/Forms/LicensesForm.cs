/*
 * Lists the licenses in use: a static list becomes top-level tree nodes on construction, and the
 * selected entry's file text is shown when the form first appears and on each selection change.
 */
using Valtevel.Core.Data;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    public partial class LicensesForm : PanForm
    {
        /// <summary>
        /// Filled once by the static constructor; the Material Design entry carries three nested
        /// entries, two of which reuse the Apache file.
        /// </summary>
        public static List<License> InUse { get; set; } = new List<License>();

        static LicensesForm()
        {
            InUse.Add(new License
            {
                Name = "Google Icons",
                File = "Licenses/Apache License 2.0.txt"
            });

            InUse.Add(new License
            {
                Name = "Material Design",
                File = "Licenses/Pictogrammers Free License.txt",
                Licenses = new List<License>()
                {
                    new License
                    {
                        Name = "Icons: Apache 2.0",
                        File = "Licenses/Apache License 2.0.txt"
                    },
                     new License
                    {
                        Name = "Fonts: Apache 2.0",
                        File = "Licenses/Apache License 2.0.txt"
                    },
                      new License
                    {
                        Name = "Code: MIT",
                        File = "Licenses/MIT License.txt"
                    }
                }
            });
        }

        public License SelectedLicense => panTree.GetSelectedObject<License>();

        public LicensesForm()
        {
            InitializeComponent();

            // Only top-level entries are added here; their LicenseNodes add the nested entries
            // when resolved.
            panTree.Nodes.AddRange(InUse.Select(l => new LicenseNode(l)).ToArray());
        }

        public void RefreshForm()
        {
            // Clears the text box when nothing is selected; otherwise shows the file text, read
            // again from disk on every call.
            if (SelectedLicense != null)
                licenseTextBoxX.Text = SelectedLicense.Content;
            else
                licenseTextBoxX.Text = "";
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            // Fills the text box for the current selection once the form first appears, before any
            // selection change.
            RefreshForm();
        }

        private void panTree_SelectionChanged(object sender, System.EventArgs e) => RefreshForm();
    }
}
