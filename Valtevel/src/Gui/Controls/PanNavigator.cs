/*
 * Pages through a private copy of a list of items, showing the active position as "index of total"
 * with first, previous, next and last buttons and an editable index box. Button clicks and typed
 * numbers set ActiveIndex. A real change raises ItemChanged and, only when a handler is attached,
 * calls Refresh, which rewrites the boxes and enables buttons from the current position.
 * EndlessMode lets previous and next wrap past either end.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public partial class PanNavigator : UserControl
    {
        public PanNavigator()
        {
            InitializeComponent();
        }

        IList _Items = new List<Object>();

        public IList Items
        {
            get
            {
                return _Items;
            }
            set
            {
                // Copies the elements into the existing list instead of keeping the passed
                // reference; null leaves it empty. A handler can get ItemChanged twice for one
                // assignment: once from ActiveIndex, once below.
                _Items.Clear();
                if(value != null) foreach(Object o in value) _Items.Add(o);
                ActiveIndex = _Items.Count==0 ? -1 : 0;
                if(ItemChanged != null) ItemChanged(this, new EventArgs());
                this.Refresh();
            }
        }

        int _ActiveIndex = -1;

        [Category("Navigation"), DefaultValue(-1)]
        public int ActiveIndex
        {
            get
            {
                return _ActiveIndex;
            }

            set
            {
                // The value is not range-checked here; Refresh and SelectedItem deal with an
                // out-of-range index.
                bool changed = _ActiveIndex!=value;
                _ActiveIndex = value;

                if (ItemChanged != null && changed)
                {
                    ItemChanged(this, new EventArgs());
                    Refresh();
                }
            }
        }

        [Category("Navigation"), DefaultValue(null)]
        public Object SelectedItem
        {
            get
            {
                return (_Items!=null && ActiveIndex>=0 && ActiveIndex<_Items.Count) ? _Items[ActiveIndex] : null;
            }

            set
            {
                // IndexOf finds the first equal element, so a duplicate item always selects its
                // first occurrence; a missing or null item gives -1.
                ActiveIndex = value!=null && _Items.Contains(value) ? _Items.IndexOf(value) : -1;
            }
        }
        
        public delegate void NavigationEventHandler(object o, EventArgs e);
        [Category("Navigation")]
        public event NavigationEventHandler ItemChanged;

        public override void Refresh()
        {
            base.Refresh();
            if (Items.Count == 0)
            {
                activeIndexTextBoxItem.Text = "";
                totalsTextBoxItem.Text = "";
            }
            else
            {
                // An index of -1 or out of range with items present resets to the first item. For
                // example, -1 with 3 items shows "1" of "3".
                if (SelectedItem == null) SelectedItem = Items[0];
                activeIndexTextBoxItem.Text = (ActiveIndex + 1).ToString();
                totalsTextBoxItem.Text = Items.Count.ToString();
            }

            firstButtonItem.Enabled = Items.Count > 0 && !IsFirst;
            prevButtonItem.Enabled = Items.Count > 0 && (!IsFirst || EndlessMode);
            // With EndlessMode on, next and last stay enabled on the last item.
            nextButtonItem.Enabled = Items.Count > 0 && (!IsLast || EndlessMode);
            lastButtonItem.Enabled = Items.Count > 0 && (!IsLast || EndlessMode);
            totalsTextBoxItem.Enabled = false;
            activeIndexTextBoxItem.Enabled = Items.Count > 0;
        }

        private void firstButtonItem_Click(object sender, EventArgs e)
        {
            ActiveIndex = 0;
        }

        private void prevButtonItem_Click(object sender, EventArgs e)
        {
            // Wraps from the first item to the last, e.g. from 0 to 2 with 3 items.
            if (!IsFirst) ActiveIndex--;
            else if (EndlessMode) ActiveIndex = Items.Count - 1;
        }

        private void nextButtonItem_Click(object sender, EventArgs e)
        {
            if (!IsLast) ActiveIndex++;
            else if (EndlessMode) ActiveIndex = 0;
        }

        private void lastButtonItem_Click(object sender, EventArgs e)
        {
            ActiveIndex = Items.Count - 1;
        }

        private void activeIndexTextBoxItem_TextChanged(object sender, EventArgs e)
        {
            // The box is 1-based: typing "3" selects index 2, and numbers outside 1..Count are
            // ignored.
            if(Tools.StringTools.IsInt(activeIndexTextBoxItem.Text))
            {
                int typedIndex = int.Parse(activeIndexTextBoxItem.Text);
                if (typedIndex >= 1 && typedIndex <= Items.Count)
                    ActiveIndex = typedIndex-1;
            }
        }

        //Options
        [Category("Navigation"), DefaultValue(true)]
        public bool EndlessMode { get; set; } = true;

        //Property Area
        public bool IsFirst { get { return ActiveIndex == 0; } }
        /// <summary>
        /// With no items and index -1, this is true, because Count - 1 is also -1.
        /// </summary>
        public bool IsLast { get { return ActiveIndex == Items.Count - 1; } }
    }
}
