/*
 * A text-box column that holds the combo cells' item list and display and value member names, and
 * gives each new cell the combo cell template. Its DataSource getter can narrow the list per row.
 * When the combo info names a column this one depends on, the active row gets the unsaved items
 * plus the items listed on the depending cell's selected item. The combo cell sets ActiveRowIndex
 * before reading DataSource, which ties the filter to the row being edited.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;

using Valtevel.Gui.Forms;
using Valtevel.Gui.Forms.Input;
using System.Drawing.Text;
using Valtevel.Gui.Controls;
using Valtevel.Tools;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using System.Linq;
using Valtevel.Core.Data;
using System.Collections.Generic;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridViewComboBoxColumn : DataGridViewTextBoxColumn, IPanDataGridViewColumn
    {
        /// <summary>
        /// The raw, unfiltered list; cells read it directly for key lookups.
        /// </summary>
        public object _DataSource { get; set; }

        public PanColumnInfo Info { get; private set; }
        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        public PanDataGridView PanDataGridView => (PanDataGridView)DataGridView;

        public int ActiveRowIndex { get; set; } = -1;

        public PanDataGridViewComboBoxColumn(PanColumnInfo info)
        {
            Info = info;
            CellTemplate = new PanDataGridViewComboBoxCell();
            // Back-reference so the info, and any column that depends on this one through
            // DependsOnCol.Column, can reach this column.
            info.Column = this;
        }

        public bool Enabled => true;

        public object DataSource
        {
            get
            {
                // Filtering needs a combo info, a dependency and a row index. The default of -1
                // means the raw list is returned until a cell has started editing.
                if (Info is PanComboBoxColumnInfo && ((PanComboBoxColumnInfo)Info).DependsOnCol != null && ActiveRowIndex >= 0)
                {
                    object newSource = null;
                    try
                    {
                        if(PanDataGridView[((PanComboBoxColumnInfo)Info).DependsOnCol.Column.Index, ActiveRowIndex] is PanDataGridViewComboBoxCell dependingCell &&
                            PanDataGridView[((PanComboBoxColumnInfo)Info).Column.Index, ActiveRowIndex] is PanDataGridViewComboBoxCell dependentCell)
                        {
                            object dependingItem = dependingCell.SelectedItem;
                            List<object> returnList = new List<object>();

                            var dataSource = (IList)_DataSource;
                            foreach (var obj in dataSource)
                            {
                                // Unsaved items are always offered, in source order, before any
                                // saved items.
                                if (obj is IPersistent p && !p.IsPersistent)
                                {
                                    returnList.Add(p);
                                }
                            }

                            // Without a saved selection in the depending cell, only unsaved items
                            // remain. Example: source [new A, saved B, saved C] and a depending
                            // property listing [C] give [A, C].
                            if (dependingItem is IPersistent d && d.IsPersistent)
                            {
                                var dependingList = (IList)ClassTools.Resolve(d, ((PanComboBoxColumnInfo)Info).DependsOnProperty);
                                foreach (var obj in dataSource)
                                {
                                    if (dependingList.Contains(obj))
                                    {
                                        returnList.Add(obj);
                                    }
                                }
                            }
                            
                            newSource = returnList;
                        }
                    }
                    catch(Exception e)
                    {
                        // On error the message is shown and null is returned, so the editor gets
                        // no items.
                        ErrorForm.ShowError(e);
                    }
                    return newSource;
                }
                else
                {
                    return _DataSource;
                }
            }
            set
            {
                _DataSource = value;
            }
        }

        int IPanDataGridViewColumn.Index => Index;
    }
}
