/*
 * Lists the machine's drives in an upper tree and, when a drive is picked, fills a lower tree with
 * the folders and files of that drive's root. Folders load their children only when resolved and
 * can have their total size computed on demand. RefreshModule, run on module selection or the
 * refresh button, rebuilds the drive rows. Selecting a drive runs InitDrive, and selecting a row
 * in the lower tree runs RefreshButtons, which gates the size button. Clicking that button sums
 * the selected folder's whole subtree.
 */
using DevComponents.DotNetBar;
using Valtevel.Gui.Controls.Tree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Valtevel.Modules.Windows
{
    public class ExplorerTools : PanModule
    {
        #region Nodes
        /// <summary>
        /// Common base for every row in filesTree, so DirectoryNode can total its children through
        /// Size without checking their type.
        /// </summary>
        private abstract class ExplorerNode : BufferedNode
        {
            public abstract Int64 Size
            {
                get;
            }
        }
        /// <summary>
        /// Fills the place of folder contents that could not be listed: it shows "Fehler" plus the
        /// exception message, and its size of 0 leaves a parent's total unchanged.
        /// </summary>
        private class ExceptionNode : ExplorerNode
        {
            public ExceptionNode(Exception ex)
            {
                Cells.Clear();
                Cells.Add(new DevComponents.AdvTree.Cell("Fehler"));
                Cells.Add(new DevComponents.AdvTree.Cell(ex.Message));
                Image = Properties.Resources.Error_16x16;
                // A leaf row: it has nothing to list, so it is marked resolved and its ResolveNode
                // is empty.
                Resolved = true;
            }
            protected override void ResolveNode()
            {

            }
            public override Int64 Size
            {
                get
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Leaf row for one file; the second cell shows its length in MB, fixed when the node is
        /// built.
        /// </summary>
        private class FileNode : ExplorerNode
        {
            private FileInfo FileInfo { get; set; }
            /// <summary>
            /// KB, MB and GB divide the byte length by 1024 once, twice and three times.
            /// </summary>
            public Double KB
            {
                get
                {
                    return FileInfo.Length / 1024.0;
                }
            }
            public Double MB
            {
                get
                {
                    return FileInfo.Length / 1024.0 / 1024.0;
                }
            }
            public Double GB
            {
                get
                {
                    return FileInfo.Length / 1024.0 / 1024.0 / 1024.0;
                }
            }
            public override Int64 Size
            {
                get
                {
                    return FileInfo.Length;
                }
            }
            public FileNode(FileInfo info)
            {
                FileInfo = info;

                Cells.Clear();
                Cells.Add(new DevComponents.AdvTree.Cell(info.Name));
                // Example: 1,234,567,890 bytes / 1,048,576 ≈ 1177.38, shown as "1,177.38 MB"; the
                // separators follow the current culture.
                Cells.Add(new DevComponents.AdvTree.Cell(MB.ToString("#,##0.00") + " MB"));
                Image = Properties.Resources.fs_default_16x16;
                Resolved = true;
            }
            protected override void ResolveNode()
            {

            }
        }
        /// <summary>
        /// Folder row whose size cell shows "???" until Size is read; Resolved is left false, so
        /// its children are listed lazily.
        /// </summary>
        private class DirectoryNode : ExplorerNode
        {
            private DirectoryInfo DirectoryInfo { get; set; }
            public DirectoryNode(DirectoryInfo info)
            {
                DirectoryInfo = info;

                Cells.Clear();
                Cells.Add(new DevComponents.AdvTree.Cell(info.Name));
                Cells.Add(new DevComponents.AdvTree.Cell("???"));
                Image = Properties.Resources.Folder_16x16;
            }
            /// <summary>
            /// Clears Nodes first so a repeated resolve does not duplicate rows, then adds
            /// subfolders before files. If listing fails, for example for lack of access, an
            /// ExceptionNode is appended. Rows added before the failure stay, so an error from
            /// GetFiles leaves the subfolders in place.
            /// </summary>
            protected override void ResolveNode()
            {
                Nodes.Clear();
                try
                {
                    foreach (DirectoryInfo dir in DirectoryInfo.GetDirectories())
                    {
                        Nodes.Add(new DirectoryNode(dir));
                    }
                    foreach (FileInfo file in DirectoryInfo.GetFiles())
                    {
                        Nodes.Add(new FileNode(file));
                    }
                }
                catch (Exception ex)
                {
                    Nodes.Add(new ExceptionNode(ex));
                }
            }
            /// <summary>
            /// -1 means the total has not been computed yet; once set, nothing in this code resets
            /// it, so later reads return the first total.
            /// </summary>
            Int64 size = -1;
            /// <summary>
            /// If the folder is still unresolved it is resolved first; a failure there sets size to
            /// 0 and puts the message in the size cell, which also skips the summing. Otherwise
            /// each child's Size is added, and child folders resolve themselves, so one read walks
            /// the whole subtree. Example: files of 1 MB and 2 MB plus a subfolder holding 512 KB
            /// give 3,670,016 bytes, shown as "3.50 MB". The foreach cast holds because ResolveNode
            /// adds only ExplorerNode subclasses.
            /// </summary>
            public override Int64 Size
            {
                get
                {
                    if (!Resolved)
                    {
                        try
                        {
                            Resolve(false);
                        }
                        catch (Exception ex)
                        {
                            size = 0;
                            Cells[1].Text = ex.Message;
                        }
                    }
                    if (size == -1)
                    {
                        size = 0;
                        foreach (ExplorerNode Child in Nodes)
                        {
                            size += Child.Size;
                        }
                        Cells[1].Text = (size / 1024.0 / 1024.0).ToString("#,##0.00") + " MB";
                    }
                    return size;
                }
            }

            /// <summary>
            /// Entry point for the size button; reading Size writes the MB text into every folder
            /// row of the subtree as a side effect.
            /// </summary>
            public Int64 ResolveSize()
            {
                return Size;
            }
        }
        /// <summary>
        /// Drive row with six cells matching drivesTree's six columns: name, type, label, format,
        /// free GB and total GB.
        /// </summary>
        private class DriveNode : DevComponents.AdvTree.Node
        {
            public DriveInfo DriveInfo { get; set; }
            private List<ExplorerNode> Children { get; set; }
            public DriveNode(DriveInfo info)
            {
                DriveInfo = info;

                Cells.Clear();
                Cells.Add(new DevComponents.AdvTree.Cell(info.Name));
                Cells.Add(new DevComponents.AdvTree.Cell(info.DriveType.ToString()));
                // DriveInfo throws for these properties when the drive is not ready, such as an
                // empty optical drive, so those cells are left empty instead.
                Cells.Add(new DevComponents.AdvTree.Cell(info.IsReady ? info.VolumeLabel : ""));
                Cells.Add(new DevComponents.AdvTree.Cell(info.IsReady ? info.DriveFormat : ""));
                // Example: 107,374,182,400 free bytes / 1024³ = 100, shown as "100.00".
                Cells.Add(new DevComponents.AdvTree.Cell(info.IsReady ? (info.AvailableFreeSpace / 1024.0 / 1024.0 / 1024.0).ToString("#,##0.00") : ""));
                Cells.Add(new DevComponents.AdvTree.Cell(info.IsReady ? (info.TotalSize / 1024.0 / 1024.0 / 1024.0).ToString("#,##0.00") : ""));

                if (info.DriveType == DriveType.CDRom)
                {
                    Image = Properties.Resources.drive_cd_32x32;
                }
                else
                {
                    Image = Properties.Resources.drive_32x32;
                }
            }
            /// <summary>
            /// Lists the root directory once and caches the list in Children. Every InitDrive for
            /// this drive re-adds the same node objects, so expansions and sizes already computed
            /// are kept. A listing error becomes a single ExceptionNode entry, after any rows added
            /// before it.
            /// </summary>
            public List<ExplorerNode> RootDir
            {
                get
                {
                    if (Children == null)
                    {
                        Children = new List<ExplorerNode>();
                        try
                        {
                            foreach (DirectoryInfo dir in DriveInfo.RootDirectory.GetDirectories())
                            {
                                Children.Add(new DirectoryNode(dir));
                            }
                            foreach (FileInfo file in DriveInfo.RootDirectory.GetFiles())
                            {
                                Children.Add(new FileNode(file));
                            }
                        }
                        catch (Exception ex)
                        {
                            Children.Add(new ExceptionNode(ex));
                        }
                    }
                    return Children;
                }
            }
        }

        #endregion

        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
        private Gui.Controls.PanTree drivesTree;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private DevComponents.AdvTree.ColumnHeader columnHeader6;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private Gui.Controls.PanTabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private Gui.Controls.PanTree filesTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem lookupSizeButtonItem;
        private System.ComponentModel.IContainer components = null;

        public ExplorerTools()
        {
            InitializeComponent();
        }

        public ExplorerTools(Gui.Controls.PanTree tree)
            : base(tree)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces every drive row with fresh DriveNodes, which also drops their cached root
        /// listings. filesTree is not cleared here and keeps its rows until the next drive
        /// selection.
        /// </summary>
        public override void RefreshModule()
        {
            base.RefreshModule();

            drivesTree.Nodes.Clear();

            foreach (DriveInfo info in DriveInfo.GetDrives())
            {
                drivesTree.Nodes.Add(new DriveNode(info));
            }

            drivesTree.AutosizeColumns();
        }
        public void RefreshButtons()
        {
            // The size lookup only applies to folders, so files, error rows and an empty selection
            // disable it.
            lookupSizeButtonItem.Enabled = (filesTree.SelectedNode is DirectoryNode);
        }
        /// <summary>
        /// Resets filesTree to the two columns that ExplorerNode rows fill, name and size, then
        /// shows the selected drive's cached root listing. When the selection is not a DriveNode,
        /// for example null, the tree stays empty.
        /// </summary>
        public void InitDrive()
        {
            DevComponents.AdvTree.Node node = drivesTree.SelectedNode;

            filesTree.Columns.Clear();

            filesTree.Columns.Add(new DevComponents.AdvTree.ColumnHeader("Name"));
            filesTree.Columns.Add(new DevComponents.AdvTree.ColumnHeader("Größe"));

            filesTree.Nodes.Clear();

            if (node is DriveNode)
            {
                DriveNode driveNode = (DriveNode)node;
                foreach (DevComponents.AdvTree.Node child in driveNode.RootDir)
                {
                    filesTree.Nodes.Add(child);
                }
            }
            filesTree.AutosizeColumns();
        }

        /// <summary>
        /// Reloads the drive list each time this module is selected.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            RefreshModule();
        }

        private void refreshButtonItem_Click(object sender, EventArgs e)
        {
            RefreshModule();
        }

        private void drivesTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            InitDrive();
        }

        private void filesTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            RefreshButtons();
        }

        /// <summary>
        /// The whole subtree is scanned synchronously inside the click, with Globals.Loading set
        /// around the scan.
        /// </summary>
        private void lookupSizeButtonItem_Click(object sender, EventArgs e)
        {
            if(filesTree.SelectedNode is DirectoryNode)
            {
                Globals.Loading = true;
                DirectoryNode directoryNode = (DirectoryNode)filesTree.SelectedNode;
                directoryNode.ResolveSize();
                Globals.Loading = false;
            }
        }

        /// <summary>
        /// Disposes the designer container, then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two ribbon bars: "Daten" with the refresh button, and "Verzeichnis" with the size
        /// button, which starts disabled until RefreshButtons enables it. It docks the drive tree
        /// at the top above a splitter, places the file tree in a tab that fills the rest, and
        /// wires the four handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            lookupSizeButtonItem = new DevComponents.DotNetBar.ButtonItem();
            ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            drivesTree = new Gui.Controls.PanTree();
            columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader6 = new DevComponents.AdvTree.ColumnHeader();
            nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            tabControl1 = new Gui.Controls.PanTabControl();
            tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            filesTree = new Gui.Controls.PanTree();
            nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            tabItem1 = new DevComponents.DotNetBar.TabItem(components);
            ((System.ComponentModel.ISupportInitialize)(moduleTree)).BeginInit();
            moduleRibbonControl.SuspendLayout();
            modulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(menuBar)).BeginInit();
            ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(drivesTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabControl1)).BeginInit();
            tabControl1.SuspendLayout();
            tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(filesTree)).BeginInit();
            SuspendLayout();
            // 
            // moduleTree
            // 
            moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // moduleRibbonControl
            // 
            moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            moduleRibbonControl.Controls.Add(ribbonPanel1);
            moduleRibbonControl.Controls.Add(ribbonPanel2);
            moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            ribbonTabItem1,
            ribbonTabItem2});
            moduleRibbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            moduleRibbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            moduleRibbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            moduleRibbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            moduleRibbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            moduleRibbonControl.SystemText.QatDialogAddButton = "&Add >>";
            moduleRibbonControl.SystemText.QatDialogCancelButton = "Cancel";
            moduleRibbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            moduleRibbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            moduleRibbonControl.SystemText.QatDialogOkButton = "OK";
            moduleRibbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            moduleRibbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            moduleRibbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            moduleRibbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            moduleRibbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            // 
            // modulePanel
            // 
            modulePanel.Controls.Add(tabControl1);
            modulePanel.Controls.Add(expandableSplitter1);
            modulePanel.Controls.Add(drivesTree);
            modulePanel.Location = new System.Drawing.Point(244, 176);
            modulePanel.Size = new System.Drawing.Size(714, 420);
            modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            modulePanel.Style.GradientAngle = 90;
            // 
            // ribbonTabItem1
            // 
            ribbonTabItem1.Checked = true;
            ribbonTabItem1.Name = "ribbonTabItem1";
            ribbonTabItem1.Panel = ribbonPanel1;
            ribbonTabItem1.Text = "Winsows-Explorer";
            // 
            // ribbonPanel1
            // 
            ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonPanel1.Controls.Add(ribbonBar2);
            ribbonPanel1.Controls.Add(ribbonBar1);
            ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            ribbonPanel1.Name = "ribbonPanel1";
            ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            ribbonPanel1.Size = new System.Drawing.Size(958, 148);
            ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar2
            // 
            ribbonBar2.AutoOverflowEnabled = true;
            ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar2.ContainerControlProcessDialogKey = true;
            ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            ribbonBar2.DragDropSupport = true;
            ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            lookupSizeButtonItem});
            ribbonBar2.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            ribbonBar2.Location = new System.Drawing.Point(103, 0);
            ribbonBar2.Name = "ribbonBar2";
            ribbonBar2.Size = new System.Drawing.Size(100, 145);
            ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ribbonBar2.TabIndex = 1;
            ribbonBar2.Text = "Verzeichnis";
            ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar2.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // lookupSizeButtonItem
            // 
            lookupSizeButtonItem.Enabled = false;
            lookupSizeButtonItem.Image = Properties.Resources.Search_32x32;
            lookupSizeButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            lookupSizeButtonItem.Name = "lookupSizeButtonItem";
            lookupSizeButtonItem.RibbonWordWrap = false;
            lookupSizeButtonItem.SubItemsExpandWidth = 14;
            lookupSizeButtonItem.Text = "Größe ermitteln";
            lookupSizeButtonItem.Click += new System.EventHandler(lookupSizeButtonItem_Click);
            // 
            // ribbonBar1
            // 
            ribbonBar1.AutoOverflowEnabled = true;
            ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.ContainerControlProcessDialogKey = true;
            ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            ribbonBar1.DragDropSupport = true;
            ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            refreshButtonItem});
            ribbonBar1.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            ribbonBar1.Location = new System.Drawing.Point(3, 0);
            ribbonBar1.Name = "ribbonBar1";
            ribbonBar1.Size = new System.Drawing.Size(100, 145);
            ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ribbonBar1.TabIndex = 0;
            ribbonBar1.Text = "Daten";
            ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // refreshButtonItem
            // 
            refreshButtonItem.Image = Properties.Resources.Refresh_32x32;
            refreshButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            refreshButtonItem.Name = "refreshButtonItem";
            refreshButtonItem.SubItemsExpandWidth = 14;
            refreshButtonItem.Text = "Aktualisieren";
            refreshButtonItem.Click += new System.EventHandler(refreshButtonItem_Click);
            // 
            // ribbonTabItem2
            // 
            ribbonTabItem2.Name = "ribbonTabItem2";
            ribbonTabItem2.Panel = ribbonPanel2;
            ribbonTabItem2.Text = "ribbonTabItem2";
            // 
            // ribbonPanel2
            // 
            ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            ribbonPanel2.Location = new System.Drawing.Point(0, 25);
            ribbonPanel2.Name = "ribbonPanel2";
            ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            ribbonPanel2.Size = new System.Drawing.Size(958, 124);
            ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.TabIndex = 2;
            ribbonPanel2.Visible = false;
            // 
            // drivesTree
            // 
            drivesTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            drivesTree.BackColor = System.Drawing.Color.White;
            drivesTree.BackgroundStyle.Class = "TreeBorderKey";
            drivesTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            drivesTree.Columns.Add(columnHeader1);
            drivesTree.Columns.Add(columnHeader2);
            drivesTree.Columns.Add(columnHeader3);
            drivesTree.Columns.Add(columnHeader4);
            drivesTree.Columns.Add(columnHeader5);
            drivesTree.Columns.Add(columnHeader6);
            drivesTree.Dock = System.Windows.Forms.DockStyle.Top;
            drivesTree.FrozenColumnIndex = null;
            drivesTree.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            drivesTree.Loading = false;
            drivesTree.Location = new System.Drawing.Point(0, 0);
            drivesTree.Name = "drivesTree";
            drivesTree.NodesConnector = nodeConnector1;
            drivesTree.NodeStyle = elementStyle1;
            drivesTree.OwningObj = null;
            drivesTree.PathSeparator = ";";
            drivesTree.PropertyDescription = null;
            drivesTree.PropertyLabel = null;
            drivesTree.PropertyName = null;
            drivesTree.PropertyNodeChildren = null;
            drivesTree.PropertyNodeDisplayName = null;
            drivesTree.ReadOnly = false;
            drivesTree.Size = new System.Drawing.Size(714, 126);
            drivesTree.Styles.Add(elementStyle1);
            drivesTree.SystemDragDrop = false;
            drivesTree.TabIndex = 0;
            drivesTree.Text = "panTree1";
            drivesTree.UserPropertiesEnabled = false;
            drivesTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(drivesTree_AfterNodeSelect);
            // 
            // columnHeader1
            // 
            columnHeader1.Name = "columnHeader1";
            columnHeader1.Text = "Name";
            columnHeader1.Width.Absolute = 150;
            // 
            // columnHeader2
            // 
            columnHeader2.Name = "columnHeader2";
            columnHeader2.Text = "Typ";
            columnHeader2.Width.Absolute = 150;
            // 
            // columnHeader3
            // 
            columnHeader3.Name = "columnHeader3";
            columnHeader3.Text = "Label";
            columnHeader3.Width.Absolute = 150;
            // 
            // columnHeader4
            // 
            columnHeader4.Name = "columnHeader4";
            columnHeader4.Text = "Format";
            columnHeader4.Width.Absolute = 150;
            // 
            // columnHeader5
            // 
            columnHeader5.Name = "columnHeader5";
            columnHeader5.Text = "Frei [GB]";
            columnHeader5.Width.Absolute = 150;
            // 
            // columnHeader6
            // 
            columnHeader6.Name = "columnHeader6";
            columnHeader6.Text = "Gesamt [GB]";
            columnHeader6.Width.Absolute = 150;
            // 
            // nodeConnector1
            // 
            nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle1.Name = "elementStyle1";
            elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // expandableSplitter1
            // 
            expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(170, 170, 170);
            expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.HotExpandLineColor = System.Drawing.Color.Black;
            expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(170, 170, 170);
            expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            expandableSplitter1.Location = new System.Drawing.Point(0, 126);
            expandableSplitter1.Name = "expandableSplitter1";
            expandableSplitter1.Size = new System.Drawing.Size(714, 10);
            expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            expandableSplitter1.TabIndex = 1;
            expandableSplitter1.TabStop = false;
            // 
            // tabControl1
            // 
            tabControl1.BackColor = System.Drawing.Color.Transparent;
            tabControl1.CanReorderTabs = true;
            tabControl1.Controls.Add(tabControlPanel1);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.FixedTabSize = new System.Drawing.Size(0, 33);
            tabControl1.ForeColor = System.Drawing.Color.Black;
            tabControl1.Location = new System.Drawing.Point(0, 136);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            tabControl1.SelectedTabIndex = 0;
            tabControl1.Size = new System.Drawing.Size(714, 284);
            tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2008Document;
            tabControl1.TabIndex = 2;
            tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            tabControl1.Tabs.Add(tabItem1);
            tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            tabControlPanel1.Controls.Add(filesTree);
            tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel1.Location = new System.Drawing.Point(0, 27);
            tabControlPanel1.Name = "tabControlPanel1";
            tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel1.Size = new System.Drawing.Size(714, 257);
            tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 211, 211);
            tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            tabControlPanel1.Style.GradientAngle = 90;
            tabControlPanel1.TabIndex = 1;
            tabControlPanel1.TabItem = tabItem1;
            // 
            // filesTree
            // 
            filesTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            filesTree.BackColor = System.Drawing.Color.White;
            filesTree.BackgroundStyle.Class = "TreeBorderKey";
            filesTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            filesTree.Dock = System.Windows.Forms.DockStyle.Fill;
            filesTree.FrozenColumnIndex = null;
            filesTree.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            filesTree.Loading = false;
            filesTree.Location = new System.Drawing.Point(1, 1);
            filesTree.Name = "filesTree";
            filesTree.NodesConnector = nodeConnector2;
            filesTree.NodeStyle = elementStyle2;
            filesTree.OwningObj = null;
            filesTree.PathSeparator = ";";
            filesTree.PropertyDescription = null;
            filesTree.PropertyLabel = null;
            filesTree.PropertyName = null;
            filesTree.PropertyNodeChildren = null;
            filesTree.PropertyNodeDisplayName = null;
            filesTree.ReadOnly = false;
            filesTree.Size = new System.Drawing.Size(712, 255);
            filesTree.Styles.Add(elementStyle2);
            filesTree.SystemDragDrop = false;
            filesTree.TabIndex = 0;
            filesTree.Text = "panTree1";
            filesTree.UserPropertiesEnabled = false;
            filesTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(filesTree_AfterNodeSelect);
            // 
            // nodeConnector2
            // 
            nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle2.Name = "elementStyle2";
            elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // tabItem1
            // 
            tabItem1.AttachedControl = tabControlPanel1;
            tabItem1.Name = "tabItem1";
            tabItem1.Text = "Dateien";
            // 
            // ExplorerTools
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(958, 596);
            Name = "ExplorerTools";
            SelectedTab = ribbonTabItem1;
            Text = "ExplorerTools";
            ((System.ComponentModel.ISupportInitialize)(moduleTree)).EndInit();
            moduleRibbonControl.ResumeLayout(false);
            moduleRibbonControl.PerformLayout();
            modulePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(menuBar)).EndInit();
            ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(drivesTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabControl1)).EndInit();
            tabControl1.ResumeLayout(false);
            tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(filesTree)).EndInit();
            ResumeLayout(false);
        }
    }
}
