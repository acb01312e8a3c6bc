/*
 * A PanColumnInfo subtype with no members beyond constructors; all six forward their arguments
 * unchanged to the base overload with the same parameters. PanPasswordColumnInfo derives from it
 * but exposes only the three overloads without a format.
 */
using Valtevel;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Controls
{
    public class PanTextBoxColumnInfo : PanColumnInfo
    {
        public PanTextBoxColumnInfo(string title) : base(title) { }
        public PanTextBoxColumnInfo(string title, bool editable) : base(title, editable) { }
        public PanTextBoxColumnInfo(string title, bool editable, string group) : base(title, editable, group) { }
        public PanTextBoxColumnInfo(string title, string format) : base(title, format) { }
        public PanTextBoxColumnInfo(string title, string format, bool editable) : base(title, format, editable) { }
        public PanTextBoxColumnInfo(string title, string format, bool editable, string group) : base(title, format, editable, group) { }
    }
}
