/*
 * Extends the DotNetBar expandable panel so that its expanded state and its expanded size persist
 * per module in the user property store. It can also paint its parent's background in place of its
 * own. Saving and loading use the same "Properties" entry, keyed by module and control, and share
 * the same keys.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valtevel.Core.Model;
using DevComponents.DotNetBar;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using Valtevel.Gui.Controls.Input;
using Valtevel.Gui.Controls.Preview;
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;

namespace Valtevel.Gui.Controls
{
    public class PanExpandablePanel : ExpandablePanel, IPersistentControl
    {
        public PanExpandablePanel()
        {

        }

        [Category("Appearance")]
        public bool Transparent { get; set; }

        public void LoadUserProperties(string module)
        {
            UserControlProperties props = Globals.User.GetUserProperty(module, this, "Properties");
            // Expanded is restored first because a stored size belongs only to the expanded state;
            // a panel restored as collapsed keeps its current size.
            Expanded = props.GetBool("Expanded", Expanded);
            if (Expanded)
            {
                Width = props.GetInt("Width", Width);
                Height = props.GetInt("Height", Height);
            }
        }

        public void SaveUserProperties(string module)
        {
            UserControlProperties props = Globals.User.GetUserProperty(module, this, "Properties");

            // Size is written only while the panel is expanded, so a collapsed height never
            // overwrites the remembered expanded size; Expanded itself is written on every save.
            if (Expanded)
            {
                props["Height"] = Height;
                props["Width"] = Width;
            }
            props["Expanded"] = Expanded;
            props.Save();
        }

        [Category("User Properties"),
        DefaultValue(true)]
        public bool UserPropertiesEnabled { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            // When Transparent is set, base painting is skipped and only the parent's background
            // is drawn over the client area.
            if (Transparent)            
                ButtonRenderer.DrawParentBackground(e.Graphics, ClientRectangle, this);            
            else            
                base.OnPaint(e);            
        }
    }
}
