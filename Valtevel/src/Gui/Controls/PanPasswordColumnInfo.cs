/*
 * Derives from PanTextBoxColumnInfo and adds nothing; its three constructors forward title,
 * editable and group unchanged, and it offers no overloads taking a format.
 */
using Valtevel;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Controls
{
    public class PanPasswordColumnInfo : PanTextBoxColumnInfo
    {
        public PanPasswordColumnInfo(string title) : base(title) { }
        public PanPasswordColumnInfo(string title, bool editable) : base(title, editable) { }
        public PanPasswordColumnInfo(string title, bool editable, string group) : base(title, editable, group) { }
    }
}
