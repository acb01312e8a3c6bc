/*
 * Shows a scrollable grid of PickItem tiles that the user can select, filter by typed text and
 * double-click. SetData turns arbitrary objects into tiles and puts them in the inner panel. The
 * panel's add and remove events keep _Children in step with the tiles shown, and hook or unhook
 * each tile's events. BeginUpdate and EndUpdate must be called in pairs, so a batch of added tiles
 * is laid out by one Rearrange call. SearchItems keeps the full tile set in _Controls and shows
 * only the matching tiles, while tile selection events maintain _SelectedItems and raise
 * SelectionChanged.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Galvimex.Core.Controls;
using Valtevel;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;
using Valtevel.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Galvimex.Core.Controls
{
    public class PickControl : UserControl
    {
        private PanelEx panelEx1;
        private TextBoxX searchTextBox;
        private PanButton panButton1;
        private PanPanel pickControlPanPanel;
        private PanButton resetButton;

        /// <summary>
        /// Non-null only between BeginUpdate and EndUpdate; while it is set, tiles added to the
        /// panel are collected here instead of being laid out one at a time.
        /// </summary>
        private List<PickItem> _ItemsToAdd { get; set; }

        [Browsable(false)]
        public Panel PickControlPanel { get { return pickControlPanPanel; } }
        /// <summary>
        /// Shows or hides the search bar, which starts hidden and is toggled with Ctrl+F.
        /// </summary>
        public bool IsSearchVisible
        {
            get
            {
                return panelEx1.Visible;
            }
            set
            {
                panelEx1.Visible = value;
            }
        }
        [Browsable(false)]
        public List<PickItem> SelectedItems
        {
            // Returns a copy, so callers and the single-select loop can change selections while
            // enumerating it.
            get
            {
                return _SelectedItems.ToList();
            }
        }
        [Browsable(false)]
        public List<PickItem> Items
        {
            // Returns the live list, not a copy; it holds only the tiles currently in the panel,
            // so during a search it holds just the matches.
            get
            {
                return _Children;
            }
        }
        /// <summary>
        /// Tiles currently in the panel in layout order, kept up to date by PickItemAdded and
        /// PickItemRemoved.
        /// </summary>
        [Browsable(false)]
        private List<PickItem> _Children = new List<PickItem>();
        [Browsable(false)]
        private List<PickItem> _SelectedItems = new List<PickItem>();
        /// <summary>
        /// Full tile set captured on the first search, so later searches filter all tiles and not
        /// only the previous matches; SetData empties it.
        /// </summary>
        [Browsable(false)]
        private List<Control> _Controls = new List<Control>();
        /// <summary>
        /// Custom match predicate taking a tile and the search text; null selects the built-in word
        /// match.
        /// </summary>
        private Func<PickItem, string, bool> SearchKeys { get; set; } = null;
        [Browsable(false)]
        public bool IsSearching { get; private set; } = false;
        /// <summary>
        /// Tile size bounds used by Rearrange; with FixedItemSize they are recomputed from the tile
        /// texts on each layout outside a search.
        /// </summary>
        public Size DefaultMinSize { get; set; } = new Size(161, 100);
        public Size DefaultMaxSize { get; set; } = new Size(322, 200);
        public bool AllowMutliSelect { get; set; } = true;
        public bool FixedItemSize { get; set; } = true;
        /// <summary>
        /// Row length, used only when AutoSizeControls is true.
        /// </summary>
        public int ControlsPerRow { get; set; } = 8;
        public bool AutoSizeControls { get; set; } = false;
        public bool ImageAutoSize { get; set; } = true;
        public PickControl()
        {
            InitializeComponent();
            this.BackColor = Color.White;
            searchTextBox.KeyDown += SearchTextBox_KeyDown;
            pickControlPanPanel.ControlAdded += PickControlPanPanel_ControlAdded;
            pickControlPanPanel.ControlRemoved += PickControlPanPanel_ControlRemoved;
            pickControlPanPanel.MouseHover += PickControlPanPanel_MouseHover;
            // The inner panel does the scrolling, and Rearrange keeps the outer control's own
            // scrolling set to the opposite of it.
            pickControlPanPanel.AutoScroll = true;
            AutoScroll = false;
        }

        public object SelectedObject
        {
            get
            {
                // Yields an object only when exactly one tile is selected; none or several give
                // null.
                return _SelectedItems.Count == 1
                    ? _SelectedItems.First().Object
                    : null;
            }
            set
            {
                // Deselects every tile, then selects the last tile whose Object equals value under
                // ==; null deselects all unless some tile holds a null Object.
                PickItem item = null;
                foreach (var child in _Children.OfType<PickItem>())
                {
                    child.Selected = false;
                    if (child.Object == value)
                    {
                        item = child;
                    }
                }
                if (item != null)
                    item.Selected = true;
            }
        }

        private EventHandler<EventArgs> _SelectionChanged { get; set; }
        public event EventHandler<EventArgs> SelectionChanged
        {
            add { _SelectionChanged += value; }
            remove { _SelectionChanged -= value; }
        }

        private EventHandler<EventArgs> _OnItemDoubleClick { get; set; }
        public event EventHandler<EventArgs> OnItemDoubleClick
        {
            add { _OnItemDoubleClick += value; }
            remove { _OnItemDoubleClick -= value; }
        }

        /// <summary>
        /// Clearing the panel removes every tile from _Children through PickItemRemoved. Re-adding
        /// the matches inside BeginUpdate/EndUpdate then rebuilds _Children from them with a single
        /// layout.
        /// </summary>
        public List<Control> SearchItems(string name, Func<PickItem, string, bool> isItemVisible = null)
        {
            Globals.Loading = true;
            SelectedObject = null;
            // IsSearching stays true through EndUpdate, so Rearrange keeps the current tile size
            // instead of recomputing it from the matches.
            IsSearching = true;
            SearchKeys = isItemVisible;
            if (!_Controls.Any())
            {
                _Controls = pickControlPanPanel.Controls.Cast<Control>().ToList();
            }
            var find = new List<Control>();
            foreach (PickItem item in _Controls.Where(control => control is PickItem))
            {
                // SearchKeys was just set from isItemVisible, so the built-in match runs exactly
                // when no predicate is passed.
                if (isItemVisible == null && SearchKeys == null)
                {
                    bool isMatch = true, tagsMatch = false;
                    // Each space-separated word must appear, case-insensitively, in the tile text
                    // or in any tag. For example, "red car" matches a tile titled "Red sports car"
                    // and also a tile titled "Blue car" tagged "reddish", but not "Red bike".
                    // Asterisks become percent signs and apostrophes are doubled first, and
                    // Contains then compares those characters literally. An empty or all-space
                    // name gives no words, so every tile matches.
                    foreach (var name1 in name.Replace('*', '%')
                        .Replace("'", "''").Split(new char[] { ' ' },
                        StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Reset for each word, so a tag hit counts only for the word that found
                        // it.
                        tagsMatch = false;
                        if (item.Tags != null)
                        foreach (var tag in item.Tags)
                        {
                            if (tag.ToLower().Contains(name1.ToLower()))
                            {
                                tagsMatch = true;
                            }
                        }
                        isMatch = isMatch && (item.Text.ToLower().Contains(name1.ToLower())
                            || tagsMatch);
                    }
                    if (isMatch)
                    {
                        find.Add(item);
                    }
                }
                else if (isItemVisible(item, name))
                {
                    find.Add(item);
                }
            }
            BeginUpdate();
            pickControlPanPanel.Controls.Clear();
            pickControlPanPanel.Controls.AddRange(find.ToArray());
            EndUpdate();
            Globals.Loading = false;
            IsSearching = false;
            return find;
        }

        public virtual void OnSelectionChanged()
        {
            if (_SelectionChanged != null)
                _SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts a batch; calling it again before EndUpdate throws instead of nesting.
        /// </summary>
        public void BeginUpdate()
        {
            if (_ItemsToAdd != null) throw new Exception("BeginUpdate already called");
            _ItemsToAdd = new List<PickItem>();
        }

        /// <summary>
        /// Appends the collected tiles to _Children, lays them out once and ends the batch; without
        /// a prior BeginUpdate, _ItemsToAdd is null and this throws.
        /// </summary>
        public void EndUpdate()
        {
            _Children.AddRange(_ItemsToAdd.ToList());
            Rearrange();
            _ItemsToAdd = null;
        }

        /// <summary>
        /// Removing the tiles fires the panel's removal event for each one, which drops it from
        /// _Children and lays out again.
        /// </summary>
        public void Clear() => pickControlPanPanel.Controls.Clear();

        /// <summary>
        /// Builds one tile per element from getTitle, getImage and the optional getTags, optionally
        /// reorders them with sortRules, and replaces the panel's contents with them. searchKeys
        /// becomes the predicate for later typed searches.
        /// </summary>
        public List<PickItem> SetData<T>(IEnumerable<T> elements
            , Func<T, string> getTitle
            , Func<T, System.Drawing.Image> getImage
            , Func<List<PickItem>, List<PickItem>> sortRules = null
            , Func<PickItem, string, bool> searchKeys = null
            , Func<T, List<string>> getTags = null)
        {
            SearchKeys = searchKeys;
            var PickItems = new List<PickItem>();

            foreach (T element in elements)
            {
                PickItem item;
                if (getTags != null)
                {
                    item = new PickItem()
                    {
                        Image = getImage(element),
                        Object = element,
                        Text = getTitle(element),
                        Tags = getTags(element)
                    };
                }
                else
                {
                    item = new PickItem()
                    {
                        Image = getImage(element),
                        Object = element,
                        Text = getTitle(element)
                    };
                }
                item.ShowBorderOnSelection = true;
                item.ImageUpScale = ImageAutoSize;
                PickItems.Add(item);
            }

            PickItems = sortRules != null ? sortRules(PickItems) : PickItems;
            // The old tiles are captured before clearing and are disposed only after they have
            // left the panel and _Children.
            var Controls = pickControlPanPanel.Controls.Cast<Control>().ToList();
            // Emptying the search cache makes the next search capture the new tiles.
            _Controls = new List<Control>();
            BeginUpdate();
            pickControlPanPanel.Controls.Clear();
            pickControlPanPanel.Controls.AddRange(PickItems.ToArray());
            EndUpdate();
            foreach (Control control in Controls)
                control.Dispose();
            return PickItems;
        }

        /// <summary>
        /// Sizes every tile and places the tiles in rows, left to right; nothing happens when there
        /// are no tiles.
        /// </summary>
        public void Rearrange()
        {
            if (_Children.Count > 0)
            {
                AutoScroll = !PickControlPanel.AutoScroll;
                pickControlPanPanel.VerticalScroll.Value = 0;
                pickControlPanPanel.Invalidate();

                int maxWidthChars;
                // Outside a search with FixedItemSize, the size comes from the longest text at 5
                // per character, with at least 15. For example, a longest title of 10 characters
                // gives 50 and a height of 33, so the minimum size is 60 by 39. The maximum is the
                // same unless AutoSizeControls doubles it to 100 by 66.
                if (!IsSearching && FixedItemSize)
                {
                    maxWidthChars = 15;
                    foreach (var item in _Children)
                    {
                        maxWidthChars = Math.Max(item.Text.Length * 5, maxWidthChars);
                    }
                    int maxHeightChars = (int)(maxWidthChars * 0.6666666666666666);;
                    DefaultMinSize = new Size((int)(maxWidthChars * 1.2), (int)(maxHeightChars * 1.2));
                    DefaultMaxSize = AutoSizeControls
                        ? new Size(maxWidthChars * 2, maxHeightChars * 2)
                        : DefaultMinSize;
                }

                // Width left beside a vertical scroll bar.
                int width = Width - (SystemInformation.VerticalScrollBarWidth + 1);
                // First tries all tiles in one row. With AutoSizeControls it tries the smaller of
                // ControlsPerRow and the tile count instead, raised to at least 3.
                int itemsPerRow = !AutoSizeControls
                        ? _Children.Count
                        : Math.Max(3, Math.Min(ControlsPerRow, _Children.Count));

                // If tiles would be narrower than the minimum, falls back to ControlsPerRow with
                // AutoSizeControls, or else to as many minimum-width tiles as fit, at least one.
                // For example, a width of 200 with 10 tiles and a 60 by 39 minimum gives 20, which
                // is too narrow. That yields 3 per row at 66, capped to 60.
                int controlWidth = width / itemsPerRow;
                if (controlWidth < DefaultMinSize.Width)
                {
                    itemsPerRow = AutoSizeControls
                        ? ControlsPerRow
                        : Math.Max(width / Math.Max(DefaultMinSize.Width, 1), 1);
                    controlWidth = width / itemsPerRow;
                }
                controlWidth = AutoSizeControls
                    ? controlWidth : Math.Min(controlWidth, DefaultMaxSize.Width);
                // Height keeps the minimum size's aspect ratio and is then capped unless
                // AutoSizeControls is set; in the example, 60 * 39 / 60 = 39.
                int controlHeight = controlWidth
                    * DefaultMinSize.Height / DefaultMinSize.Width;
                controlHeight = AutoSizeControls
                    ? controlHeight : Math.Min(controlHeight, DefaultMaxSize.Height);

                int columnCounter = 0 - pickControlPanPanel.HorizontalScroll.Value;
                int rowCounter = 0;
                // Places each tile at its column and row, wrapping to a new row after itemsPerRow
                // tiles.
                foreach (var item in _Children)
                {
                    item.Size = new Size(controlWidth, controlHeight);
                    item.Location = new Point(columnCounter * controlWidth,
                        rowCounter * controlHeight);
                    columnCounter++;
                    if (columnCounter >= itemsPerRow)
                    {
                        rowCounter++;
                        columnCounter = 0;
                    }
                    item.Invalidate();
                }

                pickControlPanPanel.Invalidate();
            }
        }

        /// <summary>
        /// Lays out again before the base handler raises Resize.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            Rearrange();
            base.OnResize(eventargs);
        }

        /// <summary>
        /// Ctrl+F toggles the search bar and focuses its text box; the tile and text box key
        /// handlers do the same, so the shortcut works wherever focus is.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                panelEx1.Visible = !panelEx1.Visible;
                this.ActiveControl = searchTextBox;
            }
        }

        /// <summary>
        /// Covers tiles added directly to this control rather than to the inner panel; other
        /// controls give null and are ignored.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var pickItem = e.Control as PickItem;
            PickItemAdded(pickItem);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            var pickItem = e.Control as PickItem;
            PickItemRemoved(pickItem);
        }

        private void PickControlPanPanel_MouseHover(object sender, EventArgs e)
        {
            this.ActiveControl = searchTextBox;
        }

        private void PickControlPanPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            var pickItem = e.Control as PickItem;
            PickItemRemoved(pickItem);

        }

        private void PickControlPanPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            var pickItem = e.Control as PickItem;
            PickItemAdded(pickItem);
        }

        /// <summary>
        /// Hooks the tile's events, then either queues the tile for the running batch or appends it
        /// and lays out immediately.
        /// </summary>
        private void PickItemAdded(PickItem pickItem)
        {
            if (pickItem != null)
            {
                pickItem.SelectionChanged += PickItem_SelectionChanged;
                pickItem.DoubleClick += PickItem_DoubleClick;
                pickItem.KeyDown += PickItem_KeyDown;
                pickItem.MouseHover += PickItem_MouseHover;
                pickItem.BackColor = Color.Transparent;
                if (_ItemsToAdd != null)
                {
                    _ItemsToAdd.Add(pickItem);
                }
                else
                {
                    _Children.Add(pickItem);
                    Rearrange();
                }
            }
        }

        /// <summary>
        /// Hovering a tile focuses the search box when it is shown and otherwise the tile itself,
        /// so key presses such as Ctrl+F reach a handler.
        /// </summary>
        private void PickItem_MouseHover(object sender, EventArgs e)
        {
            this.ActiveControl = searchTextBox.Visible ? searchTextBox : ((Control)sender);
        }

        private void PickItem_KeyDown(object sender, KeyEventArgs e)
        {
            // base.OnKeyDown raises this control's own KeyDown event with the tile's key
            // arguments.
            base.OnKeyDown(e);
            if (e.Control && e.KeyCode == Keys.F)
            {
                panelEx1.Visible = !panelEx1.Visible;
                this.ActiveControl = searchTextBox;
            }
        }

        /// <summary>
        /// Unhooks only tiles that were in _Children, so a tile removed twice is unhooked once;
        /// layout runs in every case.
        /// </summary>
        private void PickItemRemoved(PickItem pickItem)
        {
            if (pickItem != null)
            {
                if (_Children.Remove(pickItem))
                {
                    pickItem.SelectionChanged -= PickItem_SelectionChanged;
                    pickItem.DoubleClick -= PickItem_DoubleClick;
                    pickItem.KeyDown -= PickItem_KeyDown;
                    pickItem.MouseHover -= PickItem_MouseHover;
                }
            }
            Rearrange();
        }

        private void PickItem_DoubleClick(object sender, EventArgs e)
        {
            if (_OnItemDoubleClick != null)
                _OnItemDoubleClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Every keystroke re-runs the search with the predicate last given to SetData or
        /// SearchItems.
        /// </summary>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            SearchItems(searchTextBox.Text, SearchKeys);
        }

        /// <summary>
        /// Hiding the search bar lets the docked tile panel take the freed height, so the tiles are
        /// laid out again.
        /// </summary>
        private void panButton1_Click(object sender, EventArgs e)
        {
            panelEx1.Visible = false;
            Rearrange();
        }

        /// <summary>
        /// Keeps _SelectedItems in step with tile selection and raises SelectionChanged once per
        /// tile change.
        /// </summary>
        private void PickItem_SelectionChanged(object sender, EventArgs e)
        {
            var pickItem = sender as PickItem;
            if (pickItem != null)
            {
                if (AllowMutliSelect)
                {
                    if (pickItem.Selected)
                    {
                        _SelectedItems.Add(pickItem);
                    }
                    else
                    {
                        _SelectedItems.Remove(pickItem);
                    }
                }
                else
                {
                    // For single selection, the others are deselected first by iterating the copy
                    // from SelectedItems, so _SelectedItems may change during the loop if those
                    // tiles report back here.
                    if (pickItem.Selected)
                    {
                        foreach (var selectedItem in SelectedItems)
                        {
                            selectedItem.Selected = false;
                        }
                        _SelectedItems.Add(pickItem);
                    }
                    else
                    {
                        _SelectedItems.Remove(pickItem);
                    }
                }
                OnSelectionChanged();
            }
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                panelEx1.Visible = !panelEx1.Visible;
                this.ActiveControl = searchTextBox;
            }
        }

        /// <summary>
        /// Designer-built layout: the search bar is docked at the top, 32 high and hidden, and the
        /// tile panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickControl));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panButton1 = new Valtevel.Gui.Controls.Input.PanButton();
            this.searchTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.resetButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.pickControlPanPanel = new Valtevel.Gui.Controls.PanPanel();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panButton1);
            this.panelEx1.Controls.Add(this.searchTextBox);
            this.panelEx1.Controls.Add(this.resetButton);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(218, 32);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 8;
            this.panelEx1.Visible = false;
            // 
            // panButton1
            // 
            this.panButton1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.panButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panButton1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.panButton1.Image = Valtevel.Properties.Resources.ExitToApp_16x16;
            this.panButton1.Location = new System.Drawing.Point(182, 6);
            this.panButton1.Margin = new System.Windows.Forms.Padding(3, 3, 4, 3);
            this.panButton1.Name = "panButton1";
            this.panButton1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.panButton1.Size = new System.Drawing.Size(28, 20);
            this.panButton1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panButton1.TabIndex = 30;
            this.panButton1.Click += new System.EventHandler(this.panButton1_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.searchTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.searchTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.searchTextBox.BackColor = System.Drawing.Color.White;
            this.searchTextBox.Border.Class = "TextBoxBorder";
            this.searchTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.searchTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.searchTextBox.ForeColor = System.Drawing.Color.Black;
            this.searchTextBox.Location = new System.Drawing.Point(6, 6);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.PreventEnterBeep = true;
            this.searchTextBox.Size = new System.Drawing.Size(136, 20);
            this.searchTextBox.TabIndex = 10;
            this.searchTextBox.WatermarkText = "Suche...";
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            // 
            // resetButton
            // 
            this.resetButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.resetButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.resetButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.resetButton.Image = ((System.Drawing.Image)(resources.GetObject("resetButton.Image")));
            this.resetButton.Location = new System.Drawing.Point(148, 6);
            this.resetButton.Name = "resetButton";
            this.resetButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.resetButton.Size = new System.Drawing.Size(28, 20);
            this.resetButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.resetButton.TabIndex = 20;
            // 
            // pickControlPanPanel
            // 
            this.pickControlPanPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.pickControlPanPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pickControlPanPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.pickControlPanPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pickControlPanPanel.Location = new System.Drawing.Point(0, 32);
            this.pickControlPanPanel.Name = "pickControlPanPanel";
            this.pickControlPanPanel.Size = new System.Drawing.Size(218, 118);
            this.pickControlPanPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pickControlPanPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pickControlPanPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pickControlPanPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pickControlPanPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pickControlPanPanel.Style.GradientAngle = 90;
            this.pickControlPanPanel.TabIndex = 40;
            this.pickControlPanPanel.Transparent = false;
            // 
            // PickControl
            // 
            this.Controls.Add(this.pickControlPanPanel);
            this.Controls.Add(this.panelEx1);
            this.Name = "PickControl";
            this.Size = new System.Drawing.Size(218, 150);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
