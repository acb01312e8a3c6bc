/*
 * A PanColumnInfo subtype with no members of its own: each of its six constructors passes its
 * arguments unchanged to the base constructor with the same parameter list, so it differs from
 * PanColumnInfo only by its type.
 */
using Valtevel;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Controls
{
    public class PanDateTimeColumnInfo : PanColumnInfo
    {
        public PanDateTimeColumnInfo(string title) : base(title) { }
        public PanDateTimeColumnInfo(string title, bool editable) : base(title, editable) { }
        public PanDateTimeColumnInfo(string title, bool editable, string group) : base(title, editable, group) { }
        public PanDateTimeColumnInfo(string title, string format) : base(title, format) { }
        public PanDateTimeColumnInfo(string title, string format, bool editable) : base(title, format, editable) { }
        public PanDateTimeColumnInfo(string title, string format, bool editable, string group) : base(title, format, editable, group) { }
    }
}
