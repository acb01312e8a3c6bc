/*
 * Shows a modal search dialog in which a search box fills a grid of persistent objects and the
 * user's pick is returned. The static Search and MutliSearch helpers build a generic SearchTForm,
 * set single or multiple selection, show it modally and read the grid selection only when the
 * dialog ends with OK. The search box's Search event calls the virtual Search, which SearchTForm
 * overrides to run the supplied search function and load its results into the grid through the
 * mapping expression. The grid layout is loaded per type name and user on construction and saved
 * on close.
 */
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    public partial class PanSearchForm : Form
    {

        public static T Search<T>(DataManager dm, Expression<Func<T, Dictionary<object, PanColumnInfo>>> mappingExpression, Func<PanSearchBox, IEnumerable<T>> searchFunc) where T : PersistentObject
        {
            SearchTForm<T> sf = new SearchTForm<T>(dm, mappingExpression, searchFunc);
            // Stays default, null for these reference types, unless the dialog ends with OK.
            T ret = default(T);
            sf.MultiSelect = false;
            if (sf.ShowDialog() == DialogResult.OK)
            {
                ret = sf.SelectedObject;
            }
            return ret;
        }

        public static List<T> MutliSearch<T>(DataManager dm, Expression<Func<T, Dictionary<object, PanColumnInfo>>> mappingExpression, Func<PanSearchBox, IEnumerable<T>> searchFunc) where T : PersistentObject
        {
            SearchTForm<T> sf = new SearchTForm<T>(dm, mappingExpression, searchFunc);
            // Starts empty, so a cancelled dialog yields an empty list rather than null.
            List<T> ret = new List<T>();
            sf.MultiSelect = true;
            if (sf.ShowDialog() == DialogResult.OK)
            {
                ret = sf.SelectedObjects;
            }
            return ret;
        }

        public class SearchTForm<T> : PanSearchForm where T : PersistentObject
        {

            public T SelectedObject { get { return panDataGridView.GetSelectedObject<T>(); } set { panDataGridView.SelectObject(value, null); } }
            public List<T> SelectedObjects { get { return panDataGridView.GetSelectedObjects<T>(); } }
            public DataManager DataManager { get; set; }
            public Expression<Func<T, Dictionary<object, PanColumnInfo>>> MappingExpression { get; set; }
            public string[] SearchParams { get; set; }
            public string BaseQuery { get; set; }
            public Func<PanSearchBox, IEnumerable<T>> SearchFunc { get; set; }
            public bool MultiSelect { get { return panDataGridView.MultiSelect; } set { panDataGridView.MultiSelect = value; } }

            public SearchTForm(DataManager dataManager, Expression<Func<T, Dictionary<object, PanColumnInfo>>> mappingExpression, Func<PanSearchBox, IEnumerable<T>> searchFunc)
            {
                this.DataManager = dataManager;
                this.MappingExpression = mappingExpression;
                this.SearchFunc = searchFunc;
                // The view key is the type's full name, so every search form for the same T and
                // user shares one saved layout.
                panDataGridView.LoadView(typeof(T).FullName, Globals.User);
            }

            public override void Search()
            {
                // The search function gets the whole search box and reads the query from it; its
                // result set is passed to the grid with the mapping expression.
                panDataGridView.SetData<T>(DataManager, SearchFunc(panSearchBox), MappingExpression);
            }

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                base.OnFormClosed(e);
                // Runs after the base close handling, so the layout is stored however the dialog
                // was closed.
                panDataGridView.SaveView(typeof(T).FullName, Globals.User);
            }
        }

        public PanSearchForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing here; only subclasses such as SearchTForm fill the grid.
        /// </summary>
        public virtual void Search()
        {
        }

        private void panSearchBox_Search()
        {
            Search();
        }

        private void panDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A row index of -1 is the header row, so double-clicking a header does not accept the
            // dialog.
            if (e.RowIndex >= 0)
            {
                if (panDataGridView.SelectedObjects.Any())
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void panDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // OK starts disabled and is enabled only while at least one object is selected.
            okButton.Enabled = panDataGridView.SelectedObjects.Any();
        }
    }
}
