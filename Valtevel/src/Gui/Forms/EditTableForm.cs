/*
 * Lets the user edit a list of persistent objects of one type in a grid with a toolbar, or pick
 * one object in dialog mode. SetData must run first: it stores the data manager, the type and the
 * list that the add button later depends on, and it fills the grid. Toolbar handlers pass save,
 * refresh and add to the grid, and grid selection changes decide whether delete is enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using Valtevel.Gui.Controls;
using Valtevel.Core.Data;
using DevComponents.DotNetBar;

namespace Valtevel.Gui.Forms
{
    public partial class EditTableForm : PanForm
    {
        #region Properties

        public Type PersistentType { get; set; }
        public IList Data { get; set; }
        public DataManager DataManager { get; set; }
        public PersistentObject PersistentObject
        {
            get { return panDataGridView.GetSelectedObject(); }
            set { panDataGridView.SelectObject(value); }
        }
        /// <summary>
        /// True shows only Ok and Cancel; false shows the editing buttons instead. The getter reads
        /// the Ok button's visibility, so it reports the last value set.
        /// </summary>
        public bool DialogMode
        {
            get { return okButtonItem.Visible; }
            set
            {
                okButtonItem.Visible = value;
                cancelButtonItem.Visible = value;
                refreshButtonItem.Visible = !value;
                saveAndCloseButtonItem.Visible = !value;
                addButtonItem.Visible = !value;
                saveButtonItem.Visible = !value;
                deleteButtonItem.Visible = !value;
            }
        }
        #endregion

        #region Constructor

        public EditTableForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Must be called before the add button is used, since adding needs DataManager and
        /// PersistentType.
        /// </summary>
        public void SetData<T>(DataManager dataManager, IEnumerable<T> data, Expression<Func<T, Dictionary<object, PanColumnInfo>>> mappingExpression)
            where T : PersistentObject
        {
            // ToList builds a new list, separate from the sequence given to the grid; new objects
            // are added to this list.
            Data = data.ToList();
            DataManager = dataManager;
            PersistentType = typeof(T);
            panDataGridView.SetData(dataManager, data, mappingExpression);
            // Loads the saved grid layout for this type name and the current user.
            panDataGridView.LoadView(PersistentType.Name, Globals.User);
        }

        public void RefreshForm()
        {
            panDataGridView.RefreshObjects();
            panDataGridView.RefreshRows();
        }

        public void Save()
        {
            panDataGridView.Save();
            RefreshForm();
        }

        public void RefreshButtons()
        {
            // With no selected object this evaluates to false, so delete stays disabled.
            deleteButtonItem.Enabled = PersistentObject?.MayDelete ?? false;
        }

        #endregion

        #region Button handling

        private void saveAndCloseButtonItem_Click(object sender, EventArgs e)
        {
            Save();
            DialogResult = DialogResult.OK;
        }

        private void saveButtonItem_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void panDataGridView_SelectedObjectChanged(object o, EventArgs e)
        {
            RefreshButtons();
        }

        private void addButtonItem_Click(object sender, EventArgs e)
        {
            var obj = (PersistentObject)DataManager.Create(PersistentType, true);
            panDataGridView.Add(obj, true);
            Data.Add(obj);
        }

        private void deleteButtonItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TODO!");
        }

        private void refreshButtonItem_Click(object sender, EventArgs e)
        {
            RefreshForm();
        }

        private void okButtonItem_Click(object sender, EventArgs e)
        {
            // Applies the grid's edits without calling Save, then closes the dialog with OK.
            panDataGridView.ApplyChanges();
            DialogResult = DialogResult.OK;
        }

        private void cancelButtonItem_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
