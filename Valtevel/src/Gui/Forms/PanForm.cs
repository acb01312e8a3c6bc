/*
 * A base Windows Forms form that saves and restores each user's window state, size and location,
 * and closes on Escape. On handle creation and on load it calls LoadUserProperties if the current
 * user is persistent or the main form runs standalone. On close it calls SaveUserProperties under
 * the same condition. Both methods walk the control tree through GetSubControls and hand off to
 * each opted-in IPersistentControl, keyed by the form's type name, while the form's own values are
 * keyed by its Name. Loading switches the wait cursor and the taskbar progress state together.
 */
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Core.Uri;
using Valtevel.Extensions;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    public class PanForm : Office2007Form, IExtendedForm, IUriHandler
    {
        [System.ComponentModel.Category("Shortcuts")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool CloseOnEsc { get; set; } = true;





        /// <summary>
        /// The default comes from the global config when the form is built; loading and saving
        /// happen only if both this flag and the global flag are true.
        /// </summary>
        [System.ComponentModel.Category("Pan")]
        [System.ComponentModel.Browsable(true)]
        public bool UserPropertiesEnabled { get; set; } = Globals.Config.UserPropertiesEnabled;

        [System.ComponentModel.Category("Pan")]
        [System.ComponentModel.Browsable(true)]
        public bool SaveLocation { get; set; } = true;

        System.ComponentModel.IContainer components = null;

        public PanForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new list is built on every access, so it reflects controls added after construction.
        /// </summary>
        public List<Control> AllControls => GetSubControls(this);

        /// <summary>
        /// Depth-first, with each parent before its children: a Panel holding a Button gives
        /// [Panel, Button]. A PanModuleTabControl is itself included, but its children are not
        /// searched.
        /// </summary>
        public List<Control> GetSubControls(Control control)
        {
            List<Control> collection = new List<Control>();

            foreach (Control c in control.Controls)
            {
                collection.Add(c);

                if (c is PanModuleTabControl)
                {

                }
                else if (c.Controls.Count > 0)
                {
                    collection.AddRange(GetSubControls(c));
                }
            }

            return collection;
        }


        public void LoadUserProperties()
        {
            if (Globals.User is not null && Globals.Config.UserPropertiesEnabled && UserPropertiesEnabled)
            {
                // If the property is missing, it is created with the value "Normal". Enum.Parse
                // throws if the stored text is not a FormWindowState name.
                WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), Globals.User.GetOrCreateProperty("Forms", Name, "WindowState", FormWindowState.Normal.ToString()).Value);
                // A saved Minimized state is turned into Maximized, so the form never opens
                // minimized.
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Maximized;
                }

                // AutoSize forms keep their computed size instead of the stored one.
                if (!AutoSize)
                {
                    Width = Globals.User.GetOrCreateProperty("Forms", Name, "Width", Width.ToString() ?? "").IntValue;
                    Height = Globals.User.GetOrCreateProperty("Forms", Name, "Height", Height.ToString() ?? "").IntValue;


                }

                if (SaveLocation && WindowState != FormWindowState.Maximized)
                {
                    var location = new Point(Globals.User.GetOrCreateProperty("Forms", Name, "LocationX", Width.ToString() ?? "").IntValue, Globals.User.GetOrCreateProperty("Forms", Name, "LocationY", Height.ToString() ?? "").IntValue);
                    // The bottom-right corner is found by adding Size to the location. For
                    // example, a location of (100,50) with a size of 800x600 gives (900,650). Both
                    // corners must fall inside the same screen's bounds.
                    var locationFarthestPoint = location + Size;

                    bool isOnScreen = false;

                    foreach(var screen in Screen.AllScreens)
                    {
                        if (screen.Bounds.Contains(location) && screen.Bounds.Contains(locationFarthestPoint))
                        {
                            isOnScreen = true;
                            break;
                        }
                    }

                    if (!isOnScreen)
                    {
                        // If no screen holds the whole window, the primary screen is used, or else
                        // the first screen. The new position is built from that screen's size and
                        // the form's size, then shifted by the screen's origin so it lands on that
                        // screen.
                        var screenToUse = Screen.AllScreens.FirstOrDefault(s => s.Primary) ?? Screen.AllScreens.First();
                        location = Valtevel.Extensions.ExtendedPoint.Add(Valtevel.Extensions.ExtendedSize.Center(screenToUse.Bounds.Size, Size).Max(0, 0), screenToUse.Bounds.Location);
                    }

                    Location = location;
                }

                // Child controls load after the form's own values, each under the form's type
                // name.
                foreach (var control in AllControls)
                {
                    if (control is IPersistentControl && ((IPersistentControl)control).UserPropertiesEnabled)
                        ((IPersistentControl)control).LoadUserProperties(GetType().Name);
                }
            }
        }

        public void SaveUserProperties()
        {
            if (Globals.User is not null && Globals.Config.UserPropertiesEnabled && UserPropertiesEnabled)
            {
                // Nothing is saved while minimized, so the last normal or maximized state and size
                // are kept.
                if (WindowState != FormWindowState.Minimized)
                {
                    Globals.User.SetProperty("Forms", Name, "WindowState", WindowState.ToString());
                    Globals.User.SetProperty("Forms", Name, "Width", Width);
                    Globals.User.SetProperty("Forms", Name, "Height", Height);


                }

                // The location is not saved while maximized, so the stored location stays that of
                // the unmaximized window.
                if (SaveLocation && WindowState != FormWindowState.Maximized)
                {
                    Globals.User.SetProperty("Forms", Name, "LocationX", DesktopLocation.X.ToString());
                    Globals.User.SetProperty("Forms", Name, "LocationY", DesktopLocation.Y.ToString());
                }

                foreach (var control in AllControls)
                {
                    if (control is IPersistentControl && ((IPersistentControl)control).UserPropertiesEnabled)
                        ((IPersistentControl)control).SaveUserProperties(GetType().Name);
                }
            }
        }

        public virtual string UriHandlerName => GetType().Name;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The DesignMode check keeps the designer from reading user properties. OnLoad repeats
            // the load under the same user-or-standalone condition.
            if (!DesignMode && ((Globals.User?.IsPersistent ?? false) || (Globals.ValtevelForm as MainForm)?.Standalone == true))
            {
                LoadUserProperties();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // This runs before base.OnLoad, so Load event handlers see the restored size and
                // location.
                if ((Globals.User?.IsPersistent ?? false) || (Globals.ValtevelForm as MainForm)?.Standalone == true)
                {
                    LoadUserProperties();
                }
                base.OnLoad(e);

                // This comes after base.OnLoad, so splitters added by Load handlers are also
                // recolored. Any exception in this method is logged and not rethrown.
                if (PanConfig.FixColors)
                {
                    var controls = GetSubControls(this);
                    foreach (var control in controls.OfType<ExpandableSplitter>())
                    {
                        control.FixColor();
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.Logger.LogException(ex);
            }
        }


        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // FormClosed handlers run first; the values are then saved from the closed form's
            // final state.
            base.OnFormClosed(e);
            if ((Globals.User?.IsPersistent ?? false) || (Globals.ValtevelForm as MainForm)?.Standalone == true)
            {
                SaveUserProperties();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Escape goes through the virtual OnEscape, so derived forms can replace the close
            // behavior.
            if (e.KeyCode == Keys.Escape)
            {
                OnEscape();
            }
        }


        public virtual void OnEscape()
        {
            if (CloseOnEsc)
                Close();
        }



        [System.ComponentModel.Browsable(false)]
        public bool Loading
        {
            // Loading is read back from the cursor, so any code that sets a different cursor also
            // makes Loading false.
            get => !DesignMode && Cursor == Cursors.WaitCursor;
            set
            {
                if (!DesignMode)
                {
                    if (value)
                    {
                        Cursor = Cursors.WaitCursor;
                        TaskbarInfo.SetState(Handle, TaskbarInfo.States.Marquee);
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        TaskbarInfo.SetState(Handle, TaskbarInfo.States.NoProgress);
                    }
                }
            }
        }

        /// <summary>
        /// The form's taskbar button flashes until the window gets focus.
        /// </summary>
        public void FlashUntilFocusing()
        {
            TaskbarInfo.FlashUntilFocusing(Handle);
        }



        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code
        void InitializeComponent() //DesignerGenerated
        {
            SuspendLayout();
            // 
            // PanForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 261);
            DoubleBuffered = true;
            Name = "PanForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "PanForm";
            ResumeLayout(false);
        }
        #endregion
    }



}
