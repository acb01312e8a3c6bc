/*
 * Lets the user manage named column views of a PanDataGridView: the left tree holds the default
 * view plus the current user's saved views read from CfgProperties, and the right tree lists the
 * grid's columns with checkboxes and drag reordering. Before a view is selected, the outgoing view
 * is saved; after selection, the new view is loaded into the same grid and the column list is
 * rebuilt from it. Checkbox and drop edits write straight into the grid columns and, when a named
 * view is active, call SynchronizeViews. The reset buttons delete stored rows, clear the
 * CfgProperty and user property caches and rebuild everything through Init. Closing saves the
 * selected view and clears the context menu's reference to this form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.DataGrid;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Gui.Controls.Input;
using Valtevel.Properties;

namespace Valtevel.Gui.Forms.Internal
{
    public class EditColumnsForm : PanForm
    {
        private Bar bar1;
        private ButtonItem AddViewButtonItem;
        private ButtonItem RemoveViewButtonItem;
        private PanExpandablePanel viewsExpandablePanel;
        private PanTree viewTree;
        private NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        private ElementStyle elementStyle7;
        private ElementStyle elementStyle10;
        private ElementStyle elementStyle11;
        private PanPanel bottomPanel;
        private PanButton completeButtonX;
        private PanTabControl panTabControl1;
        private TabControlPanel tabControlPanel1;
        private TabItem columnsTabItem;
        private ExpandableSplitter expandableSplitter1;
        private PanTree columnsTree;
        private NodeConnector nodeConnector2;
        private ElementStyle elementStyle2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a quoted SQL literal,
        /// e.g. O'Brien becomes O''Brien; null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Tree node for one stored view; it holds the grid it loads into and saves from, and flags
        /// that decide which toolbar buttons RefreshButtons enables.
        /// </summary>
        public class ViewNode : Node
        {
            public bool IsDefaultView { get; set; }

            public bool HasTemplate { get; set; }

            public PanDataGridView PanDataGridView { get; set; }

            public ViewNode(PanDataGridView dataGridView, string title, bool defaultView = false) :
                base(title)
            {
                PanDataGridView = dataGridView;
                IsDefaultView = defaultView;

                Image = IsDefaultView ? Resources.Home_32x32 : Resources.List_32x32;

                if (IsDefaultView)
                {
                    // The default view always counts as templated, which keeps reset enabled and
                    // blocks rename and remove.
                    HasTemplate = true;
                }
                else
                {
                    if (Globals.TemplateUser != null)
                    {
                        // True when the template user has at least one Control row in any category
                        // starting with the module name and a dot, whose ident is "View." plus
                        // this title.
                        HasTemplate = Globals.DataManager.Db.Count("CfgProperties", 
                            "userId = " + Globals.TemplateUser.Id + " AND type = 'Control' AND category LIKE '" + 
                            dataGridView.ModuleName + ".%' AND ident = 'View." + EscapeSql(title) + "'") > 0;
                    }
                    else
                    {
                        HasTemplate = false;
                    }
                }
            }

            /// <summary>
            /// Loads into the grid passed in, for the current Globals.User; the default view uses
            /// LoadDefaultView, a named view passes its node text as the view name.
            /// </summary>
            public void LoadView(PanDataGridView view)
            {
                if (IsDefaultView)
                {
                    view.LoadDefaultView(Globals.User);
                }
                else
                {
                    view.LoadView(Text, Globals.User);
                }
            }

            /// <summary>
            /// Saves from the grid stored on the node, not from a passed grid, under the node text
            /// for named views.
            /// </summary>
            public void SaveView()
            {
                if (IsDefaultView)
                {
                    PanDataGridView.SaveDefaultView();
                }
                else
                {
                    PanDataGridView.SaveView(Text);
                }
            }

            public void Rename(string newName)
            {
                // Default and templated views are left unchanged without any message, matching the
                // rule RefreshButtons uses to enable renaming.
                if (IsDefaultView || HasTemplate) return;

                // The stored view is renamed while Text still holds the old name; only then is the
                // node text switched to the new one.
                PanDataGridView.RenameView(Text, newName);
                Text = newName;
            }
        }

        /// <summary>
        /// Checkbox node for one grid column; the column must implement IPanDataGridViewColumn,
        /// because its Info supplies the node title.
        /// </summary>
        public class ColumnNode : Node
        {
            public DataGridViewColumn DataGridViewColumn { get; set; }

            public DataGridView DataGridView { get { return DataGridViewColumn.DataGridView; } }
            
            public PanColumnInfo Info { get; set; }

            public ColumnNode(DataGridViewColumn column)
            {
                DataGridViewColumn = column;
                InitCheckBox();
                Info = (column as IPanDataGridViewColumn).Info;
                // The initial check state mirrors the column's current visibility in the loaded
                // view.
                Checked = column.Visible;
                Text = Info.Title;
            }

            public void InitCheckBox()
            {
                CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                CheckBoxVisible = true;
            }

            protected override void OnBeforeCellCheck(Cell cell, AdvTreeCellBeforeCheckEventArgs e)
            {
                base.OnBeforeCellCheck(cell, e);

                // Visibility follows the pending check state: Checked shows the column, any other
                // state hides it.
                DataGridViewColumn.Visible = e.NewCheckState == CheckState.Checked;

                // wenn es eine view ist, alle stati in die anderen views übertragen
                var pdg = DataGridView as PanDataGridView;
                // An empty ViewName means the default view is active, so no synchronisation runs.
                if (pdg != null && !string.IsNullOrEmpty(pdg.ViewName))
                {
                    pdg.SynchronizeViews();
                }
            }
        }

        /// <summary>
        /// Null when nothing is selected or the selected node is not a ViewNode.
        /// </summary>
        public ViewNode SelectedViewNode
        {
            get { return viewTree.SelectedNode as ViewNode; }
            set { viewTree.SelectedNode = value; }
        }

        public PanDataGridView DataGrid { get; set; }

        public DataManager DataManager { get; set; }

        public DataGridContextMenu DataGridContextMenu { get; set; }
        
        /// <summary>
        /// Snapshot of the grid's columns, refilled by Init and read in DisplayIndex order by
        /// InitColumns.
        /// </summary>
        public List<DataGridViewColumn> Columns { get; set; } = new List<DataGridViewColumn>();


        /// <summary>
        /// Used by Designer
        /// </summary>
        public EditColumnsForm()
        {
            InitializeComponent();
        }

        public EditColumnsForm(DataGridContextMenu contextMenu)
        {
            InitializeComponent();
            DataGridContextMenu = contextMenu;
            // DataGrid comes from the context menu's owner and must be set before Init, which
            // reads its name, module and active view.
            DataGrid = contextMenu.Owner;
            DataManager = DataGrid.DataManager;

            StartPosition = FormStartPosition.CenterParent;

            Init();
            // Runs after Init so the button states match the view Init selected.
            RefreshButtons();
        }

        private ButtonItem renameButtonItem;
        private ButtonItem resetViewButtonItem;
        private ButtonItem resetAllButtonItem;

        public string SelectedView {
            get { return SelectedViewNode?.Text; }
            // Searches the top-level nodes for the first exact text match; if none matches, the
            // selection is set to null.
            set
            {
                ViewNode vn = null;
                foreach (Node node in viewTree.Nodes)
                {
                    if (node.Text == value)
                    {
                        vn = (ViewNode) node;
                        break;
                    }
                }
                viewTree.SelectedNode = vn;
            }
        }


        /// <summary>
        /// Für alle Buttons die Grundfunktionalität prüfen und (de)-aktivieren
        /// </summary>
        public void RefreshButtons()
        {
            AddViewButtonItem.Enabled = true;
            // Example: the default view enables only reset; a templated named view enables remove
            // and reset; a named view without a template enables remove and rename.
            RemoveViewButtonItem.Enabled = SelectedView != null && !SelectedViewNode.IsDefaultView;
            renameButtonItem.Enabled = SelectedView != null && !SelectedViewNode.IsDefaultView && !SelectedViewNode.HasTemplate;
            resetViewButtonItem.Enabled = SelectedView != null && (SelectedViewNode.IsDefaultView || SelectedViewNode.HasTemplate);
        }


        /// <summary>
        /// Initialize the Form
        /// </summary>
        public void Init()
        {
            // The default node is always first in the tree and is titled with a fixed display
            // name, not a stored ident.
            ViewNode defaultViewNode = new ViewNode(DataGrid, "Standardansicht", true);
            viewTree.Clear();
            viewTree.Nodes.Add(defaultViewNode);
            
            // The grid's ActiveView value "Properties" stands for the default view, the same ident
            // resetViewButtonItem_Click uses for it.
            if (DataGrid.ActiveView == "Properties")
            {
                viewTree.SelectedNode = defaultViewNode;
            }

            // Lade alle views
            var cfgProps = Globals.DataManager.GetWhere<CfgProperty>("userId = " + Globals.User.Id + " AND type = 'Control' AND category = '" + DataGrid.ModuleName + "." + DataGrid.Name + "' AND ident LIKE 'View.%'");
            foreach (var cfgProp in cfgProps)
            {
                ViewNode node = new ViewNode(DataGrid, cfgProp.Ident.Replace("View.", ""));
                viewTree.Nodes.Add(node);

                // ActiveView is compared with the full ident including the "View." prefix.
                if (cfgProp.Ident == DataGrid.ActiveView)
                {
                    viewTree.SelectedNode = node;
                }
            }
            


            // Spaltenliste anlegen
            Columns.Clear();
            // Every grid column is copied, whether or not it is visible.
            foreach (DataGridViewColumn dgvc in DataGrid.Columns)
            {
                Columns.Add(dgvc);
            }

            InitColumns();
        }


        /// <summary>
        /// Liste der aktiven Spalten anzeigen
        /// </summary>
        public void InitColumns()
        {
            // The list is always cleared; with no view selected it stays empty.
            columnsTree.Clear();

            if (SelectedViewNode != null)
            {
                // The view is loaded first so each column's Visible and DisplayIndex reflect it
                // before the nodes are built.
                SelectedViewNode.LoadView(DataGrid);

                // Example: columns A, B, C with DisplayIndex 2, 0, 1 give the node order B, C, A.
                foreach (var column in Columns.OrderBy(key => key.DisplayIndex))
                {
                    columnsTree.Nodes.Add(new ColumnNode(column));
                }
            }
        }
        
        
        private void viewTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            InitColumns();
            RefreshButtons();
        }

        private void AddViewButtonItem_Click(object sender, EventArgs e)
        {
            // A null or empty answer cancels; a new node is only stored once SaveView runs on a
            // later view switch or on close.
            string name = Globals.GetString("Wie soll die neue Ansicht heißen?");
            if (string.IsNullOrEmpty(name)) return;

            ViewNode node = new ViewNode(DataGrid, name);
            viewTree.Nodes.Add(node);
            DataGridContextMenu.MyViews.Add(name);
            viewTree.SelectedNode = node;
        }

        private void RemoveViewButtonItem_Click(object sender, EventArgs e)
        {
            string name = SelectedView;
            // The view name is wrapped in <strong> markup inside the question text.
            bool b = Globals.Ask("Ansicht löschen?", "Wollen Sie die Ansicht <strong>"+ name + "</strong> wirklich löschen ?");
            if (!b) return;

            // The node is removed from the tree, then from the context menu's list, then the
            // stored view is deleted for the current user.
            viewTree.Nodes.Remove(SelectedViewNode);
            DataGridContextMenu.MyViews.Remove(name);
            DataGrid.RemoveView(name, Globals.User);
        }

        private void completeButtonX_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void EditColumnsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SelectedViewNode != null)
            {
                // Saves edits to the view still selected, since only a view switch saves
                // otherwise.
                SelectedViewNode.SaveView();
            }
            // Clears the context menu's SelectionForm reference to this form.
            DataGridContextMenu.SelectionForm = null;
        }

        private void viewTree_BeforeNodeSelect(object sender, AdvTreeNodeCancelEventArgs e)
        {
            // Must run before the selection moves, because the next InitColumns loads the new view
            // into the same grid and overwrites the column state.
            if (SelectedViewNode != null)
            {
                SelectedViewNode.SaveView();
            }
        }

        private void columnsTree_NodeDragFeedback(object sender, TreeDragFeedbackEventArgs e)
        {
            // disallow dropping on nodes (= only allow reordering)
            e.AllowDrop = e.ParentNode == null;
        }

        private void columnsTree_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            var node = e.Node as ColumnNode;

            if (node != null)
            {
                // The node's index after the drop becomes the column's display position, e.g.
                // dragging the third node to the top sets DisplayIndex 0.
                node.DataGridViewColumn.DisplayIndex = node.Index;
                if (!string.IsNullOrEmpty(DataGrid.ViewName))
                {
                    DataGrid.SynchronizeViews();
                }
            }
        }

        private void resetAllButtonItem_Click(object sender, EventArgs e)
        {
            bool b = Globals.Ask("Sichten zurücksetzen", 
                "Wollen Sie wirklich alle Sichten auf die Standardeinstellungen (falls vorhanden) zurücksetzen?");
            if (!b) return;

            if (Globals.TemplateUser != null)
            {
                // With a template user, deletes the current user's "View." rows under this
                // module's categories only where the template user has a row with the same type,
                // category and ident; views without a template counterpart are kept.
                Globals.DataManager.Db.ExecuteStatement("DELETE c1 FROM CfgProperties c1 INNER JOIN CfgProperties c2" +
                                                        " ON c2.userId = " + Globals.TemplateUser.Id +
                                                        " AND c2.type = c1.type" +
                                                        " AND c2.category = c1.category" +
                                                        " AND c2.ident = c1.ident" +
                                                        " WHERE c1.userId = " + Globals.User.Id +
                                                        " AND c1.type = 'Control'" +
                                                        " AND c1.category LIKE '" + DataGrid.ModuleName + ".%'" +
                                                        " AND c1.ident LIKE 'View.%'");
            }

            // This join pairs each row with itself, so every current-user "Properties" row under
            // this module's categories is deleted, with or without a template.
            Globals.DataManager.Db.ExecuteStatement("DELETE c1 FROM CfgProperties c1 INNER JOIN CfgProperties c2" +
                                                    " ON c2.userId = " + Globals.User.Id +
                                                    " AND c2.type = c1.type" +
                                                    " AND c2.category = c1.category" +
                                                    " AND c2.ident = c1.ident" +
                                                    " WHERE c1.userId = " + Globals.User.Id +
                                                    " AND c1.type = 'Control'" +
                                                    " AND c1.category LIKE '" + DataGrid.ModuleName + ".%'" +
                                                    " AND c1.ident = 'Properties'");

            // Both caches are cleared so that the following Init reads the database state left by
            // the deletes.
            Globals.DataManager.ClearCache<CfgProperty>();
            Globals.User.ClearPropertyCache();

            Init();
        }

        private void resetViewButtonItem_Click(object sender, EventArgs e)
        {
            // Maps the selection to its stored ident: "Properties" for the default view, otherwise
            // "View." plus the view name.
            string viewName = SelectedViewNode.IsDefaultView ? "Properties" : "View." + SelectedView;

            if (Globals.TemplateUser != null)
            {
                // With a template user, the user's row is deleted only if the template user has a
                // matching row.
                Globals.DataManager.Db.ExecuteStatement("DELETE c1 FROM CfgProperties c1 INNER JOIN CfgProperties c2" +
                                                        " ON c2.userId = " + Globals.TemplateUser.Id +
                                                        " AND c2.type = c1.type" +
                                                        " AND c2.category = c1.category" +
                                                        " AND c2.ident = c1.ident" +
                                                        " WHERE c1.userId = " + Globals.User.Id +
                                                        " AND c1.type = 'Control'" +
                                                        " AND c1.category LIKE '" + DataGrid.ModuleName + ".%'" +
                                                        " AND c1.ident = '" + EscapeSql(viewName) + "'");
            }
            else
            {
                // Without a template user, the user's row for this ident is deleted directly.
                Globals.DataManager.Db.ExecuteStatement("DELETE c1 FROM CfgProperties c1" +
                                                        " WHERE c1.userId = " + Globals.User.Id +
                                                        " AND c1.type = 'Control'" +
                                                        " AND c1.category LIKE '" + DataGrid.ModuleName + ".%'" +
                                                        " AND c1.ident = '" + EscapeSql(viewName) + "'");
            }

            Globals.DataManager.ClearCache<CfgProperty>();
            Globals.User.ClearPropertyCache();

            // Reloads the view from storage into the grid before Init rebuilds the trees.
            SelectedViewNode.LoadView(DataGrid);
            Init();
        }

        private void renameButtonItem_Click(object sender, EventArgs e)
        {
            // The prompt is prefilled with the current name; a null or empty answer cancels.
            string neuerName = Globals.GetString("Neue Name", SelectedViewNode.Text);
            if(string.IsNullOrEmpty(neuerName))return;

            SelectedViewNode.Rename(neuerName);
        }

        #region Designer

        /// <summary>
        /// Disposes the designer container's components when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a toolbar on top, the views panel on the left, a splitter, the
        /// columns tab filling the rest and a bottom panel with the finish button, and wires the
        /// handlers above. Node copying on drag is disabled, so dragging moves a column node
        /// instead of copying it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditColumnsForm));
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.AddViewButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.renameButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.RemoveViewButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.resetViewButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.resetAllButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.panTabControl1 = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.columnsTree = new Valtevel.Gui.Controls.PanTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.columnsTabItem = new DevComponents.DotNetBar.TabItem();
            this.viewsExpandablePanel = new Valtevel.Gui.Controls.PanExpandablePanel();
            this.viewTree = new Valtevel.Gui.Controls.PanTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle7 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle10 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle11 = new DevComponents.DotNetBar.ElementStyle();
            this.bottomPanel = new Valtevel.Gui.Controls.PanPanel();
            this.completeButtonX = new Valtevel.Gui.Controls.Input.PanButton();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).BeginInit();
            this.panTabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnsTree)).BeginInit();
            this.viewsExpandablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewTree)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(199)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.Location = new System.Drawing.Point(259, 59);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 327);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Mozilla;
            this.expandableSplitter1.TabIndex = 31;
            this.expandableSplitter1.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AddViewButtonItem,
            this.renameButtonItem,
            this.RemoveViewButtonItem,
            this.resetViewButtonItem,
            this.resetAllButtonItem});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(701, 59);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.bar1.TabIndex = 14;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // AddViewButtonItem
            // 
            this.AddViewButtonItem.Image = global::Valtevel.Properties.Resources.Add_32x32;
            this.AddViewButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.AddViewButtonItem.Name = "AddViewButtonItem";
            this.AddViewButtonItem.Text = "Neue Ansicht";
            this.AddViewButtonItem.Click += new System.EventHandler(this.AddViewButtonItem_Click);
            // 
            // renameButtonItem
            // 
            this.renameButtonItem.Enabled = false;
            this.renameButtonItem.Image = global::Valtevel.Properties.Resources.EditLocation_32x32;
            this.renameButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.renameButtonItem.Name = "renameButtonItem";
            this.renameButtonItem.Text = "Umbenennen";
            this.renameButtonItem.Click += new System.EventHandler(this.renameButtonItem_Click);
            // 
            // RemoveViewButtonItem
            // 
            this.RemoveViewButtonItem.Enabled = false;
            this.RemoveViewButtonItem.Image = global::Valtevel.Properties.Resources.Delete_32x32;
            this.RemoveViewButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.RemoveViewButtonItem.Name = "RemoveViewButtonItem";
            this.RemoveViewButtonItem.Text = "Entfernen";
            this.RemoveViewButtonItem.Click += new System.EventHandler(this.RemoveViewButtonItem_Click);
            // 
            // resetViewButtonItem
            // 
            this.resetViewButtonItem.Enabled = false;
            this.resetViewButtonItem.Image = global::Valtevel.Properties.Resources.Undo_32x32;
            this.resetViewButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.resetViewButtonItem.Name = "resetViewButtonItem";
            this.resetViewButtonItem.Text = "Ansicht zurücksetzen";
            this.resetViewButtonItem.Click += new System.EventHandler(this.resetViewButtonItem_Click);
            // 
            // resetAllButtonItem
            // 
            this.resetAllButtonItem.Image = global::Valtevel.Properties.Resources.ArrowBack_32x32;
            this.resetAllButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.resetAllButtonItem.Name = "resetAllButtonItem";
            this.resetAllButtonItem.Text = "Alle zurücksetzen";
            this.resetAllButtonItem.Click += new System.EventHandler(this.resetAllButtonItem_Click);
            // 
            // panTabControl1
            // 
            this.panTabControl1.AllowItemPopout = true;
            this.panTabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.panTabControl1.CanReorderTabs = true;
            this.panTabControl1.CfgHeight = 0;
            this.panTabControl1.CfgWidth = 0;
            this.panTabControl1.Controls.Add(this.tabControlPanel1);
            this.panTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTabControl1.FixedTabSize = new System.Drawing.Size(0, 33);
            this.panTabControl1.ForeColor = System.Drawing.Color.Black;
            this.panTabControl1.Location = new System.Drawing.Point(265, 59);
            this.panTabControl1.Name = "panTabControl1";
            this.panTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.panTabControl1.SelectedTabIndex = 0;
            this.panTabControl1.Size = new System.Drawing.Size(436, 327);
            this.panTabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2010;
            this.panTabControl1.TabCloseButtonHot = ((System.Drawing.Image)(resources.GetObject("panTabControl1.TabCloseButtonHot")));
            this.panTabControl1.TabCloseButtonNormal = ((System.Drawing.Image)(resources.GetObject("panTabControl1.TabCloseButtonNormal")));
            this.panTabControl1.TabIndex = 30;
            this.panTabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl1.Tabs.Add(this.columnsTabItem);
            this.panTabControl1.TabStop = false;
            this.panTabControl1.TempTab = null;
            this.panTabControl1.Text = "panTabControl1";
            this.panTabControl1.UserPropertiesEnabled = true;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.columnsTree);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Size = new System.Drawing.Size(436, 289);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.columnsTabItem;
            // 
            // columnsTree
            // 
            this.columnsTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.columnsTree.AllowExternalDrop = false;
            this.columnsTree.AutosizeNodes = false;
            this.columnsTree.BackColor = System.Drawing.Color.White;
            this.columnsTree.BackgroundStyle.Class = "TreeBorderKey";
            this.columnsTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.columnsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnsTree.DragDropNodeCopyEnabled = false;
            this.columnsTree.DropAsChildOffset = 500;
            this.columnsTree.EmptyTreeBackgroundImage = null;
            this.columnsTree.FrozenColumnIndex = null;
            this.columnsTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.columnsTree.Loading = false;
            this.columnsTree.Location = new System.Drawing.Point(0, 0);
            this.columnsTree.Name = "columnsTree";
            this.columnsTree.NodesConnector = this.nodeConnector2;
            this.columnsTree.NodeStyle = this.elementStyle2;
            this.columnsTree.OwningObj = null;
            this.columnsTree.PathSeparator = ";";
            this.columnsTree.PropertyDescription = null;
            this.columnsTree.PropertyLabel = null;
            this.columnsTree.PropertyName = null;
            this.columnsTree.PropertyNodeChildren = null;
            this.columnsTree.PropertyNodeDisplayName = null;
            this.columnsTree.ReadOnly = false;
            this.columnsTree.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
            this.columnsTree.Size = new System.Drawing.Size(436, 289);
            this.columnsTree.Styles.Add(this.elementStyle2);
            this.columnsTree.SystemDragDrop = false;
            this.columnsTree.TabIndex = 0;
            this.columnsTree.Text = "panTree1";
            this.columnsTree.UserPropertiesEnabled = false;
            this.columnsTree.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.columnsTree_AfterNodeDrop);
            this.columnsTree.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.columnsTree_NodeDragFeedback);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // columnsTabItem
            // 
            this.columnsTabItem.AttachedControl = this.tabControlPanel1;
            this.columnsTabItem.Image = global::Valtevel.Properties.Resources.ViewColumn_16x16;
            this.columnsTabItem.Name = "columnsTabItem";
            this.columnsTabItem.Text = "Spalten";
            // 
            // viewsExpandablePanel
            // 
            this.viewsExpandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.viewsExpandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.viewsExpandablePanel.Controls.Add(this.viewTree);
            this.viewsExpandablePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.viewsExpandablePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.viewsExpandablePanel.ExpandButtonVisible = false;
            this.viewsExpandablePanel.HideControlsWhenCollapsed = true;
            this.viewsExpandablePanel.Location = new System.Drawing.Point(0, 59);
            this.viewsExpandablePanel.Name = "viewsExpandablePanel";
            this.viewsExpandablePanel.Size = new System.Drawing.Size(259, 327);
            this.viewsExpandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.viewsExpandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.viewsExpandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.viewsExpandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.viewsExpandablePanel.Style.GradientAngle = 90;
            this.viewsExpandablePanel.TabIndex = 18;
            this.viewsExpandablePanel.TitleHeight = 38;
            this.viewsExpandablePanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.viewsExpandablePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.viewsExpandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.viewsExpandablePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.viewsExpandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.viewsExpandablePanel.TitleStyle.GradientAngle = 90;
            this.viewsExpandablePanel.TitleText = "Sichten";
            this.viewsExpandablePanel.Transparent = false;
            // 
            // viewTree
            // 
            this.viewTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.viewTree.AllowExternalDrop = false;
            this.viewTree.AutosizeNodes = false;
            this.viewTree.BackColor = System.Drawing.Color.White;
            this.viewTree.BackgroundStyle.Class = "TreeBorderKey";
            this.viewTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.viewTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTree.EmptyTreeBackgroundImage = null;
            this.viewTree.FrozenColumnIndex = null;
            this.viewTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.viewTree.Loading = false;
            this.viewTree.Location = new System.Drawing.Point(0, 38);
            this.viewTree.MinimumSize = new System.Drawing.Size(20, 20);
            this.viewTree.Name = "viewTree";
            this.viewTree.NodesConnector = this.nodeConnector1;
            this.viewTree.NodeStyle = this.elementStyle1;
            this.viewTree.OwningObj = null;
            this.viewTree.PathSeparator = ";";
            this.viewTree.PropertyDescription = null;
            this.viewTree.PropertyLabel = null;
            this.viewTree.PropertyName = null;
            this.viewTree.PropertyNodeChildren = null;
            this.viewTree.PropertyNodeDisplayName = null;
            this.viewTree.ReadOnly = false;
            this.viewTree.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
            this.viewTree.Size = new System.Drawing.Size(259, 289);
            this.viewTree.Styles.Add(this.elementStyle1);
            this.viewTree.Styles.Add(this.elementStyle7);
            this.viewTree.Styles.Add(this.elementStyle10);
            this.viewTree.Styles.Add(this.elementStyle11);
            this.viewTree.SystemDragDrop = false;
            this.viewTree.TabIndex = 0;
            this.viewTree.Text = "Views";
            this.viewTree.UserPropertiesEnabled = false;
            this.viewTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.viewTree_AfterNodeSelect);
            this.viewTree.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.viewTree_BeforeNodeSelect);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.BorderBottomWidth = 1;
            this.elementStyle1.BorderColor = System.Drawing.SystemColors.ControlText;
            this.elementStyle1.BorderLeftWidth = 1;
            this.elementStyle1.BorderRightWidth = 1;
            this.elementStyle1.BorderTopWidth = 1;
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle7
            // 
            this.elementStyle7.BackColor = System.Drawing.Color.White;
            this.elementStyle7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.elementStyle7.BackColorGradientAngle = 90;
            this.elementStyle7.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderBottomWidth = 1;
            this.elementStyle7.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle7.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderLeftWidth = 1;
            this.elementStyle7.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderRightWidth = 1;
            this.elementStyle7.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderTopWidth = 1;
            this.elementStyle7.CornerDiameter = 4;
            this.elementStyle7.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle7.Description = "Gray";
            this.elementStyle7.Name = "elementStyle7";
            this.elementStyle7.PaddingBottom = 1;
            this.elementStyle7.PaddingLeft = 1;
            this.elementStyle7.PaddingRight = 1;
            this.elementStyle7.PaddingTop = 1;
            this.elementStyle7.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle10
            // 
            this.elementStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(108)))), ((int)(((byte)(152)))));
            this.elementStyle10.BackColor2 = System.Drawing.Color.Navy;
            this.elementStyle10.BackColorGradientAngle = 90;
            this.elementStyle10.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle10.BorderBottomWidth = 1;
            this.elementStyle10.BorderColor = System.Drawing.Color.Navy;
            this.elementStyle10.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle10.BorderLeftWidth = 1;
            this.elementStyle10.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle10.BorderRightWidth = 1;
            this.elementStyle10.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle10.BorderTopWidth = 1;
            this.elementStyle10.CornerDiameter = 4;
            this.elementStyle10.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle10.Description = "BlueNight";
            this.elementStyle10.Name = "elementStyle10";
            this.elementStyle10.PaddingBottom = 1;
            this.elementStyle10.PaddingLeft = 1;
            this.elementStyle10.PaddingRight = 1;
            this.elementStyle10.PaddingTop = 1;
            this.elementStyle10.TextColor = System.Drawing.Color.White;
            // 
            // elementStyle11
            // 
            this.elementStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.elementStyle11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(210)))));
            this.elementStyle11.BackColorGradientAngle = 90;
            this.elementStyle11.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle11.BorderBottomWidth = 1;
            this.elementStyle11.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle11.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle11.BorderLeftWidth = 1;
            this.elementStyle11.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle11.BorderRightWidth = 1;
            this.elementStyle11.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle11.BorderTopWidth = 1;
            this.elementStyle11.CornerDiameter = 4;
            this.elementStyle11.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle11.Description = "Cyan";
            this.elementStyle11.Name = "elementStyle11";
            this.elementStyle11.PaddingBottom = 1;
            this.elementStyle11.PaddingLeft = 1;
            this.elementStyle11.PaddingRight = 1;
            this.elementStyle11.PaddingTop = 1;
            this.elementStyle11.TextColor = System.Drawing.Color.Black;
            // 
            // bottomPanel
            // 
            this.bottomPanel.CanvasColor = System.Drawing.Color.Transparent;
            this.bottomPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.bottomPanel.Controls.Add(this.completeButtonX);
            this.bottomPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 386);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(701, 50);
            this.bottomPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.bottomPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.bottomPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bottomPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.bottomPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.bottomPanel.Style.GradientAngle = 90;
            this.bottomPanel.TabIndex = 26;
            this.bottomPanel.Transparent = false;
            // 
            // completeButtonX
            // 
            this.completeButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.completeButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.completeButtonX.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.completeButtonX.HoverImage = global::Valtevel.Properties.Resources.Check_16x16;
            this.completeButtonX.Image = global::Valtevel.Properties.Resources.Check_White_16x16;
            this.completeButtonX.Location = new System.Drawing.Point(570, 8);
            this.completeButtonX.Name = "completeButtonX";
            this.completeButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.completeButtonX.Size = new System.Drawing.Size(119, 32);
            this.completeButtonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.completeButtonX.TabIndex = 0;
            this.completeButtonX.Text = "Fertig";
            this.completeButtonX.Click += new System.EventHandler(this.completeButtonX_Click);
            // 
            // EditColumnsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 436);
            this.Controls.Add(this.panTabControl1);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.viewsExpandablePanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditColumnsForm";
            this.Text = "Spalten bearbeiten";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditColumnsForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).EndInit();
            this.panTabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnsTree)).EndInit();
            this.viewsExpandablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewTree)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
