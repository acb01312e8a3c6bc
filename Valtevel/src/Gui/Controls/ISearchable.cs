/*
 * Contract for an item matched by search keys, which can be shown, selected, marked and unmarked.
 */
using System.Collections.Generic;

namespace Valtevel.Gui.Controls
{
    public interface ISearchable
    {
        List<string> SearchKeys{  get; }

        bool Visible { get; set; }

        bool IsSearchDisabled { get; set; }

        void Select();
        void ClearMark();

        void Mark(string txt);
    }
}
