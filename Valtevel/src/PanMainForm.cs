/*
 * The main window loads every enabled user module by reflection while a startup form shows
 * progress. It places each module's tree node, main-menu items and favourite entry into this
 * window. Selecting a node in the module tree, directly or through the favourites tree, swaps the
 * ribbon tabs, footer and content panel over to that module. BeforeNodeSelect calls OnDeselection
 * on the module being left, and AfterNodeSelect calls OnSelection on the new one. Tree order,
 * folders, favourite positions and layout are stored through UserModule records and user
 * properties, and on close every loaded module saves, de-initialises and closes. A 60-second timer
 * pings the databases and checks for updates, and a 350 ms timer debounces the search over all
 * searchable items.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Core.Tools;
using Valtevel.Core.Uri;
using Valtevel.Extensions;
using Valtevel.Gui;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Forms.Internal;
using Valtevel.Properties;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
namespace Valtevel
{
    /// <summary>
    /// This is the main window. It hosts the module panels, their ribbon tabs and footers, and the
    /// navigation and favourites trees. It registers itself as the URI handler "Main".
    /// </summary>
    public class PanMainForm : OfficeForm, IExtendedForm, IUriHandler
    {
        /// <summary>
        /// Tab 0 is always the home tab. Every other tab belongs to the active module, and
        /// AfterNodeSelect rewrites those tabs on each module switch.
        /// </summary>
        public RibbonControl ribbonControl;
        /// <summary>
        /// InitializeComponent hides this bar. InitModules inserts each module's menu items into
        /// it, ahead of its last existing item.
        /// </summary>
        public Bar menuBar;
        /// <summary>
        /// InitModules passes this tree to every module constructor. It holds the module nodes and
        /// folder nodes, and SaveTree reads its order back into the UserModule records.
        /// </summary>
        public Valtevel.Gui.Controls.PanTree moduleTree;
        /// <summary>
        /// This is the content area. After each module switch it holds only the active module's
        /// panel, because its controls are cleared and one panel is added.
        /// </summary>
        public PanelEx modulePanel;
        /// <summary>
        /// Its Visible state is what AreModulesVisible reports. It holds the folder bar, the search
        /// box and moduleTree.
        /// </summary>
        public PanExpandablePanel modulesPanel;
        /// <summary>
        /// The interval is 60000 ms. Load starts the timer once modules and properties are in
        /// place, and FormClosed disables it before saving.
        /// </summary>
        public System.Windows.Forms.Timer systemTimer;
        /// <summary>
        /// Its ExpandableControl is modulesPanel. navigationPanel_ExpandedChanged shows it only
        /// while that panel is expanded.
        /// </summary>
        public ExpandableSplitter navigationSplitter;
        public StyleManager styleManager1;
        /// <summary>
        /// This holds the active module's footer panel. Its Visible state also backs ShowFooter.
        /// </summary>
        public PanelEx footerPanelEx;
        public PanTextBox panTextBox1;
        public NodeConnector nodeConnector1;
        public ElementStyle elementStyle1;
        /// <summary>
        /// The home tab is never removed on a module switch. It is the checked tab whenever the
        /// incoming module has no remembered SelectedTab.
        /// </summary>
        private RibbonTabItem homeRibbonTabItem;
        /// <summary>
        /// The interval is 350 ms. TriggerSearch restarts it on each keystroke, and Search stops
        /// it, so each pause in typing runs one search.
        /// </summary>
        private System.Windows.Forms.Timer searchTimer;
        private DevComponents.AdvTree.ColumnHeader modulesColumnHeader;
        public RibbonPanel ribbonPanel1;
        public RibbonBar ribbonBar1;
        public ButtonItem winExplorerButtonItem;
        public ButtonItem changeUserButtonItem;
        public RibbonBar propertiesRibbonBar;
        public ButtonItem databasePropertiesButtonItem;
        public RibbonBar ribbonBar2;
        public ButtonItem resetViewButtonItem;
        public ButtonItem propertiesButtonItem;
        /// <summary>
        /// Docked left, this panel holds the favourites panel, its splitter and the modules panel.
        /// AreModulesVisible hides it along with the ribbon.
        /// </summary>
        public PanPanel leftPanel;
        private ItemContainer itemContainer1;
        /// <summary>
        /// Checking it shows favoritesPanel and favSplitter together. Its state is loaded and saved
        /// as a user property.
        /// </summary>
        private CheckBoxItem showFavPanelCheckBoxItem;
        public Bar bar1;
        public ButtonItem createFolderButtonItem;
        /// <summary>
        /// This starts disabled. AfterNodeSelect enables it only while an empty folder is selected.
        /// </summary>
        public ButtonItem deleteFolderButtonItem;
        public PanExpandablePanel favoritesPanel;
        public ExpandableSplitter favSplitter;
        /// <summary>
        /// Favourite entries are FavNode objects that point back at module nodes. Their order is
        /// stored as FavPos, counting from 1.
        /// </summary>
        public Valtevel.Gui.Controls.PanTree favTree;
        public NodeConnector nodeConnector2;
        public ElementStyle elementStyle2;
        private PanPanel panPanel1;
        /// <summary>
        /// FilterInterval is 500 ms. The Filter event applies the box's text to moduleTree.
        /// </summary>
        private PanSearchBox moduleSearchBox;
        /// <summary>
        /// This is enabled only while moduleSearchBox contains text.
        /// </summary>
        private ButtonX clearSearchButtonX;
        /// <summary>
        /// The two timers and the style manager are created on this container, so Dispose releases
        /// them.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Each read builds a new list, with the same descent rules as GetSubControls.
        /// </summary>
        public List<Control> AllControls => GetSubControls(this);

        /// <summary>
        /// When true, SaveUserProperties skips the panels and the tree, and FormClosed skips
        /// saving, de-initialising and closing the modules. ResetDefaultView sets it just before
        /// closing.
        /// </summary>
        [Browsable(false)]
        public bool DisableUserProperties
        {
            get; set;
        }

        /// <summary>
        /// Only AfterNodeSelect assigns this. It stays null until the first module node is
        /// selected, which at startup is Dashboard if that module loaded.
        /// </summary>
        [Browsable(false)]
        public PanModule ActiveModule
        {
            get; private set;
        }

        /// <summary>
        /// This is the panel currently shown inside modulePanel. On the next switch it is written
        /// back to the module being left.
        /// </summary>
        [Browsable(false)]
        public PanelEx ActiveModulePanel
        {
            get; private set;
        }

        /// <summary>
        /// The key is the user's module record. InitModules adds an entry for every module whose
        /// constructor returned, including modules that threw afterwards.
        /// </summary>
        [Browsable(false)]
        public Dictionary<UserModule, PanModule> Modules
        {
            get; private set;
        }

        /// <summary>
        /// This is keyed by module name. SelectModule(string) looks nodes up here.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, Valtevel.Gui.Controls.Modules.PanModuleNode> ModuleNodes
        {
            get; private set;
        }

        [Browsable(false)]
        public Valtevel.Gui.Controls.PanTree ModuleTree => this.moduleTree;
        /// <summary>
        /// This captures the tree's own context menu before modules load. AfterNodeSelect restores
        /// it whenever the selected node has no menu of its own.
        /// </summary>
        private ContextMenu DefaultContextMenu = null;
        /// <summary>
        /// When true, closing the form skips all saving and shutdown work in FormClosed.
        /// </summary>
        public bool IsDummy
        {
            get; set;
        } = false;
        [Category("Functions")]
        public bool ShowFooter
        {
            get { return footerPanelEx.Visible; }
            set { footerPanelEx.Visible = value; }
        }
        /// <summary>
        /// Search rebuilds this list on every run. It holds the matched searchable items first,
        /// then whatever each module's ExtendedSearch returned.
        /// </summary>
        public List<ISearchable> SearchHits = new List<ISearchable>();
        /// <summary>
        /// Search resets this to null.
        /// </summary>
        public int? SelectedSearchIndex = null;
        /// <summary>
        /// This is the fixed name under which the constructor registers the form with UriRegister.
        /// </summary>
        public string UriHandlerName { get { return "Main"; } }
        /// <summary>
        /// Setting it calls RefreshRibbonControl right away, which hides the titles of every ribbon
        /// bar currently in the ribbon when the value is false.
        /// </summary>
        [Category("Functions")]
        [DefaultValue(true)]
        public bool RibbonBarTitlesVisible
        {
            get { return this._RibbonBarTitlesVisible; }
            set
            {
                this._RibbonBarTitlesVisible = value;
                this.RefreshRibbonControl();
            }
        }
        private bool _RibbonBarTitlesVisible = true;
        [Browsable(false)]
        private List<ButtonItem> DefaultItems
        {
            get; set;
        } = new List<ButtonItem>();
        /// <summary>
        /// When true, Search hides the items that do not match. When false, it shows every item.
        /// </summary>
        [Browsable(false)]
        public bool FilterSearch
        {
            get; set;
        } = false;
        /// <summary>
        /// Modules are not loaded here. That happens in the Load handler, so the constructor only
        /// builds the controls, applies ribbon title settings and the optional splitter colour fix,
        /// then registers the URI handler.
        /// </summary>
        public PanMainForm()
        {
            this.InitializeComponent();
            this.DisableUserProperties = false;
            this.RefreshRibbonControl();
            if (PanConfig.FixColors)
            {
                var controls = this.GetSubControls().ToList();
                foreach (ExpandableSplitter ex in controls.OfType<ExpandableSplitter>())
                {
                    ex.FixColor();
                }
            }

            UriRegister.Register(this, false);
        }

        /// <summary>
        /// A new list is built on each read, concatenating every loaded module's items in Modules
        /// order. It throws if Modules is still null, which it is before InitModules runs.
        /// </summary>
        public List<ISearchable> SearchableItems
        {
            get
            {
                List<ISearchable> list = new List<ISearchable>();

                foreach (PanModule module in Modules.Values)
                {
                    list.AddRange(module.SearchableItems);
                }

                return list;
            }
        }

        /// <summary>
        /// The getter reads only modulesPanel. The setter switches the splitter, the modules panel,
        /// the ribbon and the left panel together, so toggling it also hides or shows the ribbon.
        /// </summary>
        public bool AreModulesVisible
        {
            get
            {
                return this.modulesPanel.Visible;
            }
            set
            {
                // The panel is expanded before it is shown or hidden, so showing it never brings
                // back a collapsed navigation.
                this.modulesPanel.Expanded = true;
                this.navigationSplitter.Visible = value;
                this.modulesPanel.Visible = value;
                this.ribbonControl.Visible = value;
                this.leftPanel.Visible = value;
            }
        }
        /// <summary>
        /// Load calls this only when a data manager exists, after the window is visible and before
        /// each module loads its own properties.
        /// </summary>
        public void LoadUserProperties()
        {
            if (Globals.User != null)
            {
                this.modulesPanel.LoadUserProperties(this.Name);
                this.favoritesPanel.LoadUserProperties(this.Name);
            }
            // The current checkbox state is the default when no stored property exists.
            this.showFavPanelCheckBoxItem.Checked = Globals.User.GetOrCreateProperty(nameof(PanMainForm), "Controls", "showFavPanelCheckBoxItem", this.showFavPanelCheckBoxItem.Checked ? "1" : "0", true).BoolValue;
        }
        /// <summary>
        /// FormClosed calls this when a data manager exists, including when DisableUserProperties
        /// is set.
        /// </summary>
        public void SaveUserProperties()
        {
            // The panels and the tree are saved only when properties are enabled. The favourites
            // checkbox state is always written.
            if (Globals.User != null && !this.DisableUserProperties)
            {
                this.modulesPanel.SaveUserProperties(this.Name);
                this.favoritesPanel.SaveUserProperties(this.Name);
                this.SaveTree();
            }
            Globals.User.GetOrCreateProperty(nameof(PanMainForm), "Controls", "showFavPanelCheckBoxItem", "0", true).BoolValue = this.showFavPanelCheckBoxItem.Checked;
        }

        /// <summary>
        /// For example, a root module X followed by folder A containing module Y gives X Sorting 0
        /// with Folder null, and Y Sorting 1 with Folder "A". Each module record is saved
        /// separately, one Save per module.
        /// </summary>
        public void SaveTree()
        {
            // Sorting is each module node's position in the traversal order of ModuleTree.All.
            // Saving the whole tree rewrites every module's Sorting and Folder.
            int index = 0;
            foreach (Valtevel.Gui.Controls.Modules.PanModuleNode node in this.ModuleTree.All.OfType<Valtevel.Gui.Controls.Modules.PanModuleNode>())
            {
                string folder = null;
                Node parent = node.Parent;
                while (parent != null)
                {
                    if (parent is Valtevel.Gui.Controls.Modules.PanFolderNode folderNode)
                    {
                        // The folder path is built from the innermost folder outward. A module
                        // inside folder B, which sits inside folder A, gets "A/B". At root level
                        // Folder stays null.
                        folder = folderNode.FolderName + (folder == null ? "" : "/" + folder);
                    }
                    parent = parent.Parent;
                }
                node.Module.UserModule.Sorting = index;
                node.Module.UserModule.Folder = folder;
                node.Module.UserModule.Save();
                index++;
            }
        }

        /// <summary>
        /// Setting SelectedNode raises the tree's BeforeNodeSelect and AfterNodeSelect handlers,
        /// which perform the actual switch. An unknown name does nothing.
        /// </summary>
        public void SelectModule(string name)
        {
            if (this.ModuleNodes.ContainsKey(name))
            {
                Valtevel.Gui.Controls.Modules.PanModuleNode moduleNode = this.ModuleNodes[name];
                this.ModuleTree.SelectedNode = moduleNode;
            }
        }

        /// <summary>
        /// Nodes are compared by module instance over all of ModuleNodes. A module without a node
        /// selects nothing.
        /// </summary>
        public void SelectModule(PanModule module)
        {
            foreach (Valtevel.Gui.Controls.Modules.PanModuleNode moduleNode in this.ModuleNodes.Values)
            {
                if (moduleNode.Module == module)
                {
                    this.ModuleTree.SelectedNode = moduleNode;
                }
            }
        }
        /// <summary>
        /// The order matters. The properties are deleted first, then FormClosed is stopped from
        /// writing them back, then the form closes, and only then does the restart run.
        /// </summary>
        public void ResetDefaultView()
        {
            if (QuestionForm.Ask("Standardansicht wiederherstellen?", "Wollen Sie die Standardansicht wieder herstellen?", "Yes", "No", false))
            {
                // Deleting the user's 'Control' properties resets the layout.
                // DisableUserProperties then stops FormClosed from writing the current layout back
                // before the restart.
                Globals.DataManager.Db.ExecuteStatement("DELETE FROM CfgProperties WHERE userId = " + Globals.User.Id + " AND type = 'Control'");
                this.DisableUserProperties = true;
                this.Close();
                Globals.Restart();
            }
        }
        /// <summary>
        /// Only the hiding direction is handled: when titles are off, every RibbonBar under the
        /// ribbon, including bars on module tabs added since the last call, loses its title and is
        /// laid out again. AfterNodeSelect calls this after each switch for that reason.
        /// </summary>
        public void RefreshRibbonControl()
        {
            if (!this.RibbonBarTitlesVisible)
            {
                foreach (RibbonBar tab in this.ribbonControl.GetSubControls().OfType<RibbonBar>())
                {
                    tab.TitleVisible = false;
                    tab.RecalcLayout();
                }
            }
        }

        /// <summary>
        /// Load calls this hook just before InitModules. The base implementation does nothing.
        /// </summary>
        public virtual void InitConfig()
        {
        }

        /// <summary>
        /// The method adds itself back to the idle queue, so the row cache is refilled on every
        /// idle pass once CacheSize is positive.
        /// </summary>
        private static void FillRowCache()
        {
            Gui.Controls.DataGrid.PanDataGridViewRow.FillCache();
            IdleTools.Add(FillRowCache);
        }

        /// <summary>
        /// This is a favourites-tree entry for one module node. Owner links back to the module
        /// tree, so selecting a favourite can select the module, and UserModule is read through
        /// Owner to store FavPos.
        /// </summary>
        public class FavNode : Node
        {
            public Valtevel.Gui.Controls.Modules.PanModuleNode Owner
            {
                get; set;
            }
            public UserModule UserModule
            {
                get => Owner.UserModule;
            }
            public FavNode(Valtevel.Gui.Controls.Modules.PanModuleNode owner)
            {
                this.Owner = owner;
                // The image is cloned so the favourite node holds its own copy rather than sharing
                // the module node's image.
                this.Image = owner.Image.Clone() as Image;
                this.Text = owner.Text;
            }
        }

        /// <summary>
        /// Each enabled main module goes through loading its assembly by name, looking up the
        /// ModuleForm type, calling the (PanTree) constructor, checking the version, then Prepare,
        /// Init, registration, a favourite entry and menu items, ending in AfterInit. It reads
        /// Globals.User directly, so a user must be set.
        /// </summary>
        private void InitModules()
        {
            if (Globals.Config.CacheSize > 0)
            {
                IdleTools.Add(FillRowCache);
            }

            User user = Globals.User;

            List<FavNode> favNodes = new List<FavNode>();
            this.Font = Globals.Font;
            // With no enabled modules the loop body never runs, so the progress division by
            // totalModules is never evaluated.
            int totalModules = user.Modules == null ? 0 : user.MainModules.Count(u => u.Enabled);
            // This counter starts at 1, so the module just processed counts as finished when the
            // progress is computed below.
            int modulesLoaded = 1;
            this.Modules = new Dictionary<UserModule, PanModule>();
            this.ModuleNodes = new Dictionary<string, Valtevel.Gui.Controls.Modules.PanModuleNode>();
            // This is captured before any module adds nodes, so it is the tree's own menu.
            this.DefaultContextMenu = this.ModuleTree.ContextMenu;

            // One stopwatch is restarted for each module. StartupTime is written only on the
            // success path, so it covers construction through menu insertion.
            Stopwatch stopwatch = new Stopwatch();

            // Modules load by Sorting and then by name. Sorting is zero-padded to three digits so
            // that string order matches numeric order: 7 becomes "007" and sorts before 12, which
            // becomes "012". Values of 1000 and above get a fourth digit and no longer sort
            // numerically against the rest.
            foreach (UserModule userModule in user.MainModules.Where(u => u.Enabled).OrderBy(key => key.Sorting.ToString("000") + "-" + key.Module.Name))
            {
                try
                {
                    stopwatch.Restart();
                    var module = userModule.Module;
                    PanModule m = null;
                    Globals.Logger.Trace("Loading module '" + module.Name + "'...");
                    Program.StartupForm.InfoText = "Loading module " + module.Name;
                    Program.StartupForm.SubInfoText = "Creating...";
                    try
                    {

                        Program.StartupForm.SubProgress = 0;
                        string assemblyName = module.Assembly;
                        string modulePath = module.ModuleForm;
                        // The assembly name and the full type name both come from the module
                        // record. A missing type or a missing (PanTree) constructor throws inside
                        // the inner try, with m still null.
                        Assembly assembly = System.Reflection.Assembly.Load(assemblyName);
                        System.Type type = assembly.GetType(modulePath);
                        if (type == null)
                        {
                            throw new PanException("Type " + modulePath + " not found!");
                        }

                        System.Reflection.ConstructorInfo constructor = type.GetConstructor(new System.Type[] { typeof(Valtevel.Gui.Controls.PanTree) });
                        if (constructor == null)
                        {
                            throw new PanException("Missing constructor: " + type.Name + "(PanTree tree)");
                        }

                        // The module gets the shared module tree. Its ModuleNode, menuBar,
                        // RibbonTabItems, modulePanel and moduleFooterPanelEx are read from it
                        // later in this file.
                        m = (PanModule)constructor.Invoke(new object[] { this.moduleTree });
                        m.UserModule = userModule;
                        // The stored version is updated only for a persistent user with a data
                        // manager. NewVersion is true whenever the stored version differs,
                        // including when none was stored before.
                        if (Globals.DataManager != null && Globals.User.IsPersistent && (userModule.Version == null || userModule.Version != m.Version.ToString()))
                        {
                            // Neue Version
                            m.NewVersion = userModule.Version != m.Version.ToString();
                            userModule.Version = m.Version.ToString();
                            userModule.Save();
                        }
                        // Sub-progress moves through 0, 10, 30, 80 and 100 as the creation,
                        // Prepare, Init and registration steps finish.
                        Program.StartupForm.SubProgress = 10;
                        Program.StartupForm.InfoText = "Loading module '" + module.Name + "' (" + (string)m.Version + ")";
                        Program.StartupForm.SubInfoText = "Preparing...";
                        m.Prepare(userModule);
                        Program.StartupForm.SubProgress = 30;
                        Program.StartupForm.SubInfoText = "Initializing...";
                        m.Init();
                        Program.StartupForm.SubProgress = 80;
                        Globals.Modules.Add(m);
                        Program.StartupForm.SubProgress = 100;
                        // ModuleNodes is keyed by module name. A second module with the same name
                        // makes Add throw, and that module is then treated as failed.
                        this.ModuleNodes.Add(m.Module.Name, m.ModuleNode);
                        if (m.ModuleNode.UserModule.FavPos != null)
                        {
                            favNodes.Add(new FavNode(m.ModuleNode));
                        }

                        // Module menu items go in before the last item already in the main menu
                        // bar, or at the start when the bar is empty.
                        int addPos = Math.Max(0, this.menuBar.Items.Count - 1);

                        List<BaseItem> newItems = new List<BaseItem>();
                        // The items are copied into a list first, so the insert loop does not
                        // enumerate the module's own collection while items are moved out of it.
                        foreach (BaseItem newItem in m.menuBar.Items)
                        {
                            newItems.Add(newItem);
                        }
                        // Inserting in reverse at a fixed index keeps the module's order. With
                        // items A and B, B is inserted first and A then lands in front of it,
                        // giving A, B.
                        foreach (BaseItem newItem in newItems.Reverse<BaseItem>())
                        {
                            this.menuBar.Items.Insert(addPos, newItem);
                        }

                        // The start is marked clean only when every step above succeeded.
                        stopwatch.Stop();
                        userModule.StartupTime = (int)stopwatch.ElapsedMilliseconds;
                        userModule.HadErrorAtLastStart = false;
                        userModule.Save();
                    }
                    catch (Exception ex)
                    {
                        // An exception thrown after the constructor returned still leaves m set.
                        // In that case the module is kept in Modules and AfterInit runs below, and
                        // HadErrorAtLastStart is not changed, because only the outer catch sets
                        // it.
                        Globals.Logger.Error("Unable to init module '" + module.Name + "'");
                        // The error dialog appears only if the previous start succeeded. A module
                        // that fails on every start is logged, but it does not show a dialog each
                        // time.
                        if (!userModule.HadErrorAtLastStart)
                        {
                            ErrorForm.ShowError("Error loading module '" + module.Name + "'", ex);
                        }
                    }
                    // A null instance is thrown to the outer catch. That catch flags
                    // HadErrorAtLastStart, which suppresses the dialog on the next start.
                    if (m != null)
                    {
                        // AfterInit runs only after the module is stored in Modules.
                        this.Modules[userModule] = m;
                        m.AfterInit();
                    }
                    else
                    {
                        throw new Exception("moduleInstance is null '" + module.Name + "'");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including the null-instance throw, lands here. It is logged,
                    // and the next module still loads.
                    Globals.Logger.LogException(ex);
                    if (Globals.DataManager != null)
                    {
                        userModule.HadErrorAtLastStart = true;
                        userModule.Save();
                    }
                }
                // Startup progress runs from 20 to 100 over the enabled modules, with integer
                // division. For example, with 3 modules the values are 20 + 80*1/3 = 46, then 73,
                // then 100. It is updated whether or not the module loaded.
                Program.StartupForm.Progress = 20 + (80 * modulesLoaded / totalModules);
                modulesLoaded++;
            }

            // Favourites are added in FavPos order once all modules are loaded. Only modules with
            // a non-null FavPos got a FavNode.
            foreach (FavNode favNode in favNodes.OrderBy(n => n.Owner.UserModule.FavPos))
            {
                // For example, FavPos values 3, 1 and 2 produce the favourites in the order 1, 2,
                // 3.
                this.favTree.Nodes.Add(favNode);
            }

            // Dashboard is selected by default whenever it loaded.
            if (this.Modules.Keys.Any(k => k.Name == "Dashboard"))
            {
                // This runs while the form is still hidden, so AfterNodeSelect fills the footer
                // even though ShowFooter reads false at that point.
                this.SelectModule("Dashboard");
            }

            Globals.Logger.Notice("Application started");
        }

        /// <summary>
        /// Only modules that loaded are visited. A module disabled since startup keeps its
        /// instance, and only its tree node is hidden.
        /// </summary>
        private void RefreshModules()
        {
            foreach (KeyValuePair<UserModule, PanModule> entry in this.Modules)
            {
                if (entry.Key.Enabled)
                {
                    entry.Value.RefreshModule();
                }
                else
                {
                    entry.Value.ModuleNode.Visible = false;
                }
            }
        }

        /// <summary>
        /// The walk is depth-first and lists each parent before its children. For a form holding
        /// panel P, which holds A, and tab control T, which holds X, the result is [P, A, T].
        /// </summary>
        public List<Control> GetSubControls(Control control)
        {
            List<Control> list = new List<Control>();
            foreach (Control control2 in control.Controls)
            {
                list.Add(control2);
                // The search stops at module tab controls. Their children are not listed, but the
                // tab control itself is.
                if (control2 is PanModuleTabControl)
                {
                    continue;
                }
                if (control2.Controls.Count > 0)
                {
                    list.AddRange(GetSubControls(control2));
                }
            }
            return list;
        }


        /// <summary>
        /// Nothing runs in the designer or without a startup form. Modules load before the startup
        /// form closes, user properties load only after the window is visible, and IsInitialized
        /// and TriggerInitialized come last.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && Program.StartupForm != null)
            {
                // The form stays hidden and layout suspended while modules load behind the startup
                // form.
                this.Visible = false;
                this.SuspendLayout();
                Globals.Logger.Info("Preparing form...");
                Globals.Logger.Info("Initializing modules...");
                Program.StartupForm.InfoText = "Preparing main form...";
                this.InitConfig();
                this.InitModules();
                Globals.AdoptStyle();
                Program.StartupForm.Close();
                // With an organisation "Org" and DisplayOrganisation on, the title becomes "[Org]
                // " followed by the application name. Otherwise it is just the application name.
                this.Text = (Globals.Organisation != null && Program.DisplayOrganisation ? "[" + Globals.Organisation + "] " : "") + Globals.ApplicationName;
                this.Visible = true;
                if (Globals.DataManager != null)
                {
                    this.LoadUserProperties();
                    // Each module loads its properties in its own try, so one failing module does
                    // not stop the rest.
                    foreach (PanModule module in Modules.Values)
                    {
                        try
                        {
                            module?.LoadUserProperties();
                        }
                        catch (Exception ex)
                        {
                            Globals.Logger.LogException(ex);
                        }
                    }
                }
                // The first tick comes one interval after this, not immediately.
                systemTimer.Start();
                this.ResumeLayout();
                RefreshRibbonControl();
                // IsInitialized is set only after the user properties are loaded, so modules can
                // tell restored values from startup changes.
                foreach (PanModule module in Modules.Values)
                {
                    module.IsInitialized = true;
                }

                // The online flag is best effort. Any failure while saving it is ignored.
                try
                {
                    User user = Globals.User;
                    if (user != null)
                    {
                        user.IsOnline = true;
                        user.Save();
                    }
                }
                catch
                {
                }
                // This is signalled after everything else in Load has finished.
                Globals.TriggerInitialized();
            }
        }

        /// <summary>
        /// Despite the ButtonItem type, this returns the home ribbon tab. AfterNodeSelect uses it
        /// as the fallback checked tab.
        /// </summary>
        public ButtonItem DefaultRibbonTabItem => this.homeRibbonTabItem;

        /// <summary>
        /// This restarts the 350 ms timer on every call, so Search runs once after the typing
        /// stops. Enabling it first makes sure Stop and Start take effect.
        /// </summary>
        public void TriggerSearch()
        {
            this.searchTimer.Enabled = true;
            this.searchTimer.Stop();
            this.searchTimer.Start();
        }

        /// <summary>
        /// The handler runs for every selection, including the programmatic ones from SelectModule
        /// and the favourites tree. Layout stays suspended for the whole swap and is resumed before
        /// one refresh.
        /// </summary>
        private void moduleTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            this.SuspendLayout();
            var node = this.moduleTree.SelectedNode;
            bool selected = false;
            // This mirrors the selection into the favourites tree. If the selected node has no
            // favourite, the favourites selection is cleared to null.
            this.favTree.SelectedNode = this.favTree.Nodes.OfType<FavNode>().FirstOrDefault(f => f.Owner == node);
            // A selected folder or child node walks up to the nearest module node. A folder with
            // no module above it changes nothing.
            while (node != null && !selected)
            {
                if (node is Valtevel.Gui.Controls.Modules.PanModuleNode moduleNode)
                {
                    // Reselecting the active module, or a node beneath it, skips the swap but
                    // still ends the walk and updates the context menu and buttons below.
                    if (moduleNode.Module != this.ActiveModule)
                    {
                        // Every tab except the home tab belongs to the active module. The tabs are
                        // collected first and then removed, so the Items collection is not changed
                        // while it is enumerated.
                        List<RibbonTabItem> oldRibbonTabItems = new List<RibbonTabItem>();
                        List<RibbonTabItem> newRibbonTabItems = new List<RibbonTabItem>();
                        ButtonItem selectedTabItem = this.DefaultRibbonTabItem;
                        // Tabs are compared with the home tab by reference.
                        foreach (RibbonTabItem r in this.ribbonControl.Items.OfType<RibbonTabItem>())
                        {
                            if (r != this.homeRibbonTabItem)
                            {
                                oldRibbonTabItems.Add(r);
                            }
                        }
                        foreach (RibbonTabItem r in oldRibbonTabItems.OfType<RibbonTabItem>())
                        {
                            this.ribbonControl.Items.Remove(r);
                        }
                        // The removed tabs are handed back to the module that owned them, so that
                        // module can show them again when it is reselected.
                        if (this.ActiveModule != null)
                        {
                            foreach (ButtonItem b in oldRibbonTabItems)
                            {
                                this.ActiveModule.RibbonTabItems.Add(b);
                            }
                        }

                        // The module's tabs are copied into a local list first, and the loop below
                        // works on that copy.
                        foreach (RibbonTabItem newItem in moduleNode.Module.RibbonTabItems)
                        {
                            newRibbonTabItems.Add(newItem);
                        }
                        int addPos = 0;
                        foreach (ButtonItem buttonItem in newRibbonTabItems)
                        {
                            // The module's remembered tab is checked. If there is none, the home
                            // tab is checked.
                            if (buttonItem == moduleNode.Module.SelectedTab)
                            {
                                selectedTabItem = buttonItem;
                            }
                            // Every incoming tab is unchecked, so only selectedTabItem ends up
                            // checked when the swap completes.
                            buttonItem.Checked = false;
                            // Tabs go in from index 1, so the home tab always stays first.
                            this.ribbonControl.Items.Add(buttonItem, 1 + addPos);
                            if (buttonItem is RibbonTabItem tab)
                            {
                                // A tab's panel has to be a control of the ribbon for its content
                                // to be shown.
                                this.ribbonControl.Controls.Add(tab.Panel);
                            }
                            addPos++;
                        }
                        // While the form is still hidden during startup, the footer is filled even
                        // if ShowFooter is off. ShowFooter reads footerPanelEx.Visible, which is
                        // false until the form is shown.
                        if (this.ShowFooter || !this.Visible)
                        {
                            this.footerPanelEx.Controls.Clear();
                            // The footer area takes the module footer's height, so each module
                            // decides how tall its footer is.
                            this.footerPanelEx.Height = moduleNode.Module.moduleFooterPanelEx.Height;
                            this.footerPanelEx.Controls.Add(moduleNode.Module.moduleFooterPanelEx);
                            if (PanConfig.FixColors)
                            {
                                foreach (Control control in this.footerPanelEx.GetSubControls().Where(c => c is Panel || c is UserControl).Union(this.footerPanelEx.AsList()))
                                {
                                    // With FixColors, the footer panel itself and every Panel or
                                    // UserControl inside it get a light grey background.
                                    control.BackColor = Color.FromArgb(240, 240, 240);
                                }
                            }
                        }
                        // The panel that was showing is stored back on the module that is being
                        // left.
                        if (this.ActiveModule != null && this.ActiveModulePanel != null)
                        {
                            this.ActiveModule.modulePanel = this.ActiveModulePanel;
                        }
                        this.ActiveModulePanel = moduleNode.Module.modulePanel;
                        // IsSelecting is true only while the panels are being exchanged. It is
                        // reset just before OnSelection.
                        moduleNode.Module.IsSelecting = true;

                        // The combo boxes get FixPreLayout before the panel swap and FixPostLayout
                        // after it. Both calls need to bracket the Clear and Add.
                        foreach (PanComboBox comboBox in this.modulePanel.GetSubControls().OfType<PanComboBox>())
                        {
                            comboBox.FixPreLayout();
                        }

                        // The old module's controls are suspended before they are detached. Only
                        // the incoming panel is resumed, so hidden modules stay suspended.
                        if (PanConfig.SuspendInactiveModulePanels && !this.DesignMode)
                        {
                            foreach (Control control in this.modulePanel.Controls)
                            {
                                control.SuspendDrawing();
                                control.SuspendLayout();
                            }
                        }
                        // Removing the old panel here does not lose it, because the assignment
                        // above has already stored it on the module being left.
                        this.modulePanel.Controls.Clear();
                        if (PanConfig.SuspendInactiveModulePanels && !this.DesignMode)
                        {
                            moduleNode.Module.modulePanel.ResumeDrawing(false);
                            moduleNode.Module.modulePanel.ResumeLayout(true);
                        }
                        this.modulePanel.Controls.Add(moduleNode.Module.modulePanel);
                        foreach (PanComboBox comboBox in moduleNode.Module.modulePanel.GetSubControls().OfType<PanComboBox>())
                        {
                            comboBox.FixPostLayout();
                        }
                        selectedTabItem.Checked = true;
                        // ActiveModule changes only after the new panel is in place. OnSelection
                        // therefore runs with the module already visible.
                        this.ActiveModule = moduleNode.Module;
                        // The global active module is updated in step with the form's own
                        // property.
                        Globals.ActiveModule = moduleNode.Module;
                        if (this.ActiveModule != null)
                        {
                            this.ActiveModule.IsSelecting = false;
                            this.ActiveModule.OnSelection();
                        }
                    }
                    selected = true;
                }
                else
                {
                    node = node.Parent;
                }
            }
            // A selected node with its own context menu uses that menu. Otherwise the tree's
            // original menu comes back.
            if (this.ModuleTree != null)
            {
                if (this.ModuleTree.SelectedNode?.ContextMenu is ContextMenu contextMenu)
                {
                    this.ModuleTree.ContextMenu = contextMenu;
                }
                else
                {
                    this.ModuleTree.ContextMenu = this.DefaultContextMenu;
                }
            }
            // The delete button is enabled only for an empty folder. For any other node the
            // null-conditional gives null, and null == 0 is false.
            this.deleteFolderButtonItem.Enabled = (this.moduleTree.SelectedNode as Gui.Controls.Modules.PanFolderNode)?.Nodes.Count == 0;
            // This re-hides ribbon titles on the module bars that were just added.
            this.RefreshRibbonControl();
            this.ResumeLayout();
            this.Refresh();
        }

        private void refreshAllButtonItem_Click(object sender, EventArgs e)
        {
            this.RefreshModules();
        }

        private void winExplorerButtonItem_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            process.StartInfo.FileName = "explorer.exe";
            process.Start();
        }

        /// <summary>
        /// A dummy form skips everything. Otherwise shutdown runs in order: the timer is disabled,
        /// form properties are saved, each module saves, de-initialises and closes, then the user
        /// is marked offline.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this.IsDummy)
            {
                try
                {
                    CloseForm.ShowForm();
                    // The timer is disabled first, so no ping tick runs while shutdown work is in
                    // progress.
                    this.systemTimer.Enabled = false;
                    if (Globals.DataManager != null)
                    {
                        this.SaveUserProperties();
                    }

                    // Module properties are saved and modules closed only when user properties are
                    // not disabled.
                    if (!this.DisableUserProperties)
                    {
                        foreach (PanModule module in this.Modules.Values)
                        {
                            try
                            {
                                // Each module gets its own try, so one module failing to save or
                                // close does not stop the others from being closed.
                                module.SaveUserProperties();
                                module.DeInit();
                                module.Close();
                            }
                            catch (Exception ex)
                            {
                                Globals.Logger.LogException(ex);
                            }
                        }
                    }

                    // Marking the user offline is best effort. Any failure while saving it is
                    // ignored, like the online flag at startup.
                    try
                    {
                        User user = Globals.User;
                        if (user != null)
                        {
                            user.IsOnline = false;
                            user.Save();
                        }
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    Globals.Logger.LogException(ex);
                }
            }
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            Program.SetupDbConnection();
        }

        /// <summary>
        /// The matching SuspendDrawing happens in ExpandedChanging. The splitter is shown only
        /// while the modules panel is expanded.
        /// </summary>
        private void navigationPanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            this.navigationSplitter.Visible = this.modulesPanel.Expanded;
            this.modulesPanel.Parent?.ResumeDrawing(false);
            this.modulesPanel.Parent.Refresh();
        }

        private void navigationPanel_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            // Drawing is suspended here and resumed in ExpandedChanged, so the collapse animation
            // is not repainted step by step.
            this.modulesPanel.Parent?.SuspendDrawing();
        }

        /// <summary>
        /// This runs every 60000 ms. Each data manager's ping result is kept in LastPingOk, and
        /// exceptions are swallowed so one database cannot stop the others or the update check.
        /// </summary>
        private void systemTimer_Tick(object sender, EventArgs e)
        {
            foreach (DataManager dm in DataManager.Instances.Values)
            {
                try
                {
                    if (dm.Db != null)
                    {
                        dm.LastPingOk = dm.Db.Ping();
                        if (!dm.LastPingOk)
                        {
                            // This throw only leads into the empty catch below. LastPingOk is
                            // already false at this point. If Ping itself throws, LastPingOk keeps
                            // its previous value.
                            throw new Exception("Ping fehlgeschlagen!");
                        }
                    }
                }
                catch
                {
                }
            }
            // The update check runs on every tick, whatever the ping results were.
            Globals.CheckForUpdates();
        }

        private void resetViewButtonItem_Click(object sender, EventArgs e)
        {
            this.ResetDefaultView();
        }

        private void closeButtonItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void setupDbButtonItem_Click(object sender, EventArgs e)
        {
            Program.SetupDbConnection();
        }

        private void defaultViewButtonItem_Click(object sender, EventArgs e)
        {
            this.ResetDefaultView();
        }

        /// <summary>
        /// Toggling also hides or shows the ribbon and the left panel, through the
        /// AreModulesVisible setter.
        /// </summary>
        private void showModulesButtonItem_Click(object sender, EventArgs e)
        {
            this.AreModulesVisible = !this.AreModulesVisible;
        }

        private void editDesignButtonItem_Click(object sender, EventArgs e)
        {
            PanSettingsForm designForm = new PanSettingsForm();
            designForm.Init();
            designForm.ShowDialog();
        }

        private void showNavigationCheckBoxItem_Click(object sender, EventArgs e)
        {
            this.AreModulesVisible = !this.AreModulesVisible;
        }

        /// <summary>
        /// OnDeselection fires on the old module before the tree changes selection. The matching
        /// OnSelection is called in AfterNodeSelect.
        /// </summary>
        private void moduleTree_BeforeNodeSelect(object sender, AdvTreeNodeCancelEventArgs e)
        {
            if (this.ActiveModule != null)
            {
                this.ActiveModule.OnDeselection();
            }
        }

        private void aboutButtonItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Explorer is started with no arguments, and the process is not waited on.
        /// </summary>
        private void winExplorerButtonItem_Click_1(object sender, EventArgs e)
        {
            Process process = new Process();
            process.StartInfo.FileName = "explorer.exe";
            process.Start();
        }

        /// <summary>
        /// The form closes only when the user change succeeded.
        /// </summary>
        private void changeUserButtonItem_Click_1(object sender, EventArgs e)
        {
            if (Globals.ChangeUser())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Each change only restarts the debounce timer. Search runs once the timer fires.
        /// </summary>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            this.TriggerSearch();
        }

        /// <summary>
        /// Every item's mark is cleared, the item is tested against the words of the input, added
        /// to SearchHits on a match and shown or hidden. Afterwards each module's ExtendedSearch
        /// hits are appended and every hit is marked with the search text.
        /// </summary>
        public void Search()
        {
            this.searchTimer.Stop();
            SearchMode searchMode = SearchMode.Contains;
            bool caseSensitive = false;
            // With extSearch, every word of the input must match some key of the item, so the
            // words are combined with AND. The flag is reset for each word, and the loop stops at
            // the first word that misses.
            bool extSearch = true;
            string searchText = "";
            string comparedText = caseSensitive ? searchText : searchText.ToLower();
            this.SearchHits.Clear();
            this.SelectedSearchIndex = null;
            foreach (ISearchable item in this.SearchableItems)
            {
                bool contains = false;
                item.ClearMark();
                // For example, with the words "foo" and "bar", an item keyed "Foobar report"
                // matches both words and is a hit. An item keyed only "foo" matches "foo", misses
                // "bar", and is not a hit.
                foreach (string key in comparedText.Split(' '))
                {
                    // Blank words and items with search disabled are skipped. If nothing was
                    // checked, contains stays false.
                    if (item.IsSearchDisabled || key.Trim() == "")
                    {
                        continue;
                    }
                    if (extSearch)
                    {
                        contains = false;
                    }
                    // Null keys are skipped. Matching is done on the lowercased key unless
                    // caseSensitive is set, and the first matching key ends the scan for that
                    // word.
                    foreach (string key2 in item.SearchKeys)
                    {
                        if (key2 == null)
                        {
                            continue;
                        }
                        string searchKey = caseSensitive ? key2 : key2.ToLower();
                        if (searchMode == SearchMode.Contains && searchKey.Contains(key))
                        {
                            contains = true;
                            break;
                        }
                        if (searchMode == SearchMode.StartsWith && searchKey.StartsWith(key))
                        {
                            contains = true;
                            break;
                        }
                    }
                    if (extSearch && !contains)
                    {
                        break;
                    }
                }
                if (contains)
                {
                    this.SearchHits.Add(item);
                }
                // Non-hits are hidden only when FilterSearch is on. Otherwise every item is made
                // visible again.
                if (!contains && this.FilterSearch)
                {
                    item.Visible = false;
                }
                else
                {
                    item.Visible = true;
                }
            }
            // Hits from a module's ExtendedSearch are marked, but they are never hidden or shown
            // by the filter above.
            foreach (PanModule module in this.Modules.Values)
            {
                this.SearchHits.AddRange(module.ExtendedSearch(searchText, searchMode, caseSensitive));
            }
            foreach (ISearchable item in this.SearchHits)
            {
                item.Mark(searchText);
            }
        }

        private void searchInModuleCheckBoxX_CheckedChanged(object sender, EventArgs e)
        {
            this.Search();
        }

        private void resetViewButtonItem_Click_1(object sender, EventArgs e)
        {
            this.ResetDefaultView();
        }

        /// <summary>
        /// Search stops the timer itself, so one tick gives one search.
        /// </summary>
        private void searchTimer_Tick(object sender, EventArgs e)
        {
            this.Search();
        }

        private void changeFSPathButtonItem_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// A module moved within the tree, or any node dropped into a folder, rewrites every
        /// module's Sorting and Folder through SaveTree.
        /// </summary>
        private void moduleTree_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            // A favourite dropped onto the module tree is removed from the favourites instead of
            // moved, and its FavPos is cleared.
            if (e.Node is FavNode favNode)
            {
                e.Cancel = true;
                e.Node.Remove();
                favNode.UserModule.FavPos = null;
                favNode.UserModule.Save();
            }
            else if (e.Node is Valtevel.Gui.Controls.Modules.PanModuleNode || e.NewParentNode is Valtevel.Gui.Controls.Modules.PanFolderNode)
            {
                this.SaveTree();
            }
        }

        /// <summary>
        /// Node types other than module and folder nodes leave AllowDrop as the tree set it.
        /// </summary>
        private void moduleTree_NodeDragFeedback(object sender, TreeDragFeedbackEventArgs e)
        {
            if (e.DragNode is Valtevel.Gui.Controls.Modules.PanModuleNode moduleNode)
            {
                // Modules and folders may only be dropped at root level or into a folder, never
                // under a module node.
                e.AllowDrop = e.ParentNode == null || e.ParentNode is Valtevel.Gui.Controls.Modules.PanFolderNode;
            }
            else if (e.DragNode is Valtevel.Gui.Controls.Modules.PanFolderNode folderNode)
            {
                e.AllowDrop = e.ParentNode == null || e.ParentNode is Valtevel.Gui.Controls.Modules.PanFolderNode;
            }
        }

        private void databasePropertiesButtonItem_Click(object sender, EventArgs e)
        {
            Program.SetupDbConnection();
        }

        private void propertiesButtonItem_Click(object sender, EventArgs e)
        {
            Form properties = (Form)Program.PropertiesFormType.NewInstance();
            properties.ShowDialog();
        }

        /// <summary>
        /// Setting this in design mode does nothing. Otherwise it switches the cursor and the
        /// taskbar progress state together.
        /// </summary>
        [Browsable(false)]
        public bool Loading
        {
            get
            {
                // Loading is derived from the cursor, so setting the wait cursor elsewhere also
                // reads as loading.
                return !this.DesignMode && Cursor == Cursors.WaitCursor;
            }
            set
            {
                if (!this.DesignMode)
                {
                    if (value)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        TaskbarInfo.SetState(this.Handle, TaskbarInfo.States.Marquee);
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        TaskbarInfo.SetState(this.Handle, TaskbarInfo.States.NoProgress);
                    }
                }
            }
        }

        /// <summary>
        /// The flashing works on the form's window handle.
        /// </summary>
        public void FlashUntilFocusing()
        {
            Valtevel.Gui.TaskbarInfo.FlashUntilFocusing(this.Handle);
        }

        /// <summary>
        /// A blank name or whitespace cancels. Otherwise Get receives the full slash-separated
        /// path, built the same way SaveTree builds Folder values.
        /// </summary>
        private void createFolderButtonItem_Click(object sender, EventArgs e)
        {
            string name = Globals.GetString("Name");
            if (!string.IsNullOrWhiteSpace(name))
            {
                // A new folder goes inside the selected folder, for example "A/B/name", or at root
                // level when no folder is selected.
                Valtevel.Gui.Controls.Modules.PanFolderNode.Get(this.moduleTree, (this.moduleTree.SelectedNode is Valtevel.Gui.Controls.Modules.PanFolderNode folderNode ? folderNode.Path + "/" : "") + name);
            }
        }

        /// <summary>
        /// The button is enabled only for an empty folder, so Delete is reached only with no
        /// modules inside.
        /// </summary>
        private void deleteFolderButtonItem_Click(object sender, EventArgs e)
        {
            if (this.moduleTree.SelectedNode is Valtevel.Gui.Controls.Modules.PanFolderNode folderNode)
            {
                folderNode.Delete();
            }
        }

        /// <summary>
        /// The favourites splitter is shown only while the favourites panel is expanded.
        /// </summary>
        private void favoritesPanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            this.favSplitter.Visible = this.favoritesPanel.Expanded;
        }

        /// <summary>
        /// A module dropped from the module tree becomes a new FavNode. A FavNode dropped within
        /// the list has already been moved by the tree. In both cases the positions of all
        /// favourites are renumbered and saved.
        /// </summary>
        private void favTree_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            bool save = false;
            if (e.Node is Valtevel.Gui.Controls.Modules.PanModuleNode moduleNode)
            {
                // Neuer Favorit
                List<Node> delNodes = new List<Node>();
                UserModule userModule = moduleNode.UserModule;
                // Any favourite with the same text is removed first, so a module appears at most
                // once among the favourites.
                foreach (Node node in this.favTree.Nodes)
                {
                    if (node.Text == moduleNode.Text)
                    {
                        delNodes.Add(node);
                    }
                }
                foreach (Node node in delNodes)
                {
                    node.Remove();
                }
                FavNode favNode = new FavNode(moduleNode);
                // The drop index is shifted by one. At the end of the list that shift would
                // overrun the collection, so the raw index is used there.
                if (e.InsertPosition + 1 > this.favTree.Nodes.Count)
                {
                    this.favTree.Nodes.Insert(e.InsertPosition, favNode);
                }
                else
                {
                    this.favTree.Nodes.Insert(e.InsertPosition + 1, favNode);
                }
                save = true;
            }
            else if (e.Node is FavNode favNode)
            {
                save = true;
            }
            if (save)
            {
                // Favourite positions are renumbered from 1 in their current display order, and
                // every favourite is saved.
                int favPos = 1;
                foreach (FavNode node in this.favTree.Nodes.OfType<FavNode>())
                {
                    node.UserModule.FavPos = favPos;
                    node.UserModule.Save();
                    favPos++;
                }
            }
        }

        private void favTree_NodeDragFeedback(object sender, TreeDragFeedbackEventArgs e)
        {
            // Only module nodes, which are copied, and favourites, which are moved, may be dropped
            // on the favourites tree.
            e.AllowDrop = e.DragNode is Valtevel.Gui.Controls.Modules.PanModuleNode || e.DragNode is FavNode;
            if (e.DragNode is Valtevel.Gui.Controls.Modules.PanModuleNode)
            {
                e.Effect = DragDropEffects.Copy;

            }
            else if (e.DragNode is FavNode)
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void favTree_BeforeNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            // A module dropped onto the favourites is copied, so its node stays in the module
            // tree.
            e.IsCopy = e.Node is Valtevel.Gui.Controls.Modules.PanModuleNode;
        }

        /// <summary>
        /// Favourites only forward the selection to the module tree. AfterNodeSelect on the module
        /// tree does the module switch and mirrors the selection back here.
        /// </summary>
        private void favTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (e.Node is FavNode favNode)
            {
                // The selection is forwarded only when it differs, so the two trees do not keep
                // re-selecting each other.
                if (favNode.Owner != this.ModuleTree.SelectedNode)
                {
                    this.ModuleTree.SelectedNode = favNode.Owner;
                }
            }
        }

        /// <summary>
        /// The panel and its splitter always share the checkbox state.
        /// </summary>
        private void showFavPanelCheckBoxItem_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            this.favoritesPanel.Visible = this.showFavPanelCheckBoxItem.Checked;
            this.favSplitter.Visible = this.showFavPanelCheckBoxItem.Checked;
        }

        /// <summary>
        /// The search box raises Filter after its 500 ms filter interval, and the tree applies the
        /// text itself.
        /// </summary>
        private void moduleSearchBox_Filter()
        {
            this.ModuleTree.Filter(this.moduleSearchBox.Text);
        }

        private void moduleSearchBox_TextChanged(object sender, EventArgs e)
        {
            this.clearSearchButtonX.Enabled = this.moduleSearchBox.Text.Length > 0;
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which disables this button again.
        /// </summary>
        private void clearSearchButtonX_Click(object sender, EventArgs e)
        {
            this.moduleSearchBox.Text = "";
        }

        /// <summary>
        /// Only the component container is disposed here, which covers the timers and the style
        /// manager, before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the control tree and wires every event handler used above. The timers get
        /// 60000 ms and 350 ms, and the menu bar, favourites panel and splitter start hidden.
        /// Controls are added to the form in z-order, with modulePanel first, so by WinForms
        /// docking rules the menu bar and ribbon take the top, the footer the bottom, the left
        /// panel and splitter the left, and modulePanel fills whatever remains.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.resetViewButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.showFavPanelCheckBoxItem = new DevComponents.DotNetBar.CheckBoxItem();
            this.propertiesRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.databasePropertiesButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.propertiesButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.winExplorerButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.changeUserButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.homeRibbonTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this.systemTimer = new System.Windows.Forms.Timer(this.components);
            this.menuBar = new DevComponents.DotNetBar.Bar();
            this.modulePanel = new DevComponents.DotNetBar.PanelEx();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.footerPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.searchTimer = new System.Windows.Forms.Timer(this.components);
            this.navigationSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.modulesPanel = new Valtevel.Gui.Controls.PanExpandablePanel();
            this.moduleTree = new Valtevel.Gui.Controls.PanTree();
            this.modulesColumnHeader = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.clearSearchButtonX = new DevComponents.DotNetBar.ButtonX();
            this.moduleSearchBox = new Valtevel.Gui.Controls.PanSearchBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.createFolderButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.deleteFolderButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.leftPanel = new Valtevel.Gui.Controls.PanPanel();
            this.favSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.favoritesPanel = new Valtevel.Gui.Controls.PanExpandablePanel();
            this.favTree = new Valtevel.Gui.Controls.PanTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.panTextBox1 = new Valtevel.Gui.Controls.PanTextBox();
            this.ribbonControl.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            this.modulesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
            this.panPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.leftPanel.SuspendLayout();
            this.favoritesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.favTree)).BeginInit();
            this.SuspendLayout();
            // ribbonControl
            this.ribbonControl.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ribbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl.CanCustomize = false;
            this.ribbonControl.Controls.Add(this.ribbonPanel1);
            this.ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl.ForeColor = System.Drawing.Color.Black;
            this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.homeRibbonTabItem});
            this.ribbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl.Location = new System.Drawing.Point(0, 24);
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Size = new System.Drawing.Size(836, 151);
            this.ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControl.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControl.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControl.SystemText.QatDialogOkButton = "OK";
            this.ribbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonControl.TabGroupHeight = 14;
            this.ribbonControl.TabIndex = 0;
            this.ribbonControl.UseCustomizeDialog = false;
            // ribbonPanel1
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            this.ribbonPanel1.Controls.Add(this.propertiesRibbonBar);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 27);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.ribbonPanel1.Size = new System.Drawing.Size(836, 124);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // ribbonBar2
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.DragDropSupport = true;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.resetViewButtonItem,
            this.itemContainer1});
            this.ribbonBar2.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBar2.Location = new System.Drawing.Point(362, 0);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(279, 122);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar2.TabIndex = 2;
            this.ribbonBar2.Text = "Anzeige";
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // resetViewButtonItem
            this.resetViewButtonItem.Image = Valtevel.Properties.Resources.Repeat_32x32;
            this.resetViewButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.resetViewButtonItem.Name = "resetViewButtonItem";
            this.resetViewButtonItem.RibbonWordWrap = false;
            this.resetViewButtonItem.SubItemsExpandWidth = 14;
            this.resetViewButtonItem.Text = "Ansicht zurücksetzen";
            this.resetViewButtonItem.Click += new System.EventHandler(this.resetViewButtonItem_Click_1);
            // itemContainer1
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.showFavPanelCheckBoxItem});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // showFavPanelCheckBoxItem
            this.showFavPanelCheckBoxItem.Name = "showFavPanelCheckBoxItem";
            this.showFavPanelCheckBoxItem.Text = "Favoriten benutzen";
            this.showFavPanelCheckBoxItem.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.showFavPanelCheckBoxItem_CheckedChanged);
            // propertiesRibbonBar
            this.propertiesRibbonBar.AutoOverflowEnabled = true;
            this.propertiesRibbonBar.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.propertiesRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.propertiesRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.propertiesRibbonBar.ContainerControlProcessDialogKey = true;
            this.propertiesRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.propertiesRibbonBar.DragDropSupport = true;
            this.propertiesRibbonBar.ForeColor = System.Drawing.Color.Black;
            this.propertiesRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.databasePropertiesButtonItem,
            this.propertiesButtonItem});
            this.propertiesRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.propertiesRibbonBar.Location = new System.Drawing.Point(178, 0);
            this.propertiesRibbonBar.Name = "propertiesRibbonBar";
            this.propertiesRibbonBar.Size = new System.Drawing.Size(184, 122);
            this.propertiesRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.propertiesRibbonBar.TabIndex = 1;
            this.propertiesRibbonBar.Text = "Einstellungen";
            this.propertiesRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.propertiesRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.propertiesRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // databasePropertiesButtonItem
            this.databasePropertiesButtonItem.Image = Valtevel.Properties.Resources.Build_32x32;
            this.databasePropertiesButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.databasePropertiesButtonItem.Name = "databasePropertiesButtonItem";
            this.databasePropertiesButtonItem.SubItemsExpandWidth = 14;
            this.databasePropertiesButtonItem.Text = "Verbindung";
            this.databasePropertiesButtonItem.Click += new System.EventHandler(this.databasePropertiesButtonItem_Click);
            // propertiesButtonItem
            this.propertiesButtonItem.Image = Valtevel.Properties.Resources.Settings_32x32;
            this.propertiesButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.propertiesButtonItem.Name = "propertiesButtonItem";
            this.propertiesButtonItem.SubItemsExpandWidth = 14;
            this.propertiesButtonItem.Text = "Einstellungen";
            this.propertiesButtonItem.Click += new System.EventHandler(this.propertiesButtonItem_Click);
            // ribbonBar1
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.ForeColor = System.Drawing.Color.Black;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.winExplorerButtonItem,
            this.changeUserButtonItem});
            this.ribbonBar1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(175, 122);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "System";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // winExplorerButtonItem
            this.winExplorerButtonItem.Image = Valtevel.Properties.Resources.Folder_32x32;
            this.winExplorerButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.winExplorerButtonItem.Name = "winExplorerButtonItem";
            this.winExplorerButtonItem.SubItemsExpandWidth = 14;
            this.winExplorerButtonItem.Text = "Explorer";
            this.winExplorerButtonItem.Click += new System.EventHandler(this.winExplorerButtonItem_Click_1);
            // changeUserButtonItem
            this.changeUserButtonItem.Image = Valtevel.Properties.Resources.PersonPin_32x32;
            this.changeUserButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.changeUserButtonItem.Name = "changeUserButtonItem";
            this.changeUserButtonItem.RibbonWordWrap = false;
            this.changeUserButtonItem.SubItemsExpandWidth = 14;
            this.changeUserButtonItem.Text = "Benutzer wechseln";
            this.changeUserButtonItem.Click += new System.EventHandler(this.changeUserButtonItem_Click_1);
            // homeRibbonTabItem
            this.homeRibbonTabItem.Checked = true;
            this.homeRibbonTabItem.Name = "homeRibbonTabItem";
            this.homeRibbonTabItem.Panel = this.ribbonPanel1;
            this.homeRibbonTabItem.Text = "Start";
            // systemTimer
            this.systemTimer.Interval = 60000;
            this.systemTimer.Tick += new System.EventHandler(this.systemTimer_Tick);
            // menuBar
            this.menuBar.AccessibleDescription = "DotNetBar Bar (menuBar)";
            this.menuBar.AccessibleName = "DotNetBar Bar";
            this.menuBar.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.menuBar.CanReorderTabs = false;
            this.menuBar.CanUndock = false;
            this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuBar.IsMaximized = false;
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.MenuBar = true;
            this.menuBar.Name = "menuBar";
            this.menuBar.PaddingBottom = 0;
            this.menuBar.PaddingLeft = 5;
            this.menuBar.PaddingRight = 5;
            this.menuBar.PaddingTop = 3;
            this.menuBar.RoundCorners = false;
            this.menuBar.Size = new System.Drawing.Size(836, 24);
            this.menuBar.Stretch = true;
            this.menuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.menuBar.TabIndex = 0;
            this.menuBar.TabStop = false;
            this.menuBar.Text = "bar1";
            this.menuBar.Visible = false;
            // modulePanel
            this.modulePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.modulePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.modulePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.modulePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modulePanel.Location = new System.Drawing.Point(253, 175);
            this.modulePanel.Name = "modulePanel";
            this.modulePanel.Size = new System.Drawing.Size(583, 437);
            this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.modulePanel.TabIndex = 2;
            // styleManager1
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.OfficeMobile2014;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(1, 115, 199));
            // footerPanelEx
            this.footerPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.footerPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.footerPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.footerPanelEx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanelEx.Location = new System.Drawing.Point(0, 612);
            this.footerPanelEx.Name = "footerPanelEx";
            this.footerPanelEx.Size = new System.Drawing.Size(836, 32);
            this.footerPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.footerPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.footerPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.footerPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.footerPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.footerPanelEx.TabIndex = 2;
            // searchTimer
            this.searchTimer.Interval = 350;
            this.searchTimer.Tick += new System.EventHandler(this.searchTimer_Tick);
            // navigationSplitter
            this.navigationSplitter.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.navigationSplitter.BackColor2 = System.Drawing.Color.FromArgb(204, 204, 204);
            this.navigationSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.navigationSplitter.ExpandableControl = this.modulesPanel;
            this.navigationSplitter.ExpandActionClick = false;
            this.navigationSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.navigationSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationSplitter.ExpandLineColor = System.Drawing.Color.Black;
            this.navigationSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationSplitter.ForeColor = System.Drawing.Color.Black;
            this.navigationSplitter.GripDarkColor = System.Drawing.Color.Black;
            this.navigationSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationSplitter.GripLightColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.navigationSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationSplitter.HotBackColor = System.Drawing.Color.FromArgb(1, 115, 199);
            this.navigationSplitter.HotBackColor2 = System.Drawing.Color.Empty;
            this.navigationSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.navigationSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.navigationSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.navigationSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationSplitter.HotExpandLineColor = System.Drawing.Color.Black;
            this.navigationSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.navigationSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.navigationSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationSplitter.Location = new System.Drawing.Point(247, 175);
            this.navigationSplitter.Name = "navigationSplitter";
            this.navigationSplitter.Size = new System.Drawing.Size(6, 437);
            this.navigationSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.navigationSplitter.TabIndex = 9;
            this.navigationSplitter.TabStop = false;
            // modulesPanel
            this.modulesPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.modulesPanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.modulesPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.modulesPanel.Controls.Add(this.moduleTree);
            this.modulesPanel.Controls.Add(this.panPanel1);
            this.modulesPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.modulesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modulesPanel.ExpandButtonVisible = false;
            this.modulesPanel.Location = new System.Drawing.Point(0, 152);
            this.modulesPanel.Name = "modulesPanel";
            this.modulesPanel.Size = new System.Drawing.Size(247, 285);
            this.modulesPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulesPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulesPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulesPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.modulesPanel.Style.GradientAngle = 90;
            this.modulesPanel.TabIndex = 0;
            this.modulesPanel.TitleHeight = 38;
            this.modulesPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.modulesPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulesPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.modulesPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulesPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.modulesPanel.TitleStyle.GradientAngle = 90;
            this.modulesPanel.TitleText = "Module";
            this.modulesPanel.Transparent = false;
            this.modulesPanel.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.navigationPanel_ExpandedChanging);
            this.modulesPanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.navigationPanel_ExpandedChanged);
            // moduleTree
            this.moduleTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.moduleTree.AutosizeNodes = false;
            this.moduleTree.BackColor = System.Drawing.Color.White;
            this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleTree.Columns.Add(this.modulesColumnHeader);
            this.moduleTree.ColumnsVisible = false;
            this.moduleTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleTree.EmptyTreeBackgroundImage = null;
            this.moduleTree.ForeColor = System.Drawing.Color.Black;
            this.moduleTree.FrozenColumnIndex = null;
            this.moduleTree.GridColumnLines = false;
            this.moduleTree.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.moduleTree.Loading = false;
            this.moduleTree.Location = new System.Drawing.Point(0, 94);
            this.moduleTree.Name = "moduleTree";
            this.moduleTree.NodesConnector = this.nodeConnector1;
            this.moduleTree.NodeStyle = this.elementStyle1;
            this.moduleTree.OwningObj = null;
            this.moduleTree.PathSeparator = ";";
            this.moduleTree.PropertyDescription = null;
            this.moduleTree.PropertyLabel = null;
            this.moduleTree.PropertyName = null;
            this.moduleTree.PropertyNodeChildren = null;
            this.moduleTree.PropertyNodeDisplayName = null;
            this.moduleTree.ReadOnly = false;
            this.moduleTree.Size = new System.Drawing.Size(247, 191);
            this.moduleTree.Styles.Add(this.elementStyle1);
            this.moduleTree.SystemDragDrop = false;
            this.moduleTree.TabIndex = 9;
            this.moduleTree.Text = "advTree1";
            this.moduleTree.UserPropertiesEnabled = false;
            this.moduleTree.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.moduleTree_BeforeNodeSelect);
            this.moduleTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.moduleTree_AfterNodeSelect);
            this.moduleTree.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.moduleTree_NodeDragFeedback);
            this.moduleTree.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.moduleTree_AfterNodeDrop);
            // modulesColumnHeader
            this.modulesColumnHeader.Name = "modulesColumnHeader";
            this.modulesColumnHeader.SortingEnabled = false;
            this.modulesColumnHeader.StretchToFill = true;
            this.modulesColumnHeader.Text = "Module";
            this.modulesColumnHeader.Width.Absolute = 150;
            // nodeConnector1
            this.nodeConnector1.LineColor = System.Drawing.Color.FromArgb(135, 135, 135);
            // elementStyle1
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.Color.Black;
            // panPanel1
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panPanel1.Controls.Add(this.clearSearchButtonX);
            this.panPanel1.Controls.Add(this.moduleSearchBox);
            this.panPanel1.Controls.Add(this.bar1);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPanel1.Location = new System.Drawing.Point(0, 38);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(247, 56);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 0;
            this.panPanel1.Transparent = false;
            // clearSearchButtonX
            this.clearSearchButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.clearSearchButtonX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.clearSearchButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.clearSearchButtonX.Enabled = false;
            this.clearSearchButtonX.Image = Valtevel.Properties.Resources.Backspace_16x16;
            this.clearSearchButtonX.Location = new System.Drawing.Point(221, 31);
            this.clearSearchButtonX.Name = "clearSearchButtonX";
            this.clearSearchButtonX.Size = new System.Drawing.Size(20, 20);
            this.clearSearchButtonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clearSearchButtonX.TabIndex = 15;
            this.clearSearchButtonX.Click += new System.EventHandler(this.clearSearchButtonX_Click);
            // moduleSearchBox
            this.moduleSearchBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.moduleSearchBox.BackColor = System.Drawing.Color.White;
            this.moduleSearchBox.Border.Class = "TextBoxBorder";
            this.moduleSearchBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleSearchBox.DisabledBackColor = System.Drawing.Color.White;
            this.moduleSearchBox.FilterInterval = 500;
            this.moduleSearchBox.ForeColor = System.Drawing.Color.Black;
            this.moduleSearchBox.Location = new System.Drawing.Point(8, 31);
            this.moduleSearchBox.Name = "moduleSearchBox";
            this.moduleSearchBox.PreventEnterBeep = true;
            this.moduleSearchBox.Size = new System.Drawing.Size(214, 20);
            this.moduleSearchBox.TabIndex = 14;
            this.moduleSearchBox.UserProperties = null;
            this.moduleSearchBox.WatermarkText = "Suchen";
            this.moduleSearchBox.Filter += new Valtevel.Gui.Controls.PanSearchBox.SearchEventHandler(this.moduleSearchBox_Filter);
            this.moduleSearchBox.TextChanged += new System.EventHandler(this.moduleSearchBox_TextChanged);
            // bar1
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.createFolderButtonItem,
            this.deleteFolderButtonItem});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(247, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 13;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // createFolderButtonItem
            this.createFolderButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.createFolderButtonItem.Image = Valtevel.Properties.Resources.CreateNewFolder_16x16;
            this.createFolderButtonItem.Name = "createFolderButtonItem";
            this.createFolderButtonItem.Text = "Neuer Ordner";
            this.createFolderButtonItem.Click += new System.EventHandler(this.createFolderButtonItem_Click);
            // deleteFolderButtonItem
            this.deleteFolderButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.deleteFolderButtonItem.Enabled = false;
            this.deleteFolderButtonItem.Image = Valtevel.Properties.Resources.Delete_16x16;
            this.deleteFolderButtonItem.Name = "deleteFolderButtonItem";
            this.deleteFolderButtonItem.Text = "Ordner löschen";
            this.deleteFolderButtonItem.Click += new System.EventHandler(this.deleteFolderButtonItem_Click);
            // leftPanel
            this.leftPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.leftPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.leftPanel.Controls.Add(this.modulesPanel);
            this.leftPanel.Controls.Add(this.favSplitter);
            this.leftPanel.Controls.Add(this.favoritesPanel);
            this.leftPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 175);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(247, 437);
            this.leftPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.leftPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.leftPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.leftPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.leftPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.leftPanel.Style.GradientAngle = 90;
            this.leftPanel.TabIndex = 0;
            this.leftPanel.Text = "panPanel1";
            this.leftPanel.Transparent = false;
            // favSplitter
            this.favSplitter.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.favSplitter.BackColor2 = System.Drawing.Color.FromArgb(204, 204, 204);
            this.favSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.favSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.favSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.favSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.favSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.favSplitter.ExpandLineColor = System.Drawing.Color.Black;
            this.favSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.favSplitter.ForeColor = System.Drawing.Color.Black;
            this.favSplitter.GripDarkColor = System.Drawing.Color.Black;
            this.favSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.favSplitter.GripLightColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.favSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.favSplitter.HotBackColor = System.Drawing.Color.FromArgb(1, 115, 199);
            this.favSplitter.HotBackColor2 = System.Drawing.Color.Empty;
            this.favSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.favSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.favSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.favSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.favSplitter.HotExpandLineColor = System.Drawing.Color.Black;
            this.favSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.favSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.favSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.favSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.favSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.favSplitter.Location = new System.Drawing.Point(0, 150);
            this.favSplitter.Name = "favSplitter";
            this.favSplitter.Size = new System.Drawing.Size(247, 2);
            this.favSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.favSplitter.TabIndex = 4;
            this.favSplitter.TabStop = false;
            this.favSplitter.Visible = false;
            // favoritesPanel
            this.favoritesPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.favoritesPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.favoritesPanel.Controls.Add(this.favTree);
            this.favoritesPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.favoritesPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.favoritesPanel.ExpandOnTitleClick = true;
            this.favoritesPanel.HideControlsWhenCollapsed = true;
            this.favoritesPanel.Location = new System.Drawing.Point(0, 0);
            this.favoritesPanel.Name = "favoritesPanel";
            this.favoritesPanel.Size = new System.Drawing.Size(247, 150);
            this.favoritesPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.favoritesPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.favoritesPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.favoritesPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.favoritesPanel.Style.GradientAngle = 90;
            this.favoritesPanel.TabIndex = 0;
            this.favoritesPanel.TitleHeight = 38;
            this.favoritesPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.favoritesPanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.favoritesPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.favoritesPanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.favoritesPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.favoritesPanel.TitleStyle.GradientAngle = 90;
            this.favoritesPanel.TitleText = "Favoriten";
            this.favoritesPanel.Transparent = false;
            this.favoritesPanel.Visible = false;
            this.favoritesPanel.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.favoritesPanel_ExpandedChanged);
            // favTree
            this.favTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.favTree.AutosizeNodes = false;
            this.favTree.BackColor = System.Drawing.Color.White;
            this.favTree.BackgroundStyle.Class = "TreeBorderKey";
            this.favTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.favTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.favTree.DropAsChildOffset = 24000;
            this.favTree.EmptyTreeBackgroundImage = null;
            this.favTree.FrozenColumnIndex = null;
            this.favTree.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.favTree.Loading = false;
            this.favTree.Location = new System.Drawing.Point(0, 38);
            this.favTree.Name = "favTree";
            this.favTree.NodesConnector = this.nodeConnector2;
            this.favTree.NodeStyle = this.elementStyle2;
            this.favTree.OwningObj = null;
            this.favTree.PathSeparator = ";";
            this.favTree.PropertyDescription = null;
            this.favTree.PropertyLabel = null;
            this.favTree.PropertyName = null;
            this.favTree.PropertyNodeChildren = null;
            this.favTree.PropertyNodeDisplayName = null;
            this.favTree.ReadOnly = false;
            this.favTree.Size = new System.Drawing.Size(247, 112);
            this.favTree.Styles.Add(this.elementStyle2);
            this.favTree.SystemDragDrop = false;
            this.favTree.TabIndex = 4;
            this.favTree.Text = "panTree1";
            this.favTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.favTree_AfterNodeSelect);
            this.favTree.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.favTree_BeforeNodeDrop);
            this.favTree.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.favTree_NodeDragFeedback);
            this.favTree.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.favTree_AfterNodeDrop);
            // nodeConnector2
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // elementStyle2
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // panTextBox1
            this.panTextBox1.BackColor = System.Drawing.Color.White;
            this.panTextBox1.Border.Class = "TextBoxBorder";
            this.panTextBox1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTextBox1.DisabledBackColor = System.Drawing.Color.White;
            this.panTextBox1.EditingControlDataGridView = null;
            this.panTextBox1.EditingControlFormattedValue = null;
            this.panTextBox1.EditingControlRowIndex = 0;
            this.panTextBox1.EditingControlValueChanged = false;
            this.panTextBox1.EditingPanelCursor = null;
            this.panTextBox1.ErrorColor = System.Drawing.Color.DarkRed;
            this.panTextBox1.ForeColor = System.Drawing.Color.Black;
            this.panTextBox1.Location = new System.Drawing.Point(143, 1);
            this.panTextBox1.MaxValue = null;
            this.panTextBox1.MinValue = null;
            this.panTextBox1.Name = "panTextBox1";
            this.panTextBox1.NullIfEmpty = false;
            this.panTextBox1.NumberFormat = null;
            this.panTextBox1.NumberUnit = null;
            this.panTextBox1.Owner = null;
            this.panTextBox1.PreventEnterBeep = true;
            this.panTextBox1.PropertyDescription = null;
            this.panTextBox1.PropertyLabel = null;
            this.panTextBox1.PropertyName = null;
            this.panTextBox1.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.panTextBox1.Size = new System.Drawing.Size(100, 23);
            this.panTextBox1.TabIndex = 0;
            // PanMainForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 644);
            this.Controls.Add(this.modulePanel);
            this.Controls.Add(this.navigationSplitter);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.footerPanelEx);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.menuBar);
            this.DoubleBuffered = true;
            this.Name = "PanMainForm";
            this.Text = "Valtevel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ribbonControl.ResumeLayout(false);
            this.ribbonControl.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            this.modulesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
            this.panPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.leftPanel.ResumeLayout(false);
            this.favoritesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.favTree)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
