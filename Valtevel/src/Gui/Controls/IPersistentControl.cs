/*
 * Contract for controls whose per-user settings are saved and loaded under a module name, with a
 * switch enabling this.
 */
using System.Windows.Forms;
using Valtevel.Gui.Controls.DataGrid;
using Valtevel.Core;
using Valtevel.Core.Data;


namespace Valtevel.Gui.Controls
{
    public interface IPersistentControl
    {
        void SaveUserProperties(string module);
        void LoadUserProperties(string module);
        bool UserPropertiesEnabled { get; set; }
    }
}
