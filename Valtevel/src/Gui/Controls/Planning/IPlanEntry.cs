using System.Drawing;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls.Planning
{
    /// <summary>
    /// One entry in the plan that covers a date interval.
    /// </summary>
    public interface IPlanEntry
    {
        /// <summary>
        /// The Date interval, where its occurring
        /// </summary>
        DateInterval DateInterval { get; set; }

        string CellValue { get; }

        string CellText { get; }

        /// <summary>
        /// Entries with the same key are grouped together.
        /// </summary>
        string GroupKey { get; set; }

        Color CellColor { get; }
    }
}
