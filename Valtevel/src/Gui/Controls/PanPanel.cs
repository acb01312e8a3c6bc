/*
 * A DotNetBar panel that saves and restores its width, height and, optionally, visibility for a
 * given module through the user property store, then passes the same load or save down its control
 * tree. Descendants that implement IPersistentControl with UserPropertiesEnabled handle
 * themselves, while other controls are searched for such descendants. When Transparent is set,
 * painting shows the parent's background instead of the panel's own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls {

    public class PanPanel : PanelEx, IPersistentControl {

        public PanPanel() {
            this.ColorSchemeStyle = eDotNetBarStyle.Office2007;
        }

        [Category("Appearance")]
        public bool Transparent { get; set; }

        [Category("User Properties")]
        [DefaultValue(false)]
        public bool UserPropertiesEnabled { get; set; } = false;        

        [Category("User Properties")]
        [DefaultValue(false)]
        public bool SaveVisibility { get; set; } = false;

        public virtual void LoadUserProperties(string module) {
            var p = Globals.User.GetUserProperty(module, this, "Properties");
            int h = p.GetInt("Height", this.Height);
            this.Width = Math.Max(0, p.GetInt("Width", this.Width));
            // Stored negative sizes are clamped to zero; missing keys fall back to the current
            // size.
            this.Height = Math.Max(0, h);
            // When SaveVisibility is off, any stored Visible value is ignored.
            if (this.SaveVisibility) {
                this.Visible = p.GetBool("Visible", Visible);
            }
            this.LoadChildren(module, this.Controls);
        }

        public virtual void SaveUserProperties(string module) {
            var p = Globals.User.GetUserProperty(module, this, "Properties");
            p["Width"] = Math.Max(0, this.Width);
            p["Height"] = Math.Max(0, this.Height);
            if (this.SaveVisibility) {
                p["Visible"] = this.Visible;
            }
            // The panel's own entry is written before any descendant saves its own.
            p.Save();
            this.SaveChildren(module, this.Controls);
        }

        private void SaveChildren(string module, Control.ControlCollection children) {
            foreach (Control ctrl in children) {
                IPersistentControl ipc = ctrl as IPersistentControl;
                // An enabled persistent child ends the descent here, so its subtree is reached
                // only if that child passes the call on, as PanPanel does. Disabled or plain
                // containers are searched further.
                if (ipc != null && ipc.UserPropertiesEnabled) {
                    ipc.SaveUserProperties(module);
                } else if (ctrl.Controls != null && ctrl.Controls.Count > 0) {
                    this.SaveChildren(module, ctrl.Controls);
                }
            }
        }

        private void LoadChildren(string module, Control.ControlCollection children) {
            foreach (Control ctrl in children) {
                IPersistentControl ipc = ctrl as IPersistentControl;
                if (ipc != null && ipc.UserPropertiesEnabled) {
                    ipc.LoadUserProperties(module);
                } else if (ctrl.Controls != null && ctrl.Controls.Count > 0) {
                    this.LoadChildren(module, ctrl.Controls);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            if (Transparent) {
                // The panel's own painting is skipped entirely.
                ButtonRenderer.DrawParentBackground(e.Graphics, this.ClientRectangle, this);
            } else {
                base.OnPaint(e);
            }            
        }
    }
}
