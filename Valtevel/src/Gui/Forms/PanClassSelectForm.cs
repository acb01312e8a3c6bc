using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Core.Data;

namespace Valtevel.Gui.Forms
{
    /// <summary>
    /// This form lets the user select a type from all the types that can be found in all dlls connected to the application.
    /// </summary>
    public partial class PanClassSelectForm : Form
    {
        /// <summary>
        /// Shows a select class form to the user. Returns null in case the user chooses to cancel.
        /// </summary>
        /// <param name="baseType">Optional shows only classes that are of the specified basetype. If a class doesn't has any subclasses deriving from that class the class will not appear.</param>
        /// <param name="title">Optionally changes the default title of the form</param>
        public static Type SelectClass(Type baseType = null, string title = null)
        {
            // A null base type falls back to IPersistent, so the tree is always filtered by some
            // base type.
            var form = new PanClassSelectForm(baseType ?? typeof(IPersistent));
            Type selectedType = null;
            // The constructor turns multi-select on; it is switched off here, after construction,
            // so this helper lets the user pick exactly one type.
            form.classExplorerTree.MultiSelect = false;
            form.Text = string.IsNullOrEmpty(title) ? form.Text : title;
            if (form.ShowDialog() == DialogResult.OK)
            {
                selectedType = form.SelectedType;
            }
            return selectedType;
        }


        public PanClassSelectForm() : this(typeof(IPersistent)) { }

        public PanClassSelectForm(Type baseType)
        {
            InitializeComponent();            
            // Must follow InitializeComponent, which creates the tree.
            classExplorerTree.Init(baseType);
            classExplorerTree.MultiSelect = true;
        }

        public ClassExplorerTree ClassExploreTree
        {
            get { return classExplorerTree; }
        }

        public Type SelectedType
        {
            get 
            {
                return ClassExploreTree.Type;
            }
        }

        public void Accept()
        {
            // With nothing selected, Accept does nothing and the dialog stays open. Closing it any
            // other way leaves the result not OK, so SelectClass returns null.
            if (SelectedType != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void okButtonX_Click(object sender, EventArgs e)
        {
            Accept();
        }

        private void classExplorerTree_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            // Double-clicks on nodes that are not TypeNode are ignored.
            if (e.Node is TypeNode) Accept();
        }
    }
}
