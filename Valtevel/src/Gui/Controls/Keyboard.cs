using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// State of the modifier keys.
    /// </summary>
    public static class Keyboard
    {
        public static bool ControlPressed => (Control.ModifierKeys & Keys.Control) == Keys.Control;
        public static bool ShiftPressed => (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
    }
}
