/*
 * Lets the user choose a persistent type in an object explorer, keep data exchange records for it,
 * map its properties to ordered columns, preview the result and move data through CSV files.
 * RefreshModule fills the type tree and the exchange grid. Selecting an exchange row calls
 * InitDataExchange, which reloads that exchange's property tree and property grid. The add,
 * remove, move and empty-field actions write DataExchangeProperty records and then call
 * InitDataExchange again. The class keeps no fields of its own: every selection is read live from
 * the grids and trees, and RefreshRibbonBar reapplies button enablement after selection changes.
 */
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Core.Model.DataExchange;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Modules.Data
{
    public partial class DataExchangeModule : PanModule
    {
        public DataExchangeModule() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the shared module tree to the base module before the controls are built.
        /// </summary>
        public DataExchangeModule(PanTree tree) : base(tree)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports a fixed module version of 1.0.0.
        /// </summary>
        public override Version Version { get { return new Version(1, 0, 0); } }

        #region Properties

        /// <summary>
        /// Null unless the selected explorer node is a TypeNode, so selecting any other kind of
        /// node disables the New button.
        /// </summary>
        public Type Type { get { return classExplorerTree.SelectedNode is TypeNode ? ((TypeNode)classExplorerTree.SelectedNode).Type : null; } }
        /// <summary>
        /// Read from the grid selection on each access rather than cached, so it always follows the
        /// row currently highlighted.
        /// </summary>
        public DataExchange DataExchange { get { return dataExchangesDataGridView.GetSelectedObject<DataExchange>(); } }
        public DataExchangeProperty DataExchangeProperty { get { return propertiesDataGridView.GetSelectedObject<DataExchangeProperty>(); } }
        /// <summary>
        /// Null unless the selected node in the property tree is a PropertyNode.
        /// </summary>
        public PropertyNode PropertyNode { get { return propertiesExplorerTree.SelectedNode is PropertyNode ? (PropertyNode)propertiesExplorerTree.SelectedNode : null; } }
        #endregion

        #region Methods
        public override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// Rebuilds the type tree rooted at IPersistent and reloads every DataExchange record.
        /// Dictionary keys are property paths on the record, such as "Type.Name". The ribbon is
        /// refreshed last because reloading the grid can change the selection.
        /// </summary>
        public override void RefreshModule()
        {
            base.RefreshModule();
            classExplorerTree.Init(typeof(IPersistent));
            dataExchangesDataGridView.SetData(DataManager, DataManager.GetWhere<DataExchange>(), new Dictionary<string, PanColumnInfo>() { { "Name", new PanTextBoxColumnInfo("Name", true) },{ "AssemblyName", new PanTextBoxColumnInfo("Assembly") }, { "Type.Name", new PanTextBoxColumnInfo("Typ") }, { "DataManagerName", new PanTextBoxColumnInfo("Data-Manager", true) }, { "SqlFilter", new PanTextBoxColumnInfo("SQL-Filter", true) } });
            RefreshRibbonBar();
        }

        /// <summary>
        /// Each time the module is selected, everything is reloaded, so changes made elsewhere show
        /// up.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            RefreshModule();
        }

        /// <summary>
        /// Derives each button's state from the current selections. For example, Up stays disabled
        /// while the selected property is first, and Add needs a selected exchange plus a property
        /// node whose AllowExport is set.
        /// </summary>
        public void RefreshRibbonBar()
        {
            newButtonItem.Enabled = Type != null;
            exportButtonItem.Enabled = DataExchange != null && DataExchange.HasExport;
            importButtonItem.Enabled = DataExchange != null && DataExchange.HasImport;
            refreshPreviewButtonItem.Enabled = DataExchange != null;
            removePropertyButtonItem.Enabled = DataExchangeProperty != null;
            addPropertyButtonItem.Enabled = PropertyNode != null && PropertyNode.AllowExport && DataExchange != null;
            upButtonItem.Enabled = DataExchangeProperty != null && !DataExchangeProperty.IsFirst;
            downButtonItem.Enabled = DataExchangeProperty != null && !DataExchangeProperty.IsLast;
            addEmptyFieldButtonItem.Enabled = DataExchange != null;
        }

        /// <summary>
        /// The refreshExploreTree argument is true only when the exchange selection changes. After
        /// edits to the properties, false keeps the tree as it stands. When no exchange is
        /// selected, the property grid is left untouched, but the ribbon is still refreshed.
        /// </summary>
        public void InitDataExchange(bool refreshExploreTree)
        {
            if (DataExchange != null)
            {
                if (refreshExploreTree)
                {
                    propertiesExplorerTree.ExploreType(DataExchange.Type, PersistentObject.AllowExchange, true);
                }
                // The caches for both types are cleared before Refresh(true), so the reload reads
                // the records as saved rather than as cached.
                DataManager.ClearCache(typeof(DataExchange));
                DataManager.ClearCache(typeof(DataExchangeProperty));
                DataExchange.Refresh(true);
                // Sorting before binding makes the grid show properties in their Sort order.
                DataExchange.Sort();

                propertiesDataGridView.SetData(DataExchange.DataManager, DataExchange.Properties, new Dictionary<string, PanColumnInfo>() {
                    { "Sort", new PanTextBoxColumnInfo("Pos.") },
                    { "PropertyKey", new PanTextBoxColumnInfo("Field") },
                    { "ColumnName", new PanTextBoxColumnInfo("Column name", true) },
                    { "DefaultValue", new PanTextBoxColumnInfo("Default value", true) },
                    { "IsPrimaryKey", new PanCheckBoxColumnInfo("Primary key", true) },
                    { "IsForeignKey", new PanCheckBoxColumnInfo("Foreign key", true) },
                    { "SkipExport", new PanCheckBoxColumnInfo("Skip export", true) },
                    { "SkipImport", new PanCheckBoxColumnInfo("Skip import", true) },
                    { "IsVirtual", new PanCheckBoxColumnInfo("Virtual field", true) },
                    { "SetNullIfEmpty", new PanCheckBoxColumnInfo("SetNullIfEmpty", true) },
                    { "Translate", new PanCheckBoxColumnInfo("Translate", true) }});
            }
            RefreshRibbonBar();
        }

        /// <summary>
        /// Builds preview columns from the exchange's properties in list order, then fills the
        /// preview grid with the rows returned by GetData. Does nothing when no exchange is
        /// selected.
        /// </summary>
        public void RefreshPreview()
        {
            if (DataExchange != null)
            {
                object[] invoke = new object[3];
                Dictionary<string, PanColumnInfo> columns = new Dictionary<string, PanColumnInfo>();
                int empty = 0;
                foreach(DataExchangeProperty prop in DataExchange.Properties)
                {
                    // An empty PropertyKey marks a placeholder column. It gets a numbered key, so
                    // two empty fields become "Empty field 1" and "Empty field 2". Dictionary.Add
                    // throws ArgumentException if the same key is added twice, which also applies
                    // to two properties sharing a non-empty key.
                    if(prop.PropertyKey == "")
                    {
                        empty++;
                        columns.Add("Empty field " + empty, new PanEmptyColumnInfo(prop.ColumnName));
                    }
                    else
                    {
                        columns.Add(prop.PropertyKey, new PanTextBoxColumnInfo(prop.ColumnName));
                    }
                }
                invoke[0] = DataManager;
                invoke[1] = DataExchange.GetData();
                invoke[2] = columns;
                // SetData is reached through ClassTools.GenericInvoke with DataExchange.Type,
                // because the element type is known only at runtime. The type array picks the
                // overload that takes (DataManager, IEnumerable, column dictionary).
                ClassTools.GenericInvoke(previewDataGridView, "SetData", new[] { typeof(DataManager), typeof(IEnumerable),typeof(Dictionary<string, PanColumnInfo>) }, DataExchange.Type, invoke);
            }
        }

        /// <summary>
        /// Creates a property for the selected node and appends it after the existing ones. With 3
        /// properties, the new one gets Sort 4. AddProperty itself checks only that an exchange and
        /// a node are selected; AllowExport is enforced only through the Add button's enabled
        /// state.
        /// </summary>
        public void AddProperty()
        {
            if (DataExchange != null && PropertyNode != null)
            {
                DataExchangeProperty prop = DataManager.Create<DataExchangeProperty>(true);
                DataExchange.Sort();

                prop.DataExchange = DataExchange;
                prop.PropertyKey = PropertyNode.PropertyKey;
                prop.ColumnName = prop.PropertyKey;
                prop.Sort = DataExchange.Properties.Count + 1;
                prop.Save();
                InitDataExchange(false);
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// Enabled only while a TypeNode is selected, so Type is non-null here. The data manager
        /// name comes from the type's persistent table mapping, and AssemblyName is the assembly's
        /// short name. RefreshModule then shows the new row.
        /// </summary>
        private void newButtonItem_Click(object sender, EventArgs e)
        {
            DataExchange dataExchange = DataManager.Create<DataExchange>(true);
            dataExchange.Name = "Neue Datenaustausch";
            dataExchange.ObjectType = Type.FullName;
            dataExchange.DataManagerName = PersistentObject.GetPersistentType(Type).DbTable.DataManager;
            dataExchange.AssemblyName = Type.Assembly.GetName().Name;
            dataExchange.SqlFilter = "";
            dataExchange.Save();
            RefreshModule();
        }

        /// <summary>
        /// Each finished cell edit is saved at once through the grid.
        /// </summary>
        private void dataExchangesDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dataExchangesDataGridView.Save(DataManager);
        }

        private void refreshButtonItem_Click(object sender, EventArgs e)
        {
            RefreshModule();
        }

        private void classExplorerTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            RefreshRibbonBar();
        }

        /// <summary>
        /// A new exchange selection reloads its property tree, which is why true is passed here.
        /// </summary>
        private void dataExchangesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            InitDataExchange(true);
        }

        private void typeExplorerTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            RefreshRibbonBar();
        }

        private void propertiesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            RefreshRibbonBar();
        }

        private void addPropertyButtonItem_Click(object sender, EventArgs e)
        {
            AddProperty();
        }

        /// <summary>
        /// Double-clicking a node has the same effect as the Add button.
        /// </summary>
        private void propertiesExplorerTree_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            AddProperty();
        }

        private void removePropertyButtonItem_Click(object sender, EventArgs e)
        {
            // After deletion, the exchange is reloaded so the grid no longer lists the removed
            // property.
            if(DataExchange != null && DataExchangeProperty != null)
            {
                DataExchangeProperty.Delete();
                InitDataExchange(false);
            }
        }

        /// <summary>
        /// Swaps the selected property with its predecessor. Walking the properties by Sort with a
        /// counter from 1 assumes the Sort values run 1..n without gaps. Example: selected Sort 3;
        /// the item at position 2 gets Sort 3 and the item at position 3 gets Sort 2. Sort 1 is
        /// left unchanged.
        /// </summary>
        private void upButtonItem_Click(object sender, EventArgs e)
        {
            int fromSort = DataExchangeProperty.Sort;
            int pos = 1;
            if (fromSort > 1)
            {
                foreach (DataExchangeProperty prop in DataExchange.Properties.OrderBy(key => key.Sort)) {
                    if(pos == fromSort - 1)
                    {
                        prop.Sort = fromSort;
                        prop.Save();
                    }
                    else if (pos == fromSort)
                    {
                        prop.Sort = pos - 1;
                        prop.Save();
                    }
                    pos++;
                }
                // The selected object is captured before the reload and reselected afterwards,
                // because the reload would otherwise lose the selection.
                DataExchangeProperty dep = propertiesDataGridView.GetSelectedObject<DataExchangeProperty>();
                propertiesDataGridView.RefreshData();
                InitDataExchange(false);
                propertiesDataGridView.SelectObject(dep);
            }
        }

        /// <summary>
        /// Mirror of the Up handler, swapping with the successor. Example with 4 properties and
        /// selected Sort 2: position 2 becomes 3 and position 3 becomes 2. The last position is
        /// left unchanged.
        /// </summary>
        private void downButtonItem_Click(object sender, EventArgs e)
        {
            int fromSort = DataExchangeProperty.Sort;
            int pos = 1;
            if (fromSort < DataExchange.Properties.Count)
            {
                foreach (DataExchangeProperty prop in DataExchange.Properties.OrderBy(key => key.Sort))
                {
                    if (pos == fromSort)
                    {
                        prop.Sort = pos + 1;
                        prop.Save();
                    }
                    else if (pos == fromSort + 1)
                    {
                        prop.Sort = fromSort;
                        prop.Save();
                    }
                    pos++;
                }
                DataExchangeProperty dep = propertiesDataGridView.GetSelectedObject<DataExchangeProperty>();
                propertiesDataGridView.RefreshData();
                InitDataExchange(false);
                propertiesDataGridView.SelectObject(dep);
            }
        }

        private void refreshPreviewButtonItem_Click(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        /// <summary>
        /// Property edits are saved as soon as a cell edit ends.
        /// </summary>
        private void propertiesDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            propertiesDataGridView.Save(DataManager);
        }

        /// <summary>
        /// Appends a property with an empty PropertyKey and ColumnName at position Count + 1.
        /// RefreshPreview shows such a property as a placeholder column.
        /// </summary>
        private void addEmptyFieldButtonItem_Click(object sender, EventArgs e)
        {
            DataExchangeProperty prop = DataManager.Create<DataExchangeProperty>(true);
            prop.DataExchange = DataExchange;
            prop.PropertyKey = "";
            prop.ColumnName = "";
            prop.Sort = DataExchange.Properties.Count + 1;
            prop.Save();
            InitDataExchange(false);
        }

        private void exportButtonItem_Click(object sender, EventArgs e)
        {

        }

        private void importButtonItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enabled through the Export parent, which needs the selected exchange's HasExport flag.
        /// The dialog filter labels are translated, and the suggested file name is the exchange
        /// name. Export errors are caught and shown in ErrorForm rather than thrown further.
        /// </summary>
        private void exportCsvButtonItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "*.csv";
                dlg.Filter = Globals.Translator.Translate("CSV files") + " (*.csv)|*.csv|" + Globals.Translator.Translate("Text files") + " (*.txt)|*.txt|" + Globals.Translator.Translate("All files") + " (*.*)|*.*";
                dlg.FileName = DataExchange.Name + ".csv";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    CsvInterface csv = new CsvInterface();
                    csv.DataExchange = DataExchange;
                    csv.Filename = dlg.FileName;
                    try
                    {
                        csv.Export(true);
                    }
                    catch(Exception ex)
                    {
                        ErrorForm.ShowError(Globals.Translator.Translate("Error", "Unable to export data!"), ex);
                    }
                }
            }
        }

        /// <summary>
        /// Same dialog setup as the CSV export but for reading. Enabled through the Import parent
        /// only when HasImport is set, and failures are shown in ErrorForm.
        /// </summary>
        private void csvImportButtonItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.DefaultExt = "*.csv";
                dlg.Filter = Globals.Translator.Translate("CSV files") + " (*.csv)|*.csv|" + Globals.Translator.Translate("Text files") + " (*.txt)|*.txt|" + Globals.Translator.Translate("All files") + " (*.*)|*.*";
                dlg.FileName = DataExchange.Name + ".csv";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    CsvInterface csv = new CsvInterface();
                    csv.DataExchange = DataExchange;
                    csv.Filename = dlg.FileName;
                    try
                    {
                        csv.Import(true);
                    }
                    catch (Exception ex)
                    {
                        ErrorForm.ShowError(Globals.Translator.Translate("Error", "Unable to import data!"), ex);
                    }
                }
            }
        }
        #endregion
    }
}
