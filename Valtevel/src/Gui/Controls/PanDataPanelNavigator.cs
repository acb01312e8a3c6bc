using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Properties;
using Valtevel.Tools;
using DevComponents.DotNetBar;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Diese Klasse ist ein Panel zur Steuerung des ActiveObjects in einem PanDataPanel.
    /// </summary>
    public partial class PanDataPanelNavigator : UserControl
    {
        /// <summary>
        /// Der Konstruktor erzeugt eine neue Instanz der Klasse PanDataPanelNavigator.
        /// </summary>
        public PanDataPanelNavigator()
        {
            this.InitializeComponent();

            this.actTextBoxItem.TextBox.TextAlign = HorizontalAlignment.Right;
            this.totalTextBoxItem.TextBox.TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Ruft das PanDataPanel ab, auf das sich dieses Steuerelement bezieht, oder legt dieses fest.
        /// </summary>
        [Category("Persistence")]
        public PanDataPanel PanDataPanel { get; set; }

        /// <summary>
        /// Tritt auf, wenn der Index der PanDataPanelNavigator geändert wurde,
        /// d.h. es wird ein anderes Objekt angezeigt.
        /// </summary>
        [Category("Persistence")]
        public event IndexChangedEvent IndexChanged;
        /// <summary>
        /// Delegaten für das Ereignis IndexChanged.
        /// </summary>
        public delegate void IndexChangedEvent(object o, EventArgs e);

        /// <summary>
        /// Ruft das aktuell angezeigte Objekt ab oder legt dieses fest.
        /// </summary>
        [Browsable(false)]
        public IPersistent ActiveObject
        {
            get { return this.PanDataPanel == null ? null : this.PanDataPanel.PersistentObject; }
            set
            {
                // IndexChanged is raised before the panel receives the new object, so handlers
                // still see the previous ActiveObject. It is only raised when a handler is
                // attached and the object actually differs.
                if (value != this.ActiveObject && this.IndexChanged != null)
                    this.IndexChanged(this, new EventArgs());

                if (this.PanDataPanel != null)
                    this.PanDataPanel.PersistentObject = value;
                // With a null object the buttons and position text keep their state; the Data
                // setter has already disabled them for an empty list.
                if (value != null)
                {
                    this.prevButtonItem.Enabled = this.ActiveIndex > 0;
                    this.nextButtonItem.Enabled = this.ActiveIndex < this.Data.Count - 1;

                    // The position is shown 1-based, so index 0 displays "1".
                    this.actTextBoxItem.TextBox.Text = (this.ActiveIndex + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Ruft den Index des aktuell angezeigten Objekts ab oder legt diesen fest.
        /// </summary>
        [Browsable(false)]
        public int ActiveIndex
        {
            get
            {
                return this.Data.IndexOf(this.ActiveObject);
            }
            private set
            {
                if (this.Data != null)
                {
                    if (value >= 0 && value < this.Data.Count)
                        this.ActiveObject = (IPersistent)this.Data[value];
                    else
                    {
                        // Out-of-range values clamp rather than fail. Negative values go to the
                        // first record, values past the end go to the last, and an empty list
                        // clears the selection.
                        if (value <= 0)
                            this.ActiveObject = this.Data.Count > 0 ? (IPersistent)this.Data[0] : null;
                        else
                            this.ActiveObject = (IPersistent)this.Data[this.Data.Count - 1];
                    }
                }
            }
        }

        private IList _data = null;

        /// <summary>
        /// Ruft die Liste der zu steuernden Objekte ab oder legt diese fest.
        /// </summary>
        [Browsable(false)]
        public IList Data
        {
            get { return this._data; }
            set
            {
                this._data = value;

                // Navigation starts disabled; the ActiveObject assignment below re-enables it for
                // a non-empty list.
                this.prevButtonItem.Enabled = false;
                this.nextButtonItem.Enabled = false;
                this.totalTextBoxItem.Enabled = false;

                if (value == null || value.Count == 0)
                {
                    this.actTextBoxItem.Enabled = false;
                    this.actTextBoxItem.TextBox.Text = "";
                    this.totalTextBoxItem.TextBox.Text = "0";

                    this.ActiveObject = null;
                }
                else
                {
                    this.actTextBoxItem.Enabled = true;
                    this.actTextBoxItem.TextBox.Text = "";
                    this.totalTextBoxItem.TextBox.Text = value.Count.ToString();

                    this.ActiveObject = (IPersistent)value[0];
                }
            }
        }

        /// <summary>
        /// Fügt ein Objekt am Ende der der Liste hinzu.
        /// </summary>
        /// <param name="obj">Das neue Objekt.</param>
        public void Add(IPersistent obj)
        {
            this._data.Add(obj);
            // Reassigning Data refreshes the total and buttons but also resets the selection to
            // the first record.
            this.Data = this._data;
        }

        /// <summary>
        /// Entfernt ein Objekt aus der Liste.
        /// </summary>
        /// <param name="obj">Das Objekt zum entfernen.</param>
        public void Remove(IPersistent obj)
        {
            // The position is captured before the Data reassignment below jumps to the first
            // record. Restoring it selects whatever now sits in that slot, clamped to the last
            // record. Example: with 5 records and index 4 active, removing one gives Count 4, and
            // index 4 clamps to 3.
            int activeIndex = this.ActiveIndex;

            this._data.Remove(obj);
            this.Data = this._data;

            this.ActiveIndex = activeIndex;
        }

        private void prevButtonItem_Click(object sender, EventArgs e)
        {
            if (this.ActiveIndex > 0)
                this.ActiveObject = (IPersistent)this.Data[this.ActiveIndex - 1];
        }

        private void nextButtonItem_Click(object sender, EventArgs e)
        {
            if (this.ActiveIndex < this.Data.Count - 1)
                this.ActiveObject = (IPersistent)this.Data[this.ActiveIndex + 1];
        }

        private void actTextBoxItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The typed number is 1-based. Non-numeric input or a number outside 1..Count
                    // throws, and the error is shown instead of moving.
                    int index = int.Parse(this.actTextBoxItem.TextBox.Text) - 1;
                    this.ActiveObject = (IPersistent)this.Data[index];
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError(ex);
                }
            }
        }
    }
}
