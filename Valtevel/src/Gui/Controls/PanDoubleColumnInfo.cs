/*
 * A PanColumnInfo subtype that adds no fields, properties or logic; every constructor forwards
 * straight to the matching base overload.
 */
using Valtevel;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Controls
{
    public class PanDoubleColumnInfo : PanColumnInfo
    {
        public PanDoubleColumnInfo(string title) : base(title) { }
        public PanDoubleColumnInfo(string title, bool editable) : base(title, editable) { }
        public PanDoubleColumnInfo(string title, bool editable, string group) : base(title, editable, group) { }
        /// <summary>
        /// The three overloads taking a format mirror the three without one, with the format passed
        /// as the base's second argument.
        /// </summary>
        public PanDoubleColumnInfo(string title, string format) : base(title, format) { }
        public PanDoubleColumnInfo(string title, string format, bool editable) : base(title, format, editable) { }
        public PanDoubleColumnInfo(string title, string format, bool editable, string group) : base(title, format, editable, group) { }
    }
}
