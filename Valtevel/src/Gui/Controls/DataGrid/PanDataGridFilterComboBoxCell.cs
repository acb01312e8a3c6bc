/*
 * A combo box in a filter row. Its items are an empty entry followed by the string form of each
 * filter value, so the cell's value type is string. The constructor captures the initial edited
 * value as the default and subscribes to the grid's dirty-state and value-changed events.
 * Whichever filter combo is current then filters immediately and commits the edit. Filter calls
 * the grid filter only when the edited value differs, by Equals, from the value last filtered.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridFilterComboBoxCell : DataGridViewComboBoxCell, IPanDataGridViewCell
    {
        protected PanDataGridView m_DataGrid;
        protected object m_Value;
        protected object m_LastFilteredValue;

        // Allows fast comparison with default values
        public object DefaultValue { get { return _DefaultValue; } }

        /// <summary>
        /// This holds the EditedFormattedValue read in the constructor, before any selection is
        /// made. SetBackColor compares against it.
        /// </summary>
        private object _DefaultValue = null;

        public PanDataGridFilterComboBoxCell(IEnumerable filterValues, PanDataGridView datagrid)
        {
            this.Style.BackColor = System.Drawing.Color.LightBlue;
            this.Style.Padding = new Padding(4, 2, 4, 2);
            this.ToolTipText = Globals.Translator.Translate("Filter values");
            
            if(filterValues != null)
            {
                // The empty first entry can be chosen again to go back to no filter. Because
                // m_LastFilteredValue starts as "", choosing it before any other value does not
                // trigger a filter run.
                Items.Add("");

                foreach (object obj in filterValues)
                {
                    Items.Add(obj.ToString());
                }
            }

            m_Value = EditedFormattedValue;
            _DefaultValue = m_Value;            // Keep a copy
            m_LastFilteredValue = "";

            m_DataGrid = datagrid;

            ValueType = typeof(string);

            // The grid passed in must not be null, since both subscriptions go through it. Every
            // filter combo cell subscribes, and the handler acts on the grid's CurrentCell rather
            // than on this cell. One change can therefore call the current cell's Filter several
            // times, and the last-value check stops the repeats.
            DataGrid.CurrentCellDirtyStateChanged += new EventHandler(DataGrid_CurrentCellDirtyStateChanged);
            DataGrid.CellValueChanged += new DataGridViewCellEventHandler(DataGrid_CurrentCellDirtyStateChanged);
        }

        // Filter for the comboboxes as since it is currently a comboboxcell, the events will fire if the datagrid is edited somehow.
        void DataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridViewCell Cell = DataGrid.CurrentCell;
            if (Cell is PanDataGridFilterComboBoxCell)
            {
                ((PanDataGridFilterComboBoxCell)Cell).Filter();
                // EndEdit commits the pending selection to the cell's value, which also runs
                // SetValue and the back-color update.
                DataGrid.EndEdit();
            }
        }

        // Updates the back color whenever the value is set
        protected override bool SetValue(int rowIndex, object value)
        {
            bool b = base.SetValue(rowIndex, value);
            SetBackColor();
            return b;
        }

        public void SetBackColor()
        {
            // The constructor sets light blue, but this is replaced on the first SetValue. A null
            // value or the captured default gives gray, and any other value gives white.
            if (Value == null || Value.Equals(DefaultValue))
                Style.BackColor = System.Drawing.Color.LightGray;
            else Style.BackColor = System.Drawing.Color.White;
        }

        public PanDataGridView DataGrid
        {
            get
            {
                return this.m_DataGrid;
            }

            set
            {
                this.m_DataGrid = value;
            }
        }
        
        public void Filter()
        {
            try
            {
                // EditedFormattedValue is read rather than Value, so the selection is used even
                // while the edit is still uncommitted.
                m_Value = this.EditedFormattedValue;
                if (m_Value != null && !(m_Value.Equals(m_LastFilteredValue)))
                {
                    // The last value is recorded before the grid filters. If DataGrid.Filter
                    // throws, the catch then clears it again.
                    m_LastFilteredValue = m_Value;
                    DataGrid.Filter();
                }
            }
            catch
            {
                // After an error the same value filters again when it is chosen next.
                m_LastFilteredValue = null;
            }
        }
    }
}
