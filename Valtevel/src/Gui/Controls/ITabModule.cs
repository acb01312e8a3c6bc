/*
 * Contract for a tab module: a name, a panel, an image and an Init call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public interface ITabModule
    {
        string ModuleName { get; }

        Control ModulePanel { get; }

        Image ModuleImage { get; }

        void Init();
    }
}
