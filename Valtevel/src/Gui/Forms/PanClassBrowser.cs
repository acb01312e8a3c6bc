/*
 * A modal picker that lists the members of a given type in a ClassExplorerTree and returns the
 * property the user picks. The static helpers build the dialog, show it, and read PropertyInfo or
 * PropertyInfoString from the tree only when ShowDialog returns OK. Each selection change
 * re-checks MayClose to enable OK, and both the OK button and a double-click accept only while
 * MayClose holds. Typing in the search box filters the tree's nodes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Valtevel.Gui.Controls;
using Valtevel.Tools;


namespace Valtevel.Gui.Forms
{
    public partial class PanClassBrowser : Form
    {
        public ClassExplorerTree ClassExploreTree
        {
            get
            { return classExplorerTree; }
        }

        public PropertyInfo PropertyInfo
        {
            get { return ClassExploreTree.PropertyInfo; }
        }

        public string PropertyInfoString
        {
            get { return ClassExploreTree.PropertyInfoString; }
        }

        public BrowserSelectionMode SelectionMode { get; set; }

        public bool MayClose 
        {
            // False until the tree reports a PropertyInfo, so OK stays disabled while no property
            // is selected.
            get { return (SelectionMode == BrowserSelectionMode.SingleProperty && classExplorerTree.PropertyInfo != null); }
        }

        public enum BrowserSelectionMode
        {
            SingleProperty
        }

        public static PropertyInfo SelectProperty(Type type, ClassExplorerTree.DisplayPropertyHandler displayHandler = null)
        {
            PanClassBrowser browser = new PanClassBrowser(type, BrowserSelectionMode.SingleProperty, displayHandler);
            // Only Accept produces OK, so Cancel or closing the window returns null.
            return browser.ShowDialog() == DialogResult.OK ? browser.PropertyInfo : null;
        }

        public static string SelectPropertyString(Type type, ClassExplorerTree.DisplayPropertyHandler displayHandler = null)
        {
            PanClassBrowser browser = new PanClassBrowser(type, BrowserSelectionMode.SingleProperty, displayHandler);
            return browser.ShowDialog() == DialogResult.OK ? browser.PropertyInfoString : null;
        }

        PanClassBrowser()
        {
            InitializeComponent();
        }

        public PanClassBrowser(Type type, BrowserSelectionMode selectionMode, ClassExplorerTree.DisplayPropertyHandler displayHandler)
        {
            InitializeComponent();

            classExplorerTree.ExploreType(type, displayHandler, true);

            SelectionMode = selectionMode;
            // Single selection keeps exactly one PropertyInfo for the caller to read.
            classExplorerTree.MultiSelect = false;
       }
        
        /// <summary>
        /// Hides each node whose text does not contain filters[0], ignoring case. An empty segment
        /// matches every node. Visible nodes with a further segment are expanded, and filters[1] is
        /// then applied to their children.
        /// </summary>
        public void Filter(string filter, NodeCollection nodes)
        {
            string[] filters = filter.SplitFirst('.');
            string first = filters[0];
            foreach (Node node in nodes)
            {
                node.Visible = node.Text.ToLower().Contains(first.ToLower());
                if (node.Visible && filters.Length > 1)
                {
                    if (filter.Contains("."))
                        node.Expand();
                    Filter(filters[1], node.Nodes);
                }
            }
        }

        public void RefreshButtons()
        {
            okButtonX.Enabled = MayClose;
        }

        public void Accept()
        {
            // Set before Close so that ShowDialog in the helpers reports OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void okButtonX_Click(object sender, EventArgs e)
        {
            if (MayClose)
                Accept();
        }

        private void classExplorerTree_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            if (MayClose)
                Accept();
        }

        private void closeButtonX_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so a modal ShowDialog returns Cancel.
            Close();
        }

        private void classExplorerTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            RefreshButtons();
        }

        private void searchTextBoxX_TextChanged(object sender, EventArgs e)
        {
            // Re-filters from the root nodes on every text change.
            Filter(searchTextBoxX.Text, classExplorerTree.Nodes);
        }
    }
}
