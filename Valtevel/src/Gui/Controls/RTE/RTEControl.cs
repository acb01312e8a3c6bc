using System.Windows.Forms;

namespace Valtevel.Gui.Controls.RTE
{
    /// <summary>
    /// Rich-text editor control; it edits its content as RTF.
    /// </summary>
    public class RTEControl : RichTextBox
    {
        public RTEControl()
        {
            Dock = DockStyle.Fill;
            BorderStyle = BorderStyle.None;
        }
    }
}
