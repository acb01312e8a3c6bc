/*
 * A PanColumnInfo subtype with no state or behaviour of its own; all six constructors forward
 * title, format, editable flag and group unchanged to the base overload of the same shape.
 */
using Valtevel;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Controls
{
    public class PanIntegerColumnInfo : PanColumnInfo
    {
        public PanIntegerColumnInfo(string title) : base(title) { }
        public PanIntegerColumnInfo(string title, bool editable) : base(title, editable) { }
        public PanIntegerColumnInfo(string title, bool editable, string group) : base(title, editable, group) { }
        public PanIntegerColumnInfo(string title, string format) : base(title, format) { }
        public PanIntegerColumnInfo(string title, string format, bool editable) : base(title, format, editable) { }
        public PanIntegerColumnInfo(string title, string format, bool editable, string group) : base(title, format, editable, group) { }
    }
}
