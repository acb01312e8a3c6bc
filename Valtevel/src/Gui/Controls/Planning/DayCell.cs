/*
 * Grid text cell that shows one plan entry, taking its background colour and text from that entry
 * and drawing the text in white.
 */
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Planning
{
    public class DayCell : DataGridViewTextBoxCell
    {
        public IPlanEntry EntryRef { get; set; }

        public DayCell(IPlanEntry entryRef)
        {
            Style.BackColor = entryRef.CellColor;
            Style.ForeColor = System.Drawing.Color.White;
            Value = entryRef.CellText;

            EntryRef = entryRef;
        }
    }
}
