using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Core.Uri;
using Valtevel.Extensions;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Dashboard;
using Valtevel.Gui.Controls.Modules;
using Valtevel.Gui.Forms;
using Valtevel.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Core.Tools;
using Valtevel.Tools;

namespace Valtevel
{
    /// <summary>
    /// Basis-Panel für Module
    /// </summary>
    public partial class PanModule : MetroForm, IExtendedForm, IUriHandler
    {
        #region Eigenschaften
        /// <summary>
        /// Ordner für Module im Modulbaum-Control
        /// </summary>
        public static Image FolderImage { get; set; } = Resources.Folder_16x16;
        /// <summary>
        /// Aktuell abgelöste Module
        /// </summary>
        public static Dictionary<Module, List<PanModule>> PoppedModules { get; set; } = new Dictionary<Module, List<PanModule>>();
        /// <summary>
        /// Modul Information und Version
        /// </summary>
        public class ModuleInfo
        {
            /// <summary>
            /// Autor des Moduls
            /// </summary>
            public string Author { get; set; } = null;
            /// <summary>
            /// Firma die das Modul produziert hat
            /// </summary>
            public string Company { get; set; } = null;
            /// <summary>
            /// Versionsnummer
            /// </summary>
            public Version Version { get; set; } = Version.Unversioned;
        }
        /// <summary>
        /// Modul-Info
        /// </summary>
        public virtual ModuleInfo Info { get; } = new ModuleInfo();
        /// <summary>
        /// Aktuelles Modul
        /// </summary>
        [Browsable(false)]
        public Module Module { get; private set; }
        /// <summary>
        /// Benutzermodul
        /// </summary>
        [Browsable(false)]
        public UserModule UserModule { get; set; }
        /// <summary>
        /// Gibt an, ob eine neue Version des Moduls vorliegt
        /// </summary>
        [Browsable(false)]
        public bool NewVersion { get; set; }
        /// <summary>
        /// Rollennamen des Moduls
        /// </summary>
        public List<string> ModuleRoleNames { get; } = new List<string>();
        /// <summary>
        /// Symbol des Moduls
        /// </summary>
        [Browsable(false)]
        public static Icon DefaultIcon
        {
            get
            {
                // The icon is created lazily, once per process, from a throwaway PanModule. It is
                // kept after that instance is disposed, so ModuleImage can compare against it by
                // reference.
                if (_defaultIcon == null)
                {
                    PanModule p = new PanModule();
                    _defaultIcon = p.Icon;
                    p.Dispose();
                }
                return _defaultIcon;
            }
        }
        private static Icon _defaultIcon = null;
        /// <summary>
        /// Symbol des Moduls als Bild
        /// </summary>
        public virtual Image ModuleImage => Icon != DefaultIcon ? Valtevel.Tools.ImageTools.Icon2Image(Icon, Resources.Apps_16x16, 16, 16) : Resources.Apps_16x16;
        /// <summary>
        /// Sucht nach Elementen, die dem Modul zugrunde liegen
        /// </summary>
        /// <param name="searchText">Suchtext. Kann Wildcards wie * oder % enthalten</param>
        /// <param name="searchMode">Suchverfahren</param>
        /// <param name="caseSensitive">Gibt zurück ob die Suche wechsel-zeichen-sensitiv sein soll</param>
        /// <returns>Suchergebnis</returns>
        public virtual List<ISearchable> ExtendedSearch(string searchText, SearchMode searchMode = SearchMode.Contains, bool caseSensitive = false) => new List<ISearchable>();
        /// <summary>
        /// Gibt an ob das Modul am Laden ist - pro Anwendung synchronisiert
        /// </summary>
        [Browsable(false)]
        public bool Loading
        {
            get
            {
                if (!DesignMode)
                {
                    // Loading is stored on whichever form currently hosts the content panel. It
                    // reads as false while the panel still sits in this form or its host is not an
                    // IExtendedForm.
                    Form f = modulePanel?.FindForm();
                    if (f != this && f is IExtendedForm)
                    {
                        return (f as IExtendedForm).Loading;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (!DesignMode)
                {
                    Form f = modulePanel?.FindForm();
                    // While the panel is still in this form, or its host is not an IExtendedForm,
                    // setting Loading has no effect.
                    if (f != this)
                    {
                        if (f is IExtendedForm)
                        {
                            (f as IExtendedForm).Loading = value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gibt zurück, ob die aktuelle Instanz des Moduls das "aktuelle" Modul ist
        /// </summary>
        public bool IsActiveModule => Globals.ActiveModule == this;
        /// <summary>
        /// URI-Name
        /// </summary>
        public virtual string UriHandlerName => Name;
        /// <summary>
        /// Basis-DataManager
        /// </summary>
        private DataManager m_DataManager = null;
        /// <summary>
        /// Gibt den DataManager für Nutzerinteraktionen zurück
        /// </summary>
        public virtual DataManager DataManager
        {
            // Once a Module is attached, the DataManager lives on the Module. The local field is
            // only used before that.
            get => Module == null ? m_DataManager : Module.ModuleDataManager;
            set
            {
                m_DataManager = value;
                if(Module != null)
                {
                    Module.ModuleDataManager = value;
                }
            }
        }
        /// <summary>
        /// Benutzer-Property
        /// </summary>
        /// <param name="name">Schlüssel</param>
        /// <param name="defaultValue">Standardwert des Schlüssels</param>
        /// <returns>Benutzer-Property</returns>
        public CfgProperty GetUserProperty(string name, object defaultValue = null) => Globals.User.GetOrCreateProperty("Modules", Name ?? "", name, defaultValue);
        /// <summary>
        /// Enthaltene Module die von diesem Modul aufgerufen werden können
        /// </summary>
        [Browsable(false)]
        public List<PanSubModule> SubModules { get; set; } = new List<PanSubModule>();
        /// <summary>
        /// Gibt an ob das Modul initialisiert wurde
        /// </summary>
        [Browsable(false)]
        public bool IsInitialized { get; set; } = false;
        /// <summary>
        /// Gibt an ob das Modul gerade ausgewählt wird
        /// </summary>
        [Browsable(false)]
        public bool IsSelecting { get; set; } = false;
        /// <summary>
        /// Gibt die Kind-Knoten des Modul-Knotens zurück
        /// </summary>
        public NodeCollection Nodes => ModuleNode?.Nodes;
        /// <summary>
        /// Gibt die Kind-Knoten plus die Kind-Knoten deren Kind-Knoten des Modul-Knotens zurück
        /// </summary>
        public List<Node> AllNodes => ControlTools.GetAllNodes(this.ModuleNode);
        /// <summary>
        /// Snapshot of the nodes already in the tree when it was assigned. Prepare uses it to tell
        /// which nodes this module added.
        /// </summary>
        private List<Node> PreNodes = new List<Node>();
        /// <summary>
        /// Modul-Baum
        /// </summary>
        public PanTree ModuleTree
        {
            get
            {
                return moduleTree;
            }
            set
            {
                moduleTree = value;
                // Assigning a tree records its current nodes, just as the PanTree constructor
                // does.
                foreach (Node node in value.Nodes)
                {
                    PreNodes.Add(node);
                }
            }
        }
        /// <summary>
        /// Selektiert das aktuelle Modul im Modulbaum
        /// </summary>
        public void SelectModule()
        {
            // A popped-out module has its own tree, so the main tree is not touched.
            if (!IsPoppedout)
            {
                ModuleTree.SelectedNode = this.ModuleNode;
            }
        }
        /// <summary>
        /// Gibt an, die das Modul automatisch den Modulbaum filtern soll
        /// </summary>
        public bool FilterSearch { get; set; }
        /// <summary>
        /// Modul-Version, die im Info-Dialog angezeigt wird
        /// </summary>
        public virtual Version Version => Valtevel.Version.Unversioned;
        /// <summary>
        /// Kollektion die im entsprechenden Ribbon angezeigt wird
        /// </summary>
        public SubItemsCollection RibbonTabItems => moduleRibbonControl.Items;
        /// <summary>
        /// Ausgewähltes RibbonTab, wird aber meist angewendet indem das Modul im Tree ausgewählt wird
        /// </summary>
        public RibbonTabItem SelectedTab
        {
            get => moduleRibbonControl.SelectedRibbonTabItem;
            set => moduleRibbonControl.SelectedRibbonTabItem = value;
        }
        /// <summary>
        /// Gibt eine Liste mit allen im Modul enthaltenen Controls zurück
        /// </summary>
        public List<Control> AllControls => GetSubControls(modulePanel);
        /// <summary>
        /// Gibt alle Control-Instanzen einer Kontroll-Kollektion zurück
        /// </summary>
        /// <param name="control">Kontroll-Kollektion</param>
        /// <returns>Liste der Control-Instanzen</returns>
        public List<Control> GetSubControls(Control control)
        {
            List<Control> controls = new List<Control>();
            foreach (Control c in control.Controls)
            {
                controls.Add(c);
                // The contents of a PanModuleTabControl are not searched. The control itself is
                // still listed, but its children are not included.
                if (c is PanModuleTabControl) { }
                else
                {
                    if (c.Controls.Count > 0)
                    {
                        controls.AddRange(GetSubControls(c));
                    }
                }
            }
            return controls;
        }
        /// <summary>
        /// Gibt den Modul-Knoten im Baum zurück
        /// </summary>
        [Browsable(false)]
        public PanModuleNode ModuleNode { get; private set; }
        /// <summary>
        /// Aktueller Modul-Knoten
        /// </summary>
        public Node SelectedNode
        {
            get => moduleTree.SelectedNode;
            set => moduleTree.SelectedNode = value;
        }
        /// <summary>
        /// Gibt eine Property für den aktuellen Benutzer zurück, wenn diese nicht vorhanden ist, wird eine mit dem Standardwert angelegt
        /// </summary>
        /// <param name="ident">Schlüssel der Property</param>
        /// <param name="defaultValue">Standardwert der Property</param>
        /// <param name="autoCreate">Gibt an, ob die Eigenschaft automatisch erstellt werden soll, wenn diese nicht vorhanden ist</param>
        /// <returns>Nutzer-Property</returns>
        public CfgProperty GetProperty(string ident, string defaultValue = null, bool autoCreate = true)
        {
            // Properties are cached per ident after the first lookup. A later call with a
            // different defaultValue or autoCreate still returns the cached entry.
            if (!_moduleProperties.ContainsKey(ident))
            {
                _moduleProperties[ident] = Globals.User.GetOrCreateProperty("Modules", Name, ident, defaultValue, autoCreate);
            }
            return _moduleProperties[ident];
        }
        private Dictionary<string, CfgProperty> _moduleProperties = new Dictionary<string, CfgProperty>();
        /// <summary>
        /// Fenster wurde "abgelöst"
        /// </summary>
        [Browsable(false)]
        public bool IsPoppedout { get; set; } = false;
        /// <summary>
        /// Gibt die Widgets der Form zurück bzw setzt sie
        /// </summary>
        public List<WidgetControl> WidgetControls { get; set; } = new List<WidgetControl>();
        /// <summary>
        /// Gibt an, ob das Fenster abgelöst werden kann
        /// </summary>
        [Category("Behaviour")]
        [DefaultValue(true)]
        public bool AllowPopout { get; set; } = true;
        /// <summary>
        /// Gibt an, ob der Knoten zu diesem Modul gehört
        /// </summary>
        public bool IsMyNode(Node node) => node == this.ModuleNode || this.AllNodes.Contains(node);
        /// <summary>
        /// Legt fest, ob der Knoten des Moduls bei der Auswahl automatisch expandiert werden soll
        /// </summary>
        [Category("Behaviour")]
        [DefaultValue(false)]
        public bool AutoExpandModuleNode { get; set; } = false;
        /// <summary>
        /// Erste Auswahl des Moduls
        /// </summary>
        private bool _FirstSelection = true;
        /// <summary>
        /// Legt fest, ob dieses Modul mehrfach abgelöst werden kann
        /// </summary>
        [Category("Behaviour")]
        [DefaultValue(false)]
        public bool AllowMultiplePopouts { get; set; } = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Current search results
        /// </summary>
        public List<ISearchable> SearchableItems = new List<ISearchable>();
        /// <summary>
        /// Current search result
        /// </summary>
        public int? SelectedSearchIndex = null;
        #endregion
        #region Ereignisse
        /// <summary>
        /// Instanziert ein PanModule
        /// </summary>
        public PanModule()
        {
            InitializeComponent();
            // The module form never shows itself. Only its panels are displayed in other windows.
            Visible = false;
        }
        /// <summary>
        /// Instanziert ein PanModule
        /// </summary>
        /// <param name="baseTree">Basis-Tree</param>
        public PanModule(PanTree baseTree)
        {
            InitializeComponent();
            moduleTree = baseTree;
            foreach (Node node in baseTree.Nodes)
            {
                PreNodes.Add(node);
            }
            Visible = false;
            ContextMenuStrip = new ContextMenuStrip();
            Info.Author = "unknown";
            Info.Company = "unknown";
            Info.Version = this.Version;
        }
        /// <summary>
        /// Form wird geschlossen
        /// </summary>
        /// <param name="e">Empfangene Ereignis-Parameter</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (IsPoppedout)
            {
                // The last instance removes the whole key. This keeps ContainsKey in Popout
                // meaning that at least one popout window is open.
                if(PoppedModules[Module].Count > 1)
                {
                    PoppedModules[Module].Remove(this);
                }
                else
                {
                    PoppedModules.Remove(Module);
                }
            }
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Initialisiert das Modul (Zeit t>∞)
        /// </summary>
        public virtual void Init()
        {
        }
        /// <summary>
        /// Nach Init ausgeführte Methoden im Main-Thread
        /// </summary>
        public virtual void AfterInit()
        {
            //Init Widgets
            (this as IDashable)?.InitWidgets();
        }
        /// <summary>
        /// Deinitialisiert das Modul 
        /// </summary>
        public virtual void DeInit()
        {
        }
        /// <summary>
        /// Aktualisiert die Ansicht des Moduls falls das Modul noch direkt im Programmsfenster dargestellt wird
        /// </summary>
        public virtual void RefreshModule()
        {
            CheckAccess();
        }
        /// <summary>
        /// Routine um das Modul abzulösen
        /// </summary>
        public virtual void OnPopout() { }
        /// <summary>
        /// Nach verlassen des Moduls
        /// </summary>
        public virtual void OnDeselection() { }
        /// <summary>
        /// Zugriffskontrolle - wird nach jeder Auswahl bzw. Aufruf des Moduls ausgeführt
        /// </summary>
        public virtual void CheckAccess()
        {
            // Only persistent users are reloaded before access is evaluated, so role changes take
            // effect on the next selection.
            if(Globals.User != null && Globals.User.IsPersistent)
            {
                Globals.User.Refresh(true);
            }
        }
        /// <summary>
        /// Nach Auswahl des Moduls
        /// </summary>
        public virtual void OnSelection()
        {
            if (AutoExpandModuleNode)
            {
                this.ModuleNode.Expand();
            }
            // OnFirstSelection runs once for each instance. A popout is a new instance, so it gets
            // its own first selection.
            if (_FirstSelection)
            {
                _FirstSelection = false;
                OnFirstSelection();
            }
        }
        /// <summary>
        /// Nach erster Auswahl des Moduls
        /// </summary>
        public virtual void OnFirstSelection()
        {

        }
        /// <summary>
        /// Aktuelle Form mit dem Knoten eines Moduls verknüpfen
        /// </summary>
        /// <param name="module">Benutzermodul</param>
        public void Prepare(UserModule module)
        {
            List<Node> nodes = new List<Node>();
            Module = module.Module;
            ModuleNode = new PanModuleNode(Globals.Translator.Translate(Module.Name), this)
            {
                ContextMenu = ContextMenuStrip
            };
            // Aktuelle Knoten im Modul-Tree
            foreach (Node n in moduleTree.Nodes)
            {
                // Only nodes added to the tree after construction count as this module's own.
                // Nodes recorded in PreNodes were already there and stay where they are.
                if (!PreNodes.Contains(n))
                {
                    nodes.Add(n);
                }
            }
            // Knoten verschieben
            foreach (Node n in nodes)
            {
                // A node has to leave its current parent before it is added under the module node,
                // so removing comes first.
                n.Remove();
                ModuleNode.Nodes.Add(n);
            }
            // A popped-out module is never filed under a folder node. It is added at the root of
            // its own tree instead.
            if (module.Folder != null && module.Folder != "" && !ModuleNode.Module.IsPoppedout)
            {
                PanFolderNode FolderNode = PanFolderNode.Get(moduleTree, module.Folder);
                FolderNode.Nodes.Add(ModuleNode);
            }
            else
            {
                moduleTree.Nodes.Add(ModuleNode);
            }
            // Splitter colours are reapplied only when the configuration asks for it. The
            // splitters are searched across the whole form, not just the panel.
            if (PanConfig.FixColors)
            {
                var subControls = GetSubControls(this);
                foreach (ExpandableSplitter item in subControls.OfType<ExpandableSplitter>())
                {
                    item.FixColor();
                }
            }
            // Content panels of modules that are not selected are kept suspended to save drawing
            // and layout work until they are shown.
            if (PanConfig.SuspendInactiveModulePanels && !DesignMode)
            {
                modulePanel.SuspendDrawing();
                modulePanel.SuspendLayout();
            }
            // From here on the content panel lives in the main application window, not in this
            // form. FindForm on modulePanel therefore returns the host window, which the Loading
            // property and FlashUntilFocusing rely on.
            modulePanel.Parent = Globals.ValtevelForm;
            WindowState = FormWindowState.Minimized;
            // Toggle visible state to 'finish' form-init
            this.Show();
            this.Hide();
            // Every declared role name is created on the Module if it does not exist yet, so role
            // checks later can find it.
            foreach (var roleName in this.ModuleRoleNames)
            {
                this.Module.GetOrCreateRole(roleName);
            }
            // Registering the module as a URI handler is the final step of Prepare, after the node
            // and the roles exist.
            UriRegister.Register(this, false);
        }
        /// <summary>
        /// Prüft auf vordefinierte Rollen des Benutzers für das Modul
        /// </summary>
        /// <param name="name">Name der vordefinieten Rolle</param>
        /// <param name="setByDefault">Gibt an, ob der Status auf "gesetzt" gestellt werden soll, wenn das Modul die Rolle umbindet</param>
        /// <returns>Nutzerstatus</returns>
        public bool UserHasRole(string name, bool setByDefault = false) => UserModule.HasModuleRole(name, setByDefault);
        /// <summary>
        /// Lädt user-spezifische Eigenschaften für Module aus den Einstellungen
        /// </summary>
        public virtual void LoadUserProperties()
        {
            if (Globals.User != null)
            {
                // The panel is hidden and layout is suspended while many controls apply their
                // stored settings, so it redraws only once afterwards.
                modulePanel.Visible = false;
                this.SuspendLayout();
                {
                    foreach (Control control in AllControls)
                    {
                        if (control is IPersistentControl && ((IPersistentControl)control).UserPropertiesEnabled)
                        {
                            var parentPath = ControlTools.UserControlPath(control);
                            ((IPersistentControl)control).LoadUserProperties(Name + (string.IsNullOrEmpty(parentPath) ? "" : "."+parentPath));
                        }
                    }
                }
                this.ResumeLayout();
                modulePanel.Visible = true;
            }
        }
        /// <summary>
        /// Speichert user-spezifische Eigenschaften für Module in den Einstellungen
        /// </summary>
        public virtual void SaveUserProperties()
        {
            // Saving, unlike loading, also needs UserPropertiesEnabled in the global config. It
            // includes all sub-modules.
            if (Globals.User != null && Globals.Config.UserPropertiesEnabled)
            {
                {
                    foreach (Control control in AllControls)
                    {
                        if (control is IPersistentControl && ((IPersistentControl)control).UserPropertiesEnabled)
                        {
                            var parentPath = ControlTools.UserControlPath(control);
                            ((IPersistentControl)control).SaveUserProperties(Name + (string.IsNullOrEmpty(parentPath) ? "" : "."+parentPath));
                        }
                    }
                }
                foreach (PanSubModule module in SubModules)
                {
                    module.SaveUserProperties();
                }
            }

        }
        /// <summary>
        /// Popt das Modul aus dem aktuellen Layout heraus
        /// </summary>
        public PanModule Popout(string text = null)
        {
            PanModule module = null;
            // PoppedModules is keyed by Module, and all instances created for that key share one
            // list.
            if (AllowMultiplePopouts || !PoppedModules.ContainsKey(Module))
            {
                // Popout builds a fresh instance of the concrete subclass through reflection.
                // Every subclass that can be popped out therefore needs a public constructor
                // taking exactly one PanTree; without one, the constructor lookup returns null and
                // Invoke fails.
                System.Reflection.ConstructorInfo constructor = GetType().GetConstructor(new System.Type[] { typeof(PanTree) });
                module = (PanModule)constructor.Invoke(new object[] { new PanTree() });
                // IsPoppedout must be set before Prepare, because Prepare uses it to decide
                // between folder and root placement, and SelectModule uses it to skip tree
                // selection.
                module.IsPoppedout = true;
                module.UserModule = UserModule;
                // The setter pushes the DataManager into the new instance's Module, so the popout
                // shares the caller's data context.
                module.DataManager = DataManager;
                module.Prepare(module.UserModule);
                module.Init();
                module.IsInitialized = true;
                PanForm frm = new PanForm() { StartPosition = FormStartPosition.CenterParent };
                // Prepare suspends drawing and layout of the new panel when inactive panels are
                // suspended. The panel is about to be shown in its own window, so both are resumed
                // here.
                if (PanConfig.SuspendInactiveModulePanels && !DesignMode)
                {
                    module.modulePanel.ResumeDrawing(false);
                    module.modulePanel.ResumeLayout(true);
                }
                // The panel, the ribbon and the footer are moved into the new PanForm. Adding a
                // control to another container removes it from its current parent.
                frm.Controls.Add(module.modulePanel);
                frm.Controls.Add(module.moduleRibbonControl);
                frm.Controls.Add(module.moduleFooterPanelEx);
                frm.Text = text ?? module.UserModule.Name;
                frm.Icon = Globals.ValtevelForm.Icon;
                // With more than one screen, the window goes to a screen other than the one
                // showing the main window. If the main window is on the primary screen, the first
                // non-primary screen is used; otherwise the primary screen is used. The bounds are
                // set before maximising, so the window maximises on that screen.
                if (Screen.AllScreens.Length > 1)
                {
                    Screen screen = Screen.FromControl(Globals.ValtevelForm).Primary ? Screen.AllScreens.First(s => !s.Primary) : Screen.PrimaryScreen;
                    frm.SetBounds(screen.Bounds.X, screen.Bounds.Y, screen.Bounds.Width, screen.Bounds.Height);
                }
                frm.WindowState = FormWindowState.Maximized;
                foreach (var ribbonBar in ControlTools.GetSubControls(module.moduleRibbonControl).OfType<RibbonBar>())
                {
                    // Hiding the ribbon bar titles changes their size, so each bar's layout is
                    // recalculated straight away.
                    ribbonBar.TitleVisible = false;
                    ribbonBar.RecalcLayout();
                }
                // The module form itself is never shown. Its close handling, including the
                // PoppedModules bookkeeping, is triggered through the hosting PanForm instead.
                frm.FormClosed += (object o, FormClosedEventArgs e) => module.OnClosed(e);
                frm.Show();
                // AfterInit, OnPopout and OnSelection run only after Show, so widgets and
                // selection logic work with a created, visible window.
                module.AfterInit();
                module.OnPopout();
                module.OnSelection();
                // The popout is registered only after it is fully set up. A second popout of the
                // same Module is appended to the existing list.
                if (!PoppedModules.ContainsKey(module.Module))
                {
                    PoppedModules[module.Module] = new List<PanModule>() { module };
                }
                else
                {
                    PoppedModules[module.Module].Add(module);
                }
            }
            else
            {
                // When multiple popouts are not allowed and one already exists, no new window is
                // made. The first existing popout is restored from minimised and focused, then
                // returned.
                module = PoppedModules[Module].First();
                module.modulePanel.FindForm().WindowState = FormWindowState.Normal;
                module.modulePanel.FindForm().Focus();
            }
            return module;
        }
        /// <summary>
        /// Modul blinkt in der Taskleiste
        /// </summary>
        public void FlashUntilFocusing()
        {
            // Flashing is delegated to the form that currently hosts the panel, and only if that
            // form supports it.
            Form form = modulePanel?.FindForm();
            if (form is IExtendedForm)
            {
                (form as IExtendedForm).FlashUntilFocusing();
            }
        }
        #endregion
        #region Uri-Routen
        /// <summary>
        /// Symbol des Moduls als Bild
        /// </summary>
        [UriRoute]
        public virtual Image Image_16x16 => null;
        /// <summary>
        /// Symbol des Moduls als Bild
        /// </summary>
        [UriRoute]
        public virtual Image Image_32x32 => null;
        #endregion
    }
}
