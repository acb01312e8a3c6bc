/*
 * Shows a borderless popup picker at a screen point, with a search box on top and a scrollable,
 * owner-drawn list below. A static field keeps at most one popup open at a time. Typing in the box
 * filters and ranks the items and rebuilds the list area. Arrow keys, mouse hover and clicks move
 * the highlight, and the highlight is the selection. When the popup closes, the caller's callback
 * receives the highlighted item if one remains. A message filter added in the constructor and
 * removed on dispose closes the popup once another form becomes active.
 */
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms.Input
{
    public sealed class FastSelectForm : Form, IMessageFilter
    {
        #region Static
        /// <summary>
        /// Window class style flag OR'd into CreateParams so the popup window gets a drop shadow.
        /// </summary>
        const int CS_DROPSHADOW = 0x20000;
        /// <summary>
        /// The open popup, or null; Select does nothing while this is set, and FormClosed clears
        /// it.
        /// </summary>
        private static FastSelectForm FSF { get; set; }

        /// <summary>
        /// When a popup is already open the call is ignored and this onSelect is never called.
        /// Position defaults to the mouse cursor. Setting Items also sets the height. Writing
        /// activeValue to the box raises TextChanged with filtering enabled, so a non-empty value
        /// filters the list straight away.
        /// </summary>
        public static void Select(List<object> items, Action<object> onSelect, Point? pos = null, string activeValue = null)
        {
            if (FSF == null)
            {
                FastSelectForm fsForm = new FastSelectForm { Items = items, SelectedItem = null, OnSelect = onSelect };
                fsForm.Location = pos ?? Cursor.Position;
                fsForm.Width = 300;
                fsForm.FormClosed += Fsf_FormClosed;
                fsForm.TextBoxString = activeValue;
                fsForm.Show();
                FSF = fsForm;
            }
        }
        /// <summary>
        /// Closing runs OnClosed, so the callback still fires here if an item is highlighted.
        /// </summary>
        public static void CloseDropDown()
        {
            if (FSF != null)
            {
                FSF.Freeze = false;
                FSF.Close();
            }
        }
        /// <summary>
        /// Clearing the static field lets the next Select open a fresh popup.
        /// </summary>
        private static void Fsf_FormClosed(object sender, FormClosedEventArgs e)
        {
            FSF.FormClosed -= Fsf_FormClosed;
            FSF = null;
        }
        #endregion

        /// <summary>
        /// While true, PreFilterMessage no longer closes the popup when another form is active.
        /// </summary>
        public bool Freeze { get; set; }
        public DropDownArea Area { get; set; }
        public TextBox TextBox { get; set; }
        private Action<object> OnSelect { get; set; }
        /// <summary>
        /// No separate field: the selection is the list area's highlighted object. The setter
        /// raises _IgnoreChange so writing the box text does not re-filter the list.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return Area.Highlighted;
            }
            set
            {
                _IgnoreChange = true;
                Area.Highlighted = value;
                if (value != null)
                {
                    TextBoxString = string.IsNullOrEmpty(DisplayMember) ? value.ToString() : "";
                }
                else
                {
                    TextBoxString = "";
                }
                _IgnoreChange = false;
            }
        }

        private List<object> _Items { get; set; }
        /// <summary>
        /// The unfiltered source list: each filter pass starts from it, while Area.Items holds only
        /// the visible subset. Height is the list height capped at 400, plus 2 for the 1-pixel
        /// padding and 21 for the search strip. For example, 10 items at 15 px give 150 + 23 = 173.
        /// Filtering later does not resize the form.
        /// </summary>
        public List<object> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                Area.Items = value;
                Height = Math.Min(400, Area.Height) + 2 + 21;
            }
        }

        /// <summary>
        /// The setter leaves no selected text and puts the caret at the end, so further typing
        /// appends. Null counts as length 0.
        /// </summary>
        public string TextBoxString
        {
            get { return TextBox.Text; }
            set
            {
                TextBox.Text = value;
                TextBox.SelectionLength = 0;
                TextBox.SelectionStart = (value ?? "").Length;
            }
        }

        public string DisplayMember { get; set; }

        /// <summary>
        /// Always true, so the single-match autoselect in TextBox_TextChanged is always active.
        /// </summary>
        public bool AutoSelectItem => true;

        /// <summary>
        /// Set while the code itself writes the box text or the highlight, so TextBox_TextChanged
        /// skips filtering for those writes.
        /// </summary>
        private bool _IgnoreChange = false;

        /// <summary>
        /// Builds a 20-px top strip holding the search box and a fill panel with auto-scroll. The
        /// list area inside that panel is docked top, and its height comes from the item count, so
        /// the panel scrolls when the list is taller.
        /// </summary>
        public FastSelectForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Application.AddMessageFilter(this);
            Padding = new Padding(1);
            BackColor = Color.White;
            Panel tp = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = Color.Transparent }; tp.Click += Tp_Click;
            TextBox = new TextBox { Location = new Point(3, 3), BorderStyle = BorderStyle.None }; TextBox.TextChanged += TextBox_TextChanged; tp.Controls.Add(TextBox);
            // Leaving 25 px free at the right keeps the box clear of the drop-down glyph, which is
            // drawn at Width - 19.
            TextBox.Size = new Size(tp.Width - 25, 13);
            TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextBox.KeyDown += TextBox_KeyDown;
            TextBox.PreviewKeyDown += TextBox_PreviewKeyDown;

            Panel dp = new Panel { AutoScroll = true, Dock = DockStyle.Fill };
            Area = new DropDownArea(this) { Dock = DockStyle.Top };
            dp.Controls.Add(Area);
            Controls.Add(dp);
            Controls.Add(tp);
        }

        /// <summary>
        /// The callback runs before base closing. Escape clears the highlight first, so it closes
        /// without calling back.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (SelectedItem != null)
            {
                OnSelect(SelectedItem);
            }
            base.OnClosed(e);
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
            }
        }
        /// <summary>
        /// Marking Tab as an input key delivers it to KeyDown instead of moving focus, so Tab
        /// confirms just like Enter.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _IgnoreChange = true;
                SelectedItem = null;
                _IgnoreChange = false;
                e.Handled = true;
                Close();
            }
            else if (e.KeyCode == Keys.Up)
            {
                _IgnoreChange = true;
                // With nothing selected, Count - 1 lands on the last item; for example, 3 items
                // give index 2. On the first item the index becomes -1 and the highlight stays.
                int index = (SelectedItem != null ? Area.Items.IndexOf(SelectedItem) : Area.Items.Count) - 1;
                if (index >= 0)
                {
                    SelectedItem = Area.Items[index];
                }
                _IgnoreChange = false;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                _IgnoreChange = true;
                // With nothing selected, Down picks index 0; past the last item the highlight
                // stays.
                int index = (SelectedItem != null ? Area.Items.IndexOf(SelectedItem) + 1 : 0);
                if (index < Area.Items.Count)
                {
                    SelectedItem = Area.Items[index];
                }
                _IgnoreChange = false;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // Enter or Tab closes only when something is highlighted or exactly one item is
                // visible, in which case that item is picked. Otherwise the key does nothing.
                if (SelectedItem != null)
                {
                    Close();
                }
                else if (Area.Items.Count == 1)
                {
                    SelectedItem = Area.Items[0];
                    Close();
                }
            }
        }
        /// <summary>
        /// Text that was typed when a single match got autoselected; while it is non-empty, the
        /// next qualifying edit reverts the autoselect.
        /// </summary>
        private string PreAutoSelectText { get; set; }
        /// <summary>
        /// The box text after the previous change, used to tell typing forward apart from other
        /// edits.
        /// </summary>
        private string LastTest { get; set; }

        /// <summary>
        /// Rebuilds the visible list from Items on every user edit of the box. An empty box shows
        /// all items and clears the selection.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!_IgnoreChange)
            {
                List<object> filteredItems = new List<object>();
                string orig = TextBox.Text;
                string lower = orig.ToLower();
                if (string.IsNullOrEmpty(orig))
                {
                    filteredItems.AddRange(Items);
                }
                else
                {
                    List<Tuple<int, object>> tempItems = new List<Tuple<int, object>>();
                    foreach (var item in Items)
                    {
                        // The match text is resolved via ClassTools.Resolve when DisplayMember is
                        // set, and comes from ToString otherwise. It is lowercased, and null items
                        // become the empty string.
                        string text = !string.IsNullOrEmpty(DisplayMember) ? (item == null ? "" : ClassTools.Resolve(item, DisplayMember)).ToString().ToLower() : (item != null && item.ToString() != null ? item.ToString().ToLower() : "");
                        // Ranks matches: 0 when the whole text starts with the query, 1 when a
                        // space-separated word does, and 2 when the query only appears inside. For
                        // "ap", "apple" ranks 0, "big apple" ranks 1 and "grape" ranks 2. OrderBy
                        // is stable, so ties keep source order.
                        if (text.Contains(lower))
                        {
                            if (text.StartsWith(lower))
                            {
                                tempItems.Add(new Tuple<int, object>(0, item));
                            }
                            else if (text.Split(' ').Any(m => m.StartsWith(lower)))
                            {
                                tempItems.Add(new Tuple<int, object>(1, item));
                            }
                            else
                            {
                                tempItems.Add(new Tuple<int, object>(2, item));
                            }
                        }
                    }
                    filteredItems.AddRange(tempItems.OrderBy(m => m.Item1).Select(m => m.Item2));
                }

                Area.Items = filteredItems;
                if (string.IsNullOrEmpty(orig))
                {
                    SelectedItem = null;
                }
                else
                {
                    ///Check if value should be autoselected, and delete working element
                    if (AutoSelectItem && filteredItems.Count == 1 && lower.StartsWith(LastTest?.ToLower() ?? ""))
                    {
                        // This branch runs only when one item remains and the new text extends the
                        // previous text. On the first such match, the typed text is saved and the
                        // item selected. Take items "apple" and "grape": "ap" matches both, "app"
                        // only apple, so "app" is saved and apple highlighted. If a later forward
                        // edit again leaves one match while text is saved, the saved text minus
                        // its last character goes back into the box, the highlight is dropped and
                        // the saved text is cleared.
                        if (string.IsNullOrEmpty(PreAutoSelectText))
                        {
                            PreAutoSelectText = orig;
                            SelectedItem = filteredItems[0];
                        }
                        else
                        {
                            _IgnoreChange = true;
                            Area.Highlighted = null;
                            // Drops the saved text's last character, so "app" becomes "ap".
                            TextBoxString = PreAutoSelectText.Substring(0, Math.Max(0, PreAutoSelectText.Length - 1));
                            PreAutoSelectText = null;
                            _IgnoreChange = false;
                        }
                    }
                }
            }
            // Runs even for the code's own writes, so LastTest always mirrors the current box
            // text.
            LastTest = TextBox.Text;
            // Repaints so the match highlighting in the rows follows the new text.
            Area?.Invalidate();
        }

        private void Tp_Click(object sender, EventArgs e)
        {
            // This is the same 17-px square where OnPaint draws the glyph. Clicking it closes the
            // popup and keeps the highlight, so the callback fires.
            if (new Rectangle(Width - 19, 2, 17, 17).Contains(PointToClient(Cursor.Position))) { Close(); }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            BringToFront();
            TopMost = true;
            TextBox.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(0, 120, 215)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                // Separator at y = 20, the height of the search strip.
                e.Graphics.DrawLine(pen, 0, 20, Width, 20);
            }
            ComboBoxRenderer.DrawDropDownButton(e.Graphics, new Rectangle(Width - 19, 2, 17, 17), System.Windows.Forms.VisualStyles.ComboBoxState.Pressed);
        }

        /// <summary>
        /// Sees each message passing through the application's message loop. Unless frozen, the
        /// popup closes as soon as it is visible but not the active form. Returning false never
        /// consumes a message.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (!Freeze && Visible)
            {
                if (!(Form.ActiveForm?.Equals(this) ?? false))
                {
                    Close();
                }
            }
            return false;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }




        /// <summary>
        /// Draws items as fixed-height rows stacked by their Top offsets and tracks one highlighted
        /// row.
        /// </summary>
        public class DropDownArea : Control
        {
            private FastSelectForm FastSelectForm;
            public string DisplayMember => FastSelectForm.DisplayMember; 
            public class DropDownAreaItem
            {
                public DropDownArea Area { get; set; }
                public string DisplayMember => Area.DisplayMember;
                public object Item { get; set; }
                public int Top { get; set; }
                /// <summary>
                /// With DisplayMember set, Text is empty, so those rows draw no text and get no
                /// match marks.
                /// </summary>
                public string Text => string.IsNullOrEmpty(DisplayMember) ? (Item?.ToString() ?? "") : "";
            }


            private List<DropDownAreaItem> _Items { get; set; } = new List<DropDownAreaItem>();
            /// <summary>
            /// When false, changing the highlight does not scroll; mouse tracking turns it off so
            /// hovering does not move the view.
            /// </summary>
            public bool Scroll { get; set; } = true;
            /// <summary>
            /// Static, so every area shares one row height.
            /// </summary>
            public static int ItemHeight = 15;

            public DropDownArea(FastSelectForm fastSelectForm)
            {
                FastSelectForm = fastSelectForm;
                BackColor = Color.White;
                DoubleBuffered = true;
                ResizeRedraw = true;
            }

            /// <summary>
            /// The setter wraps each object in a row with Top = index × 15 and sets Height = count
            /// × 15. Null gives no rows and one row of height. The getter builds a new list on each
            /// read.
            /// </summary>
            public List<object> Items
            {
                get { return _Items.Select(i => i.Item).ToList(); }
                set
                {
                    if (value != null)
                    {
                        int top = 0;
                        List<DropDownAreaItem> dditems = new List<DropDownAreaItem>();
                        foreach (var item in value)
                        {
                            DropDownAreaItem dai = new DropDownAreaItem { Area = this, Item = item, Top = top };
                            dditems.Add(dai);
                            top += ItemHeight;
                        }
                        _Items = dditems;
                        Height = top;
                    }
                    else
                    {
                        _Items = new List<DropDownAreaItem>();
                        Height = ItemHeight;
                    }
                    if (Highlighted != null)
                    {
                        // Re-assigning maps the old highlighted object to its new row wrapper, or
                        // to null if it was filtered out.
                        Highlighted = Highlighted;
                    }
                }
            }

            private DropDownAreaItem _HighlightedItem { get; set; }
            /// <summary>
            /// The setter scrolls the parent panel so the row's top is shown, and this expects a
            /// Panel parent. It raises HighlightedChanged and repaints even when the value is
            /// unchanged.
            /// </summary>
            public DropDownAreaItem HighlightedItem
            {
                get { return _HighlightedItem; }
                set
                {
                    _HighlightedItem = value;
                    if (value != null && Scroll)
                    {
                        (Parent as Panel).AutoScrollPosition = new Point(0, value.Top);
                    }
                    _HighlightedChanged?.Invoke(this, EventArgs.Empty);
                    Invalidate();
                }
            }
            public object Highlighted
            {
                get { return HighlightedItem?.Item; }
                // Uses reference comparison, so an equal but distinct object finds no row.
                set { HighlightedItem = _Items.FirstOrDefault(i => i.Item == value); }
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                SetItemByMouse();
            }
            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                SetItemByMouse();
            }
            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                SetItemByMouse();
            }

            /// <summary>
            /// Picks the row where Top &lt;= y &lt; Top + 15; for y = 32 that is the row at Top 30,
            /// the third. Outside every row the highlight is left as it was.
            /// </summary>
            public void SetItemByMouse()
            {
                Scroll = false;
                Point point = PointToClient(Cursor.Position);
                foreach (var item in _Items)
                {
                    if (item.Top <= point.Y && item.Top + ItemHeight > point.Y)
                    {
                        HighlightedItem = item;
                    }
                }
                Scroll = true;
            }

            /// <summary>
            /// Fills the highlighted row first. Then it shades each case-insensitive occurrence of
            /// the box text. The shade starts at the measured width of the text before the match
            /// and is as wide as the match's measured width.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                string selected = FastSelectForm.TextBox.Text;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(207, 216, 220)))
                using (SolidBrush brush2 = new SolidBrush(Color.FromArgb(178, 223, 219)))
                using (SolidBrush brush3 = new SolidBrush(Color.Black))
                using (Font font = new Font("Microsoft Sans Serif", 8.25f))
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    foreach (var item in _Items)
                    {
                        if (item == HighlightedItem)
                        {
                            e.Graphics.FillRectangle(brush, 0, item.Top, Width, ItemHeight);
                        }
                        if (!string.IsNullOrWhiteSpace(selected))
                        {
                            int index = -1;
                            do
                            {
                                // Searching again from index + 1 marks overlapping occurrences
                                // too; the loop ends at -1.
                                index = item.Text?.IndexOf(selected, index + 1, StringComparison.OrdinalIgnoreCase) ?? -1;
                                if (index != -1)
                                {
                                    SizeF s1 = e.Graphics.MeasureString(item.Text.Substring(0, index), font);
                                    SizeF s2 = e.Graphics.MeasureString(item.Text.Substring(0, index + selected.Length), font);
                                    e.Graphics.FillRectangle(brush2, s1.Width, item.Top, s2.Width - s1.Width, ItemHeight);
                                }
                            } while (index != -1);
                        }
                        e.Graphics.DrawString(item.Text, font, brush3, 1, item.Top + 1);
                    }
                }
            }

            /// <summary>
            /// Highlights the row under the cursor, then closes the popup; OnClosed passes that row
            /// to the callback.
            /// </summary>
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                SetItemByMouse();
                CloseHandler();
            }

            /// <summary>
            /// Re-asserts the current highlight before closing, so OnClosed delivers it.
            /// </summary>
            public void CloseHandler()
            {
                Highlighted = HighlightedItem?.Item;
                FastSelectForm.Close();
            }

            /// <summary>
            /// Backing delegate for the event below; the accessors combine into it and remove from
            /// it directly.
            /// </summary>
            public EventHandler _HighlightedChanged { get; set; }
            public event EventHandler HighlightedChanged
            {
                add
                {
                    _HighlightedChanged = (EventHandler)Delegate.Combine(_HighlightedChanged, value);
                }
                remove
                {
                    _HighlightedChanged = (EventHandler)Delegate.Remove(_HighlightedChanged, value);
                }
            }
        }
    }
}
