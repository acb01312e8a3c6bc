/*
 * A three-state checkbox in a filter row, where Indeterminate means no filter on the column. A
 * click turns the edited value into true, false or Indeterminate, stores it, and asks the owning
 * grid to re-filter. The background is light gray while the value is the default or null and white
 * otherwise, and SetValue recomputes it on every write. DataGrid must be assigned before the first
 * click, because Filter calls DataGrid.Filter().
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Valtevel.Gui.Controls.DataGrid
{
    // Has to inherit TYPE not INTERFACE for windows forms to use custom editing control, rendering etc.
    public class PanDataGridFilterCheckboxCell : PanDataGridViewCheckBoxCell, IPanDataGridViewCell
    {
        protected System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();

        protected PanDataGridView m_DataGrid;
        protected object m_LastFilteredValue;

        // Allows fast comparison with default values
        public object DefaultValue { get { return CheckState.Indeterminate; } }

        /// <summary>
        /// Images are replaced only when info is a PanCheckBoxColumnInfo with CustomImages set.
        /// Each generator that is null leaves its image null.
        /// </summary>
        public PanDataGridFilterCheckboxCell(PanColumnInfo info = null)
        {
            this.Style.BackColor = System.Drawing.Color.LightGray;
            this.Style.Padding = new Padding(4, 2, 4, 2);
            this.ToolTipText = Globals.Translator.Translate("Filter values");

            // ThreeState is needed so the cell can hold Indeterminate, which is the "no filter"
            // value that DefaultValue and SetBackColor compare against.
            this.ThreeState = true;
            this.Value = CheckState.Indeterminate;
            m_LastFilteredValue = CheckState.Indeterminate;

            var cbinfo = info as PanCheckBoxColumnInfo;
            if (cbinfo?.CustomImages == true)
            {
                TrueImage = cbinfo?.GenTrueImage?.Invoke();
                TrueImageHot = cbinfo?.GenTrueHotImage?.Invoke();
                TrueImageReadOnly = cbinfo?.GenTrueReadOnlyImage?.Invoke();

                FalseImage = cbinfo?.GenFalseImage?.Invoke();
                FalseImageHot = cbinfo?.GenFalseHotImage?.Invoke();
                FalseImageReadOnly = cbinfo?.GenFalseReadOnlyImage?.Invoke();

                IndeterminateImage = cbinfo?.GenIndeterminateImage?.Invoke();
                IndeterminateImageHot = cbinfo?.GenIndeterminateHotImage?.Invoke();
                IndeterminateImageReadOnly = cbinfo?.GenIndeterminateReadOnlyImage?.Invoke();
            }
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

        public void SetBackColor()
        {
            // The default is the boxed CheckState.Indeterminate, so a bool value never equals it.
            // For example, Value = false gives a white background, while Value =
            // CheckState.Indeterminate gives gray.
            if (this.DefaultValue.Equals(this.Value) || this.Value == null)
                Style.BackColor = System.Drawing.Color.LightGray;
            else Style.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Only bool and CheckState values reach the base cell. Any other value is ignored, but
        /// true is still returned and the back color is still recomputed from the unchanged value.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            bool ret = true;
            
            if (value is bool || value is CheckState)
                ret = base.SetValue(rowIndex, value);
            
            SetBackColor();

            return ret;
        }

        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);

            // EditedFormattedValue may arrive as a bool or as a CheckState. Checked and Unchecked
            // are stored as plain bools, while Indeterminate is kept as a CheckState so it still
            // matches DefaultValue.
            if (this.EditedFormattedValue is bool)
            {
                bool b = (bool)this.EditedFormattedValue;

                this.Value = b;
            }
            else if (((CheckState)this.EditedFormattedValue) == CheckState.Checked)
                this.Value = true;
            else if (((CheckState)this.EditedFormattedValue) == CheckState.Unchecked)
                this.Value = false;
            else if (((CheckState)this.EditedFormattedValue) == CheckState.Indeterminate)
                this.Value = CheckState.Indeterminate;
            
            // Filter is called with a null sender, which it never reads.
            Filter(null, e);
        }

        public void Filter(object sender, EventArgs args)
        {
            // The comparison uses == on object, so it is by reference. A null Value never triggers
            // filtering, and m_LastFilteredValue is updated only after the grid filter returns.
            if (Value != null && !(Value == m_LastFilteredValue))
            {
                DataGrid.Filter();
                m_LastFilteredValue = Value;
            }
        }
    }
}
