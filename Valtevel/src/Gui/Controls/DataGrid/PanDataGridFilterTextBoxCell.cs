/*
 * A text filter cell that waits for typing to pause before filtering. Each text change in the
 * grid's editing control restarts a timer, and its tick calls Filter. Filter runs the grid filter
 * when the edited text is non-null and differs from the last filtered text, then stops the timer.
 * InitializeEditingControl moves the TextChanged hook onto whichever editing control the grid
 * currently uses, and Dispose unhooks the timer and releases it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridFilterTextBoxCell : DataGridViewTextBoxCell, IPanDataGridViewCell
    {
        /// <summary>
        /// This shared delay is in milliseconds. It is copied into each cell when the cell is
        /// constructed, so changing it later affects only cells created afterwards.
        /// </summary>
        public static int TimerInterval = 300;
        
        protected PanDataGridView m_DataGrid;
        protected object m_Value;
        protected object m_LastFilteredValue;
        /// <summary>
        /// This keeps the normal delay so it can be restored after the catch in Filter has raised
        /// the interval to 60000.
        /// </summary>
        private readonly int m_FilterInterval;

        // Allows fast comparison with default values
        public object DefaultValue { get { return null; } }

        public PanDataGridFilterTextBoxCell()
        {
            this.Style.BackColor = System.Drawing.Color.LightBlue;
            this.Style.Padding = new Padding(4, 2, 4, 2);
            this.ToolTipText = Globals.Translator.Translate("Filter values");
            
            m_Value = EditedFormattedValue;
            m_LastFilteredValue = "";

            ValueType = typeof(string);

            m_FilterInterval = TimerInterval;
            Timer.Interval = m_FilterInterval;
            // The timer is a System.Windows.Forms.Timer, so Tick and Filter run on the UI thread.
            Timer.Tick += new EventHandler(Filter);
        }

        public void SetBackColor()
        {
            if (Value?.Equals(DefaultValue) == true || this.Value == null)
                Style.BackColor = System.Drawing.Color.LightGray;
            else Style.BackColor = System.Drawing.Color.White;
        }

        // Updates the back color whenever the value is set
        protected override bool SetValue(int rowIndex, object value)
        {
            bool b = base.SetValue(rowIndex, value);
            SetBackColor();
            return b;
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method. Unhooking before disposal stops a pending tick from reaching a disposed cell.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Timer.Tick -= new EventHandler(Filter);

            base.Dispose(disposing);

            Timer.Dispose();
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // The grid reuses one editing control across cells. The handler is moved only when the
            // control differs from the one already hooked, so TextChanged is never subscribed
            // twice on the same control.
            if (EditingControl != this.DataGridView.EditingControl)
            {
                if (EditingControl != null)
                    EditingControl.TextChanged -= new EventHandler(OnTextChanged);

                EditingControl = this.DataGridView.EditingControl;

                if (EditingControl != null)
                    EditingControl.TextChanged += new EventHandler(OnTextChanged);
            }
        }

        public Control EditingControl { get; set; }

        /// <summary>
        /// The cast requires the owning row to be a PanDataGridFilterRow. OnTextChanged reads
        /// IsFiltering through it, so any other row type throws there.
        /// </summary>
        public PanDataGridFilterRow FilterRow { get { return (PanDataGridFilterRow)this.OwningRow; } }

        public Timer Timer { get; set; } = new Timer();

        public void OnTextChanged(object sender, EventArgs e)
        {
            // Text changes count only while this cell is being edited and its row is not
            // filtering.
            if (this.IsInEditMode && !FilterRow.IsFiltering)
            {
                // Stop followed by Start restarts the delay on every keystroke. For example,
                // typing "abc" with 100 ms between keys and a 300 ms interval gives a single tick,
                // 300 ms after the "c".
                Timer.Stop();
                Timer.Interval = m_FilterInterval;
                Timer.Start();

                // PanDataGrid routine fix m_LastFilterValue.
                m_LastFilteredValue = null;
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

        public void Filter(object sender, EventArgs args)
        {
            try
            {
                // If the edited value is null or equals the last filtered value, the timer is not
                // stopped here and keeps ticking at its current interval.
                m_Value = this.EditedFormattedValue;

                if (m_Value != null && !(m_Value.Equals(m_LastFilteredValue)))
                {
                    m_LastFilteredValue = m_Value;

                    DataGrid.Filter();

                    Timer.Stop();
                    // This restores the normal delay after an earlier failure had stretched it to
                    // one minute.
                    Timer.Interval = m_FilterInterval;
                }
            }
            catch
            {
                // After an error the timer keeps running but slows to one tick per minute until a
                // filter run succeeds or the text changes.
                m_LastFilteredValue = null;
                Timer.Interval = 60000;
            }
        }
    }
}
