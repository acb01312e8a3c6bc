/*
 * Wraps a persistent object as a search entry linked to a tree node and a data grid. Its search
 * keys are the object's own text, or the resolved values of the given field paths. Selecting the
 * entry selects the node and, when the object already has a grid row, selects that row; a missing
 * row is added instead. Mark and ClearMark do nothing.
 */
using DevComponents.AdvTree;
using Valtevel.Core.Data;
using Valtevel.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Gui.Controls
{
    public class SearchableDataRow : ISearchable
    {
        public Node OwningNode { get; set; }

        public PanDataGridView OwningDataGrid { get; set; }

        public PersistentObject Value { get; set; }
        public bool Visible { get; set; }
        public bool IsSearchDisabled { get; set; }

        public List<string> SearchKeys { get; set; } = new List<string>();

        public SearchableDataRow(Node owningNode, PanDataGridView owningDataGrid, PersistentObject value, params string[] searchFields)
        {
            Value = value;
            OwningNode = owningNode;
            OwningDataGrid = owningDataGrid;

            // With no field names the object's ToString is the only key. A field that throws while
            // resolving is skipped, and a null value adds a null key.
            if (searchFields.Count() == 0)
            {
                SearchKeys.Add(value.ToString());
            }
            else
            {
                foreach (string f in searchFields)
                {
                    try
                    {
                        SearchKeys.Add(value.Resolve(f)?.ToString());
                    }
                    catch { }
                }
            }
        }

        public void Select()
        {
            OwningNode.TreeControl.SelectedNode = OwningNode;
            try
            {
                var gr = OwningDataGrid.GetRow(Value);
                // A missing row is added with true, but SelectObject is not called in that pass
                // because gr stays null. Exceptions from the grid are ignored.
                if (gr == null)
                {
                    OwningDataGrid.Add(Value, true);
                }
                if (gr != null)
                {
                    OwningDataGrid.SelectObject(Value);
                }
            }
            catch { }
        }

        public void ClearMark()
        {
        }

        public void Mark(string txt)
        {
        }
    }
}
