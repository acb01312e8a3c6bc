using System.Windows.Forms;
using DevComponents.AdvTree;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Default context menu of a PanTree: refresh, expand all, collapse all.
    /// </summary>
    public class PanTreeContextMenu : ContextMenu
    {
        public PanTree Tree { get; private set; }

        public PanTreeContextMenu(PanTree tree)
        {
            Tree = tree;
            MenuItems.Add("Aktualisieren", (o, e) => Tree.RefreshNodes());
            MenuItems.Add("Alle aufklappen", (o, e) => Tree.ExpandAll());
            MenuItems.Add("Alle zuklappen", (o, e) => { foreach (Node node in Tree.Nodes) node.CollapseAll(); });
        }
    }
}
