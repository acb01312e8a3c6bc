/*
 * A Windows Forms form whose content sits in one docked panel and is shown through a DotNetBar
 * TabItem. Setup binds it to an owning PanModule and a UserModule and takes the data manager from
 * that module; role checks also go through the UserModule. Per-user settings are loaded and saved
 * by walking the panel's sub-controls that implement IPersistentControl, keyed by the runtime type
 * name. OpenTab, CloseTab, IsOpen and IsInFront use TabItem without a null check, so TabItem must
 * be assigned before they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Reflection;
using Valtevel.Tools;
using Valtevel.Gui;
using Valtevel.Gui.Forms;
using System.Net.Mime;
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;
using Valtevel.Core.Tools;
using Valtevel.Core.Model;
using DevComponents.DotNetBar.Keyboard;

namespace Valtevel {
    public partial class PanSubModule : Form, IExtendedForm {

        private TabItem m_TabItem = null;

        public DataManager DataManager { get; set; }

        public virtual Version Version {
            get { return new Version(0, 0, 0); }
        }

        public PanModule PanModule { get; set; }

        /// <summary>
        /// UserModule object that hosts all the data for a user-module relation.
        /// </summary>
        public UserModule UserModule { get; set; }

        /// <summary>
        /// Runs whenever a user is set; unlike saving, it does not check
        /// Globals.Config.UserPropertiesEnabled, only each control's own flag.
        /// </summary>
        public virtual void LoadUserProperties() {
            if (Globals.User != null) {
                foreach (Control c in modulePanel.GetSubControls()) {
                    if (c is IPersistentControl) {
                        if (((IPersistentControl)c).UserPropertiesEnabled) {
                            ((IPersistentControl)c).LoadUserProperties(IdentName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves only when a user is set and the global config flag is on, and then only for
        /// controls whose own UserPropertiesEnabled is true.
        /// </summary>
        public virtual void SaveUserProperties() {
            if (Globals.User != null && Globals.Config.UserPropertiesEnabled) {
                foreach (Control c in modulePanel.GetSubControls()) {
                    if (c is IPersistentControl) {
                        if (((IPersistentControl)c).UserPropertiesEnabled) {
                            ((IPersistentControl)c).SaveUserProperties(IdentName);
                        }
                    }
                }
            }
        }

        public virtual void Init() {
            this.QuickFix();
        }

        public virtual void RefreshModule() {
            
        }

        /// <summary>
        /// With no tab assigned, the getter returns an empty string and the setter does nothing.
        /// </summary>
        [Browsable(false)]
        public string Title {
            get { 
                return TabItem == null ? "" : TabItem.Text; 
            }
            set { 
                if (this.TabItem != null) {
                    this.TabItem.Text = value;
                }
            }
        }

        public TabItem TabItem {
            get { return m_TabItem; }
            set { m_TabItem = value; }
        }

        public bool IsOpen {
            get { return this.TabItem.Visible; }
        }

        public bool IsInFront {
            // True when this tab is the one selected in its parent strip.
            get { return TabItem.Parent.SelectedTab == TabItem; }
        }

        public void Setup(PanModule owner, UserModule module) {
            this.PanModule = owner;
            this.UserModule = module;
            // module.Module is used directly here, so a UserModule without a Module throws.
            this.DataManager = module.Module.ModuleDataManager;
        }

        public bool UserHasRole(string role, bool setByDefault = false) {
            // Until UserModule is set, every role check is false,
            // whatever setByDefault is.
            return UserModule != null ? UserModule.HasModuleRole(role, setByDefault) : false;
        }

        public List<Control> AllControls {
            get { return this.GetSubControls(); }
        }

        /// <summary>
        /// Sets every LabelX and CheckBox among this form's sub-controls to a transparent
        /// background; Init calls it.
        /// </summary>
        public void QuickFix() {
            var controls = AllControls;
            foreach (var c in controls.OfType<LabelX>()) {
                c.BackColor = Color.Transparent;
            }
            foreach (var c in controls.OfType<CheckBox>()) {
                c.BackColor = Color.Transparent;
            }
        }

        public void ScrollToTop() {
            // Needs PanModule to be set; it gathers the Panels of both the owner and this form and
            // scrolls each one to its top.
            var panels = PanModule.AllControls.OfType<Panel>().ToList();
            panels.AddRange(AllControls.OfType<Panel>());
            foreach (var p in panels) {
                p.VerticalScroll.Value = 0;
            }
        }

        public PanSubModule() {
            this.IsInitialized = false;
            InitializeComponent();
        }

        public bool IsInitialized { get; set; }

        /// <summary>
        /// The tab is made visible before it is selected.
        /// </summary>
        public virtual void OpenTab() {
            this.TabItem.Visible = true;
            this.TabItem.Parent.SelectedTab = TabItem;
        }

        public virtual void CloseTab() {
            this.TabItem.Visible = false;
        }

        // Sub window management

        public string IdentName { get => GetType().Name; }

        /// <summary>
        /// Falls back to IntPtr.Zero when there is no tab, parent or hosting form.
        /// </summary>
        [Browsable(false)]
        public IntPtr SubHandle { get => this.TabItem?.Parent?.FindForm()?.Handle ?? IntPtr.Zero; }

        /// <summary>
        /// The form hosting the tab strip, or this form when it is not hosted.
        /// </summary>
        [Browsable(false)]
        public Control SubControl { get => this.TabItem?.Parent?.FindForm() ?? this; }

        [Browsable(false)]
        public bool Loading {
            // Always false in design mode; it reads this form's own cursor.
            get => (!DesignMode && Cursor == Cursors.WaitCursor);

            set {
                if (!DesignMode) {
                    // True shows the wait cursor on SubControl and sets the taskbar to marquee
                    // progress; false restores the default cursor and clears the progress.
                    if (value) {
                        SubControl.Cursor = Cursors.WaitCursor;
                        TaskbarInfo.SetState(SubHandle, TaskbarInfo.States.Marquee);
                    } else {
                        SubControl.Cursor = Cursors.Default;
                        TaskbarInfo.SetState(SubHandle, TaskbarInfo.States.NoProgress);
                    }
                }
            }
        }

        public void FlashUntilFocusing() {
            TaskbarInfo.FlashUntilFocusing(SubHandle);
        }
    }
}
