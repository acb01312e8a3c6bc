/*
 * Shows a License as a tree node with its name and icon, adding nodes for its nested licenses on
 * resolve.
 */
using DevComponents.AdvTree;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Properties;
using System.Linq;

namespace Valtevel.Gui.Forms
{
    public partial class LicensesForm
    {
        public class LicenseNode : PersistentObjectNode, IKeyNode
        {
            public License License { get; set; }

            public string Key => License.Name;

            public LicenseNode(License license) : base(license)
            {
                License = license;
                Image = Resources.License_16x16;
                Text = License.Name;

                // Marked resolved up front only when there are no nested licenses to add.
                Resolved = License.Licenses.Count == 0;
            }

            protected override void ResolveNode()
            {
                // Clearing first keeps a repeated resolve from adding the children twice.
                Nodes.Clear();
                Nodes.AddRange(License.Licenses.Select(l => new LicenseNode(l)).ToArray());
            }
        }
    }
}
