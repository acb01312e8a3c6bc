using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Gui.Forms;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Custom DevComponents TabControl
    /// </summary>
    public class PanTabControl : DevComponents.DotNetBar.TabControl, IPersistentControl
    {
        #region Private variables
        private static int _TabId = 0; // Holds the current tabid used for identifing needed tabid

        private static HashSet<PanTabControl> PanTabControls { get; set; } = new HashSet<PanTabControl>();
        private PanTabItem _TempTab { get; set; }

        [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
        private static extern IntPtr GetFocus();

        #endregion Private variables

        #region Events
        /// <summary>
        /// Event which
        /// </summary>
        [Obsolete("Nutze BeforeClose vom PanTabItem")]
        public event EventHandler<TabEventArgs> BeforeCloseTab
        {
            add { _BeforeCloseTab += value; }
            remove { _BeforeCloseTab -= value; }
        }

        private EventHandler<TabEventArgs> _BeforeCloseTab { get; set; }

        public event EventHandler TabCountChanged
        {
            add { _TabCountChanged += value; }
            remove { _TabCountChanged -= value; }
        }
        private EventHandler _TabCountChanged { get; set; }
        #endregion Events

        #region Prop
        /// <summary>
        /// Benutzer Einstellung definiert, dass die Position gespeichert werden soll
        /// </summary>
        [System.ComponentModel.Category("User Properties")]
        public bool UserPropertiesEnabled { get; set; } = true;
        /// <summary>
        /// Aussehen, dass die Tabs popoutbar sind und dann in einem eigenen Fenster geöffnet werden können
        /// </summary>
        public bool AllowItemPopout { get; set; } = true;
        /// <summary>
        /// Das Background Image ist im Designer auf noisy fixiert
        /// </summary>
        private static Image BG { get; } = Valtevel.Properties.Resources.noisy;

        /// <summary>
        /// Number of tabs
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int TabCount
        {
            get { return Tabs.Count; }
        }

        /// <summary>
        /// The temporary tab, it is closed when another temporary tab takes its place
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public PanTabItem TempTab
        {
            get { return _TempTab; }
            set
            {
                // Re-assigning the same tab must not close it. Only a tab still marked IsTemp is
                // closed when it is replaced, so a preview that became permanent survives losing
                // its temp slot.
                if (!ReferenceEquals(_TempTab, value))
                {
                    if (_TempTab?.IsTemp ?? false)
                    {
                        CloseTab(_TempTab);
                    }
                    _TempTab = value;
                }
            }
        }
        #endregion Prop

        #region Const and Dispose
        /// <summary>
        /// Construct a PanTabControl
        /// </summary>
        public PanTabControl()
        {
            Style = eTabStripStyle.VS2010;
            // Fix colors
            if (PanConfig.FixColors)
            {
                ColorScheme.TabBorder = Color.FromArgb(1, 115, 199);
                ColorScheme.TabItemHotText = Color.FromArgb(1, 115, 199);
                ColorScheme.TabItemSelectedBorder = Color.FromArgb(1, 115, 199);
                ColorScheme.TabItemSelectedText = Color.FromArgb(1, 115, 199);
                ColorScheme.TabPanelBorder = Color.FromArgb(240, 240, 240);
            }
            TabCloseButtonHot = Valtevel.Properties.Resources.Cancel_16x16;
            TabCloseButtonNormal = Valtevel.Properties.Resources.Clear_16x16;
            TabStop = false;
            // Set size of tabitem to 33px
            FixedTabSize = new Size(0, 33);
            // Add close listener
            TabItemClose += JumpTabControl_TabItemClose;
            // The static registry is locked because GetControlAt enumerates it.
            lock (PanTabControls)
            {
                PanTabControls.Add(this);
            }
            SelectedTabChanged += PanTabControl_SelectedTabChanged;
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            CloseButtonPosition = eTabCloseButtonPosition.Right;
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        private void PanTabControl_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            if (e.NewTab?.AttachedControl is TabControlPanel tab)
            {
                // Panel padding is zeroed on every selection so content fills the whole page.
                tab.Padding = new Padding(0);
            }
        }

        /// <summary>
        /// Benutzer Einstellung Height
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int CfgHeight { get; set; }
        /// <summary>
        /// Benutzer Einstellung Width
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int CfgWidth { get; set; }

        /// <summary>
        /// Close the tab that is shown for the given object
        /// </summary>
        /// <param name="obj">The object the tab is shown for</param>
        public static void CloseTab(object obj)
        {
            var tab = PanTabItem.TabItems.TryGetValueOrDefault(obj);
            tab?.Close();
        }

        /// <summary>
        /// The module panel this tab control lies in, or null.
        /// </summary>
        public Control GetModulePanel() => GetModule(this)?.modulePanel;

        /// <summary>
        /// Extracts the module from a panel, IMPORTANT: We are extracting from PanelEx modulePanel
        /// </summary>
        public static PanModule GetModule(Control control)
        {
            // The dictionary is rebuilt on every recursive call. Duplicate modulePanel keys would
            // throw in ToDictionary. The method climbs Parent until it finds a module panel, or
            // returns null at the top.
            var items = Globals.Modules.ToDictionary(k => k.modulePanel, v => v);
            if (control != null)
            {
                return control is PanelEx panel && items.ContainsKey(panel) ? items[panel] : GetModule(control.Parent);
            }

            return null;
        }

        /// <summary>
        /// Get the Tabcontrol at a specific location in the screen/ window of that tab control
        /// </summary>
        /// <param name="location">The location</param>
        public static PanTabControl GetControlAt(Point location)
        {
            PanTabControl tabcontrol = null;
            lock (PanTabControls)
            {
                var area = int.MaxValue;
                foreach (var control in PanTabControls)
                {
                    // ClientRectangle.Location is normally (0,0), so the box is the client area in
                    // screen coordinates.
                    var box = (control.FindForm() is PanTabForm form) ? form.Bounds : new Rectangle(control.PointToScreen(control.ClientRectangle.Location), control.ClientRectangle.Size);
                    // Not the module we are wanting
                    if (GetModule(control)?.IsActiveModule ?? true)
                    {
                        // When boxes overlap, the one with the smallest area wins, so the
                        // innermost tab control under the point is chosen. A control on a
                        // PanTabForm is measured by the whole form's bounds.
                        if (box.Contains(location) && area > box.Width * box.Height)
                        {
                            tabcontrol = control;
                            area = box.Width * box.Height;
                        }
                    }
                }
            }
            return tabcontrol;
        }

        /// <summary>
        /// Lädt und setzt die Position des Controls auf die Vorherige Position(Aktiv genutzt)
        /// </summary>
        /// <param name="module">Modulname/Fenstername</param>
        public void LoadUserProperties(string module)
        {
            var user = Globals.User.GetUserProperty(module, this, "Properties");
            // Missing or negative stored values fall back to, or are clamped to, the current size
            // or 0.
            CfgHeight = Math.Max(0, user.GetInt("Height", Height));
            CfgWidth = Math.Max(0, user.GetInt("Width", Width));
            Width = Math.Max(0, user.GetInt("Width", Width));
            Height = Math.Max(0, user.GetInt("Height", Height));
        }

        /// <summary>
        /// Speichert die Position des Controls
        /// </summary>
        /// <param name="module">Modulname/Fenstername</param>
        public void SaveUserProperties(string module)
        {
            var user = Globals.User.GetUserProperty(module, this, "Properties");
            string tabs = "";
            user["Width"] = Math.Max(0, Width);
            user["Height"] = Math.Max(0, Height);
            // Stored as -1 when no tab is selected.
            user["SelectedTabItem"] = Tabs.IndexOf(SelectedTab);
            foreach (TabItem tab in Tabs)
            {
                string key = tab.Name;
                int pos = Tabs.IndexOf(tab);
                // Saved format is "name,index" pairs joined by '|', for example "a,0|b,1". A tab
                // name containing ',' or '|' would make the string ambiguous.
                tabs = tabs + ((tabs == "") ? "" : "|") + key + "," + pos;
            }
            user["Tabs"] = tabs;
            user.Save();
        }

        private Control GetFocusedControl()
        {
            Control focused = null;
            IntPtr handle;
            try { handle = GetFocus(); }
            catch (DllNotFoundException) { return null; } // no user32 (Mono outside Windows)
            if (handle != IntPtr.Zero)
            {
                focused = Control.FromHandle(handle);
            }
            return focused;
        }


        #endregion Const and Dispose

        #region OnControl
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">True -> dispose managed resources</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The control is deregistered after base disposal, so GetControlAt no longer considers
            // it.
            lock (PanTabControls)
            {
                PanTabControls.Remove(this);
            }
        }
        #endregion OnControl =================================================

        /// <summary>
        /// Get a reference to a tab by its name
        /// </summary>
        /// <param name="name">Name of the Tab (item.Name="name")</param>
        public TabItem GetTab(string name)
        {
            TabItem found = null;
            foreach (TabItem tab in Tabs)
            {
                if (tab.Name == name)
                {
                    found = tab;
                    break;
                }
            }
            return found;
        }

        #region OtherEvents
        /// <summary>
        /// Listens to tab closing event
        /// </summary>
        /// <param name="sender">PanTabControl</param>
        /// <param name="e">Contains the tab</param>
        private void JumpTabControl_TabItemClose(object sender, TabStripActionEventArgs e)
        {
            CloseTab(e.TabItem as PanTabItem);
        }
        #endregion OtherEvents =============================================

        #region TabMethodes
        /// <summary>
        /// Open a module inside this tab
        /// </summary>
        /// <param name="module"></param>
        /// <param name="isTemp"></param>
        /// <returns></returns>
        public PanTabItem OpenModule(ITabModule module, bool isTemp = false)
        {
            return AddModule(module, isTemp, select: true);
        }

        public PanTabItem AddModule(ITabModule module, bool isTemp = false, bool select = false)
        {
            // The tab lookup is keyed by the module object. Opening the same module twice selects
            // its existing tab instead of creating a second one.
            var item = PanTabItem.TabItems.TryGetValueOrDefault(module);
            // Tab exists allready
            if (item != null)
            {
                if (select)
                    item?.SelectAndFocus(false);
            }

            else
            {
                var conf = new Config();
                var content = module.ModulePanel;
                if (content != null)
                {
                    conf.UnderlyingObject = module;
                    conf.IsTemp = isTemp;
                    conf.Content = content;
                    conf.TabTitle = module.ModuleName;
                    conf.TabImage = module.ModuleImage;
                    item = CreateTab(conf, select);
                    // Wenn sie nicht ohnehin schon aufgerufen wird für den ersten tab
                    if (select)
                        module.Init();
                    else
                    {
                        // Fix Initialize of Tabs
                        TabStrip.SelectedTabChangedEventHandler selected = null;
                        EventHandler closing = null;
                        selected = (o, e) =>
                        {
                            // Both handlers are removed before Init runs, so Init happens exactly
                            // once even if selection changes again inside it.
                            if (SelectedTab == item)
                            {
                                SelectedTabChanged -= selected;
                                item.BeforeClose -= closing;
                                module.Init();
                            }
                        };
                        closing = (o, e) =>
                        {
                            SelectedTabChanged -= selected;
                            item.BeforeClose -= closing;
                        };
                        SelectedTabChanged += selected;
                        item.BeforeClose += closing;
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Selects the tab of an object or creates a PanTabItem for it in the PanTabControl
        /// </summary>
        /// <param name="obj">The object that is shown in the tab</param>
        public PanTabItem SelectOrCreateTab(PersistentObject obj, string title = null)
        {
            var tab = PanTabItem.TabItems.TryGetValueOrDefault(obj);
            if (tab != null)
            {
                tab?.SelectAndFocus(true);
            }
            else
            {
                tab = CreateTab(obj, title);
            }
            return tab;
        }

        public PanTabItem CreateTab(PersistentObject obj, string title = null)
        {
            PanTabItem ret = null;
            var conf = new PanTabControl.Config();
            var content = obj.CreatePreviewControl();
            if (content != null)
            {
                conf.UnderlyingObject = obj;
                conf.IsTemp = true;
                conf.Content = content;
                conf.TabTitle = title ?? obj.ToString();
                conf.TabImage = obj.Image_16x16;
                ret = CreateTab(conf);
            }
            return ret;
        }

        public PanTabItem SelectOrCreateTab(Config config, bool select = true)
        {
            PanTabItem tab = PanTabItem.TabItems.TryGetValueOrDefault(config.UnderlyingObject);
            if (tab != null)
            {
                // Created is reset so handlers can tell an existing tab was reused. The tab is not
                // newly created here.
                tab.Created = false;
                if (select)
                    tab?.SelectAndFocus(true);
                if (config.TabTitle != null)
                    tab.Title = config.TabTitle;
                if (config.TabImage != null)
                {
                    var image = tab.Image;
                    tab.Image = config.TabImage;
                    image?.Dispose();
                }
                if (config.PositionAtEnd)
                {
                    // Remove then Insert at TabCount moves the tab to the last position. TabCount
                    // is read after the removal, so the index is valid.
                    Tabs.Remove(tab);
                    Tabs.Insert(TabCount, tab);
                }
            }
            else
            {
                tab = CreateTab(config, select);
            }
            return tab;
        }

        public PanTabItem CreateTab(Config config, bool select = true)
        {
            PanTabItem item = null;
            if (config != null && (config.Content != null || config.ContentCreator != null))
            {
                this.SuspendDrawing();
                var temp = TempTab;
                // Create New or Replace?
                if (config.IsTemp && temp != null && temp.OnBeforeClose())
                {
                    // Reuse temporary tab
                    item = temp;
                    // The old content is detached before the new underlying object is set, so the
                    // reused tab never shows the previous record under the new key.
                    item.RemoveContent();
                    item.UnderlyingObject = config.UnderlyingObject;
                    if (config.PositionAtEnd)
                    {
                        Tabs.Remove(item);
                        Tabs.Insert(TabCount, item);
                    }
                    // Content takes priority over ContentCreator. The guard above ensures at least
                    // one of them is set.
                    var content = config.Content ?? config.ContentCreator(this, item);
                    content.Dock = DockStyle.Fill;
                    item.AddContent(content);
                    content.Refresh();
                }
                else
                {
                    // Create new tab
                    item = new PanTabItem(this, config.UnderlyingObject);
                    // Create TabControl Panel that will hold our content
                    TabControlPanel tabControlPanel = new TabControlPanel();
                    item.AttachedControl = tabControlPanel;
                    // 
                    // tabControlPanel
                    // 
                    tabControlPanel.TabStop = false;
                    tabControlPanel.DisabledBackColor = Color.Empty;
                    tabControlPanel.Dock = DockStyle.Fill;
                    tabControlPanel.Location = new Point(0, 27);
                    tabControlPanel.Name = "tabControlPanel" + _TabId;
                    tabControlPanel.Padding = new Padding(0);
                    tabControlPanel.Size = new Size(800, 423);
                    tabControlPanel.Style.BackColor1.Color = Color.White;
                    tabControlPanel.Style.Border = eBorderType.SingleLine;
                    tabControlPanel.Style.BorderColor.Color = Color.FromArgb(211, 211, 211);
                    tabControlPanel.Style.BorderSide = eBorderSide.Bottom | eBorderSide.Left | eBorderSide.Right;
                    tabControlPanel.Style.GradientAngle = 90;
                    tabControlPanel.TabIndex = _TabId;
                    tabControlPanel.TabItem = item;
                    var content = config.Content ?? config.ContentCreator(this, item);
                    content.Dock = DockStyle.Fill;
                    item.AddContent(content);
                    content.Refresh();
                    // Adding a tab can move keyboard focus. The focused control is captured before
                    // insertion and restored after, so the user's input position is kept.
                    var focus = GetFocusedControl();
                    AddTab(item, config.PositionAtEnd);
                    item.IsTemp = config.IsTemp;
                    focus?.Focus();
                }
                // Incremented on every creation or reuse, so each new panel gets a distinct name
                // and TabIndex within the process. The counter is static and shared by all
                // instances.
                _TabId++;
                this.ResumeDrawing(false);
                this.Refresh();
                item.AttachedControl.Refresh();
                if (config.TabTitle != null)
                {
                    item.Title = config.TabTitle;
                }
                if (config.TabImage != null)
                {
                    // The replaced image is disposed after the new one is assigned, so the tab
                    // never paints with a disposed image. Images passed in config are owned by the
                    // tab from then on.
                    var image = item.Image;
                    item.Image = config.TabImage;
                    image?.Dispose();
                }
            }
            // Selection runs after drawing resumes and after the title is set. Created is set
            // last, so handlers see the finished tab.
            if (select)
                item?.SelectAndFocus(false);

            if (item != null)
                item.Created = true;

            return item;
        }

        public void SelectAndFocus(TabControlPanel tabControlPanel, bool bringToFront = false)
        {
            var items = Tabs.OfType<PanTabItem>();

            foreach (var tabItem in items)
            {
                if (tabItem.AttachedControl == tabControlPanel)
                    tabItem.SelectAndFocus(bringToFront);
            }
        }

        /// <summary>
        /// Add a TabItem
        /// </summary>
        /// <param name="tabItem">Referenz to the TabItem</param>
        /// <param name="positionAtEnd">Wenn true, holt das den Tab an den Finalen position</param>
        public void AddTab(PanTabItem tabItem, bool? positionAtEnd = null)
        {
            if (positionAtEnd != null && positionAtEnd.Value)
            {
                Tabs.Insert(TabCount, tabItem);
            }
            else
            {
                // When no tab is selected, SelectedTabIndex is -1 and the tab is inserted at index
                // 0.
                Tabs.Insert(SelectedTabIndex + 1, tabItem);
            }
            _TabCountChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Remove a PanTabItem
        /// </summary>
        /// <param name="tabItem">Referenz to the PanTabItem</param>
        public void RemoveTab(PanTabItem tabItem)
        {
            if (Tabs.Contains(tabItem))
            {
                Tabs.Remove(tabItem);
            }
            _TabCountChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion TabMethodes

        /// <summary>
        /// Close all Tabs
        /// </summary>
        public void CloseAll()
        {
            // A snapshot list is used because closing changes Tabs during the loop. Cast throws if
            // any tab is not a PanTabItem.
            foreach (var tabItem in Tabs.Cast<PanTabItem>().ToList())
            {
                CloseTab(tabItem);
            }
        }

        /// <summary>
        /// This Temp tab will be closed soon
        /// </summary>
        public void CloseTempTab()
        {
            TempTab = null;
        }

        /// <summary>
        /// Close a PanTabItem
        /// </summary>
        /// <param name="tabItem">The PanTabItem thats going to be closed and disposed</param>
        public void CloseTab(PanTabItem tabItem)
        {
            _BeforeCloseTab?.Invoke(this, new TabEventArgs() { TabItem = tabItem });
            // Ask the PanTabItem if its ok to close
            if (tabItem != null && tabItem.OnBeforeClose())
            {
                // The neighbour is selected before removal, preferring the left tab and then the
                // right one. This avoids the tab strip choosing one after the removed tab is
                // already gone.
                bool selected = tabItem == SelectedTab;
                if (selected)
                {
                    var tabIndex = Tabs.IndexOf(tabItem);
                    if (tabIndex - 1 >= 0)
                    {
                        SelectedTab = Tabs[tabIndex - 1];
                    }
                    else if (tabIndex + 1 < Tabs.Count)
                    {
                        SelectedTab = Tabs[tabIndex + 1];
                    }
                    else
                    {
                        SelectedTab = null;
                    }
                }

                // The image is detached before it is disposed, so painting during removal never
                // touches a disposed image.
                var image = tabItem.Image;
                tabItem.Image = null;
                image?.Dispose();
                
                RemoveTab(tabItem); // Hide tabpage

                tabItem.RemoveContent();
                // The panel is disposed after its content is removed, so the content is not
                // disposed with the panel.
                tabItem.AttachedControl.Dispose();
                tabItem.Dispose(); // Dispose Reference
                this.Refresh();
            }
        }

        #region PaintBackground
        /// <summary>
        /// Paints the background
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Draw border under tabs
                using (Pen p = new Pen(Color.FromArgb(242, 242, 242)))
                {
                    e.Graphics.DrawLine(p, e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Right, e.ClipRectangle.Top);
                }
                // Background is custom like noisy
                int rw = e.ClipRectangle.Width + e.ClipRectangle.X;
                int rh = e.ClipRectangle.Height + e.ClipRectangle.Y;

                int iw = BG.Width;
                int ih = BG.Height;

                // Draw only where it is visible
                int _h;
                // Starts one pixel below the clip top so the texture does not cover the separator
                // line just drawn on the top row.
                for (int y = e.ClipRectangle.Y + 1; y < rh; y += _h)
                {
                    // The texture is aligned to control coordinates, not to the clip rectangle.
                    // Each step copies only up to the texture's edge, so repaints of any sub-area
                    // join up seamlessly. Example: with a 100px tall image and y = 250, shy = 50
                    // and a 50px strip is drawn, then y continues at 300.
                    int shy = y % ih;
                    _h = ih - shy;
                    int _w;
                    for (int x = e.ClipRectangle.X; x < rw; x += _w)
                    {
                        int shx = x % iw;
                        _w = iw - shx;
                        // The last tile in a row or column can run past the clip rectangle. GDI+
                        // clips that overflow, so it does no harm.
                        e.Graphics.DrawImage(BG, new Rectangle(x, y, _w, _h), new Rectangle(shx, shy, _w, _h), GraphicsUnit.Pixel);
                    }
                }
            }
            catch { }
        }
        #endregion PaintBackground

        #region subclasses
        /// <summary>
        /// Config how a tab should be created
        /// </summary>
        public class Config
        {
            #region Proberties
            /// <summary>
            /// The content of the tab that needs to be shown, can be null if a creator is used
            /// </summary>
            public Control Content { get; set; }
            /// <summary>
            /// Function that creates the content of the tab, can be null if Content is not null
            /// </summary>
            public Func<PanTabControl, PanTabItem, Control> ContentCreator { get; set; }
            /// <summary>
            /// The object that the Tab is shown for
            /// </summary>
            public object UnderlyingObject { get; set; }
            /// <summary>
            /// The Tabs title
            /// </summary>
            public string TabTitle { get; set; }
            /// <summary>
            /// The Tabs image
            /// </summary>
            public Image TabImage { get; set; }
            /// <summary>
            /// If the above mentioned Replace-Tab-Selection is used, should this tab be replaced?
            /// </summary>
            public bool IsTemp { get; set; } = true;
            /// <summary>
            /// Position at end should be selected
            /// </summary>
            public bool PositionAtEnd { get; set; }
            #endregion Proberties
        }

        /// <summary>
        /// Tab event args
        /// </summary>
        public class TabEventArgs : EventArgs
        {
            /// <summary>
            /// Get the reference of the tab in question
            /// </summary>
            public TabItem TabItem { get; set; }
        }
        #endregion subclasses
    }
}
