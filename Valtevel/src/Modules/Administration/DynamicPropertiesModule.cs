/*
 * Lists the DynTable records not marked deleted in the module tree and shows the selected table's
 * DynProperty rows in an editable grid. From there the user can register a table for a chosen
 * class, add fields, create or recreate the database table, and preview its rows with a filter.
 * Selecting the module runs InitTree, then RefreshModule, then RefreshButtons. Selecting a tree
 * node runs RefreshModule again, but only while this module is active. No selected table is
 * cached: every handler reads it from the tree selection through the DynTable property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Core.Model.DynTables;
using Valtevel.Gui;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.DataGrid;
using Valtevel.Gui.Forms;


namespace Valtevel.Modules.Administration
{
    public partial class DynamicPropertiesModule : PanModule
    {

        #region Constructor

        public DynamicPropertiesModule()
        {
            InitializeComponent();
        }

        #endregion

        #region Constructor

        public DynamicPropertiesModule(PanTree tree) : base(tree)
        {
            InitializeComponent();
        }

        #endregion

        public override Version Version { get { return new Version(1, 0, 0); } }

        public override void OnSelection()
        {
            base.OnSelection();
            InitTree();
        }


        /// <summary>
        /// Initialisiert die Daten im Dokumentenbaum neu
        /// </summary>
        public void InitTree()
        {
            // The nodes are cleared before SetData so the tree is rebuilt from the query result.
            // The filter "isDeleted = 0" leaves out deleted tables.
            ModuleNode.Nodes.Clear();
            ModuleNode.SetData(DataManager.GetWhere<DynTable>("isDeleted = 0"));
            ModuleNode.Expand();
            // Refreshes the grids and buttons so they match the selection in the rebuilt tree.
            RefreshModule();
        }

        public override void RefreshModule()
        {
            base.RefreshModule();


            if (DynTable!=null)
            {
                // Each property expression of a DynProperty is mapped to a grid column. The Typ
                // column offers every DynDataType, shown by its Name.
                dynPropertiesDataGridView.SetData(DataManager, DynTable.DynProperties,
                    p => new Dictionary<object, PanColumnInfo> {
                        { p.IsPrimaryKey, new PanCheckBoxColumnInfo("PK") },
                        { p.Name, new PanTextBoxColumnInfo("Name") },
                        { p.Length, new PanTextBoxColumnInfo("Länge", true) },
                        { p.IsNullable, new PanCheckBoxColumnInfo("Nullable") },
                        { p.DynDataType, new PanComboBoxColumnInfo("Typ", DynDataType.All, "Name", true) }
                    });

                // Primary-key rows become read-only, so the key fields copied from the mapped
                // class cannot be edited. Other rows stay editable and, per the designer setting,
                // save on each cell edit.
                foreach (PanDataGridViewRow r in dynPropertiesDataGridView.Rows.OfType<PanDataGridViewRow>())
                {
                    DynProperty dp = (DynProperty)r.PersistentObject;
                    r.ReadOnly = dp.IsPrimaryKey;
                }
            }
            else
            {
                // With no table selected, both grids are emptied.
                dynPropertiesDataGridView.Clear();
                previewDataGridView.Clear();
            }

            RefreshButtons();
        }

        public void RefreshButtons()
        {
            // All three ribbon actions need a selected table. The filter button is not switched
            // here.
            saveTableButtonItem.Enabled = DynTable != null;
            addPropertyButtonItem.Enabled = DynTable != null;
            recreateButtonItem.Enabled = DynTable != null;
        }

        public DynTable DynTable
        {
            // Returns null when the selected node holds no DynTable.
            get { return ModuleNode.GetSelectedObject<DynTable>(); }
        }

        #region Methods

        private void refreshButtonItem_Click(object sender, EventArgs e)
        {
            RefreshModule();
        }

        private void createDynTableButtonItem_Click(object sender, EventArgs e)
        {
            List<CfgDatabase> dbs = Globals.DataManager.GetAll<CfgDatabase>();

            CfgDatabase db;
            // The choice dialog appears only when there are zero or several databases; a single
            // database is used directly. A null result ends the handler at the next check.
            if (dbs.Count != 1)
            {
                db = Globals.SelectObject(Globals.DataManager, Globals.DataManager.GetAll<CfgDatabase>(), (CfgDatabase db1) => new Dictionary<object, PanColumnInfo>()
                    {
                        { db1.Name, "Name" },
                        { db1.Host, "Host" },
                        { db1.Catalog, "Katalog" }
                    }, "Bitte wählen Sie die Datenbank aus");

            }
            else db = dbs[0];

            if (db == null) return;

            Type type = PanClassSelectForm.SelectClass(null, "Tabelle / Objekt wählen");
            if (type != null)
            {
                // A class that already has a DynTable under its full name is skipped without a
                // message, but the tree is still reloaded.
                if (DynTable.GetByName(type.FullName) == null)
                {
                    DynTable dt = DataManager.Create<DynTable>();

                    dt.DataManagerName = db.Name;
                    dt.Classname = type.FullName;
                    dt.IsCreated = false;
                    dt.Save();

                    PersistentType pt = PersistentObject.GetPersistentType(dt.Type);

                    // The table name is the mapped class's table plus "_ext", so a class stored in
                    // "Customer" gets "Customer_ext". The record is saved a second time to keep
                    // this name.
                    dt.TableName = pt.Table + "_ext";
                    dt.Save();    

                    // Primaryschlüssel hinzufügen
                    foreach (var v in pt.PrimeColumns)
                    {
                        // Each prime column of the class becomes a non-nullable primary-key
                        // property. Its name is the column's Name, or the property name when Name
                        // is null.
                        DynProperty p = dt.AddProperty(v.Value.Name ?? v.Key.Name);
                        p.DynDataType = DynDataType.ForType(v.Key.PropertyType);
                        p.IsPrimaryKey = true;
                        p.IsNullable = false;
                        p.Save();
                    }
                }
            }



            // Runs even when class selection was cancelled, which refreshes the tree and grids.
            InitTree();


        }

        private void addPropertyButtonItem_Click(object sender, EventArgs e)
        {
            string name = Globals.GetString("Name");
            // A null or empty name adds nothing.
            if (!string.IsNullOrEmpty(name))
            {
                DynTable.AddProperty(name);
                RefreshModule();
            }
        }

        #endregion

        private void moduleTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            // Selection events are ignored while another module is active.
            if (IsActiveModule)
            {
                RefreshModule();
            }
        }

        private void createTableButtonItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors are shown in the error form, and the grids are not refreshed afterwards.
                DynTable.CreateTable();
                
            }
            catch (Exception exception)
            {
                ErrorForm.ShowError("Fehler beim Anlegen der Tabelle!", exception);
            }
        }

        private void recreateButtonItem_Click(object sender, EventArgs e)
        {
            if (Globals.Ask("Tabelle neu erstellen?", "Wollen Sie die ausgewählte Tabelle wirklich neu erstellen? Alle Inhalte werden dabei gelöscht!", "Yes", "No"))
            {
                Globals.Loading = true;

                try
                {
                    // A failed drop only produces a warning, so the recreation goes on even if the
                    // table did not exist.
                    DynTable.DataManagerRef.Db.ExecuteStatement("DROP TABLE " + DynTable.TableName);

                }
                catch (Exception exception)
                {
                    Globals.Warn($"Tabelle {DynTable.TableName} konnte nicht gelöscht werden: {exception.Message}");
                }

                // The table and each of its properties are marked as not created before
                // CreateTable runs.
                DynTable.IsCreated = false;
                DynTable.Save();

                foreach (var v in DynTable.DynProperties)
                {
                    v.IsCreated = false;
                    v.Save();
                }

                DynTable.CreateTable();

                Globals.Loading = false;
            }
        }

        private void filterPreviewButtonX_Click(object sender, EventArgs e)
        {
            try
            {

                string filter = filterTextBoxX.Text;

                // Non-empty filter text is appended after WHERE; empty text returns all rows.
                // Query errors are shown through Globals.ShowError.
                previewDataGridView.DataSource = DynTable.DataManagerRef.Db.Query("SELECT * FROM " + DynTable.TableName + (string.IsNullOrEmpty(filter) ? "" : " WHERE " + filter));
               
            }
            catch (Exception exception)
            {
                Globals.ShowError(exception);

            }
        }
    }
}
