/*
 * Text box that searches through SearchEngine and offers up to five suggestions in a ListView
 * placed below it. The list is created on first use and added to the topmost ancestor so it can
 * overlap other controls; key handlers move focus between the box and the list, and selecting an
 * item copies its text into the box. Search, started by Enter, raises OnSearched with the raw
 * results or, when ObjectType is set, with a List of that type holding only the matching
 * persistent objects.
 */
using Valtevel.Core.Search;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class PanSearchTextBox : PanTextBox
    {
        public SearchEngine SearchEngine = new SearchEngine();
        public string AssemblyName { get; set; }
        public string ObjectType { get; set; }

        /// <summary>
        /// Receives either the engine's result list or the typed list built in Search.
        /// </summary>
        public delegate void SearchHandler(object sender, IList results);
        public event SearchHandler OnSearched;

        public bool ShowSuggestions { get; set; }
        public bool SearchOnEnter { get; set; }

        private ListView _suggestionView;
        public ListView SuggestionView
        {
            get
            {
                if (_suggestionView == null)
                {
                    _suggestionView = new ListView();
                    _suggestionView.View = View.Details;
                    // A single column with no header, as wide as the box, makes the view look like
                    // a plain dropdown list.
                    var column = _suggestionView.Columns.Add("", "");
                    column.Width = Width - 4;
                    _suggestionView.HeaderStyle = ColumnHeaderStyle.None;
                    // Starts with zero height; OnKeyUp sizes it to the number of suggestions.
                    _suggestionView.Size = new System.Drawing.Size(Width, 0);
                    _suggestionView.HideSelection = false;
                    _suggestionView.MultiSelect = false;
                    _suggestionView.KeyDown += _suggestionView_KeyDown;
                    _suggestionView.KeyPress += _suggestionView_KeyPress;
                    _suggestionView.LostFocus += _suggestionView_LostFocus;
                    _suggestionView.SelectedIndexChanged += _suggestionView_SelectedIndexChanged;
                    // The box must already be parented: the view goes to the topmost ancestor, and
                    // a null Parent throws here.
                    Control parent = Parent;
                    while (parent.Parent != null) parent = parent.Parent;

                    // _suggestionView is already assigned, so the SuggestionView access inside
                    // CalcSuggestionListPosition returns this instance instead of recursing.
                    CalcSuggestionListPosition();
                    parent.Controls.Add(_suggestionView);
                    _suggestionView.BringToFront();
                }
                return _suggestionView;
            }
        }
        private void _suggestionView_LostFocus(object sender, EventArgs e)
        {
            SuggestionView.Hide();
        }

        private void Search()
        {
            // The Loading flag brackets both the search and the OnSearched callback.
            Globals.Loading = true;
            var results = SearchEngine.Search(Text);
            IList typedResults = results;

            if (ObjectType != null)
            {
                // AssemblyName must name a loadable assembly that defines a type with the full
                // name given in ObjectType.
                Assembly assembly = Assembly.Load(AssemblyName);
                Type objType = assembly.GetType(ObjectType);
                // CAST!
                typedResults = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(objType));
                foreach (var result in results)
                {
                    // A result passes only if its entry's ObjectType string contains ObjectType
                    // and its object is an instance of the loaded type.
                    if (ObjectType != null && result.RootEntry.ObjectType.Contains(ObjectType) && objType.IsInstanceOfType(result.PersistentObject))
                    {
                        typedResults.Add(result.PersistentObject);
                    }
                }
            }
            OnSearched(this, typedResults);
            Globals.Loading = false;
        }
        private void CalcSuggestionListPosition()
        {
            // Adds the Location of each ancestor below the topmost one, giving coordinates in the
            // topmost ancestor's client area just under the box; e.g. a box at (10, 20), 22 high,
            // in a panel at (5, 40) on the form gives (15, 82).
            var x = Location.X;
            var y = Location.Y + Height;
            Control parent = Parent;
            while (parent.Parent != null)
            {
                x += parent.Location.X;
                y += parent.Location.Y;
                parent = parent.Parent;
            }
            SuggestionView.Location = new System.Drawing.Point(x, y);
        }
        private void _suggestionView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a single Unicode letter or digit is passed on; Backspace, spaces and
            // punctuation typed in the list are ignored.
            System.Text.RegularExpressions.Regex allowedCharsRx = new System.Text.RegularExpressions.Regex("^[\\p{L}\\p{N}]+$");
            if (allowedCharsRx.IsMatch(e.KeyChar.ToString()))
            {
                Text += e.KeyChar.ToString();
                Focus();
                // Moves the caret to the end so typing continues after the appended character.
                Select(Text.Length, 0);
            }
        }

        private void _suggestionView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving through the list previews each suggestion in the box.
            if (SuggestionView.SelectedItems.Count > 0)
            {
                Text = SuggestionView.SelectedItems[0].Text.ToString();
            }
        }

        private void _suggestionView_KeyDown(object sender, KeyEventArgs e)
        {
            // Up on the first item returns focus to the text box.
            if (e.KeyCode == Keys.Up && (SuggestionView.Items.Count == 0 || SuggestionView.Items[0].Selected))
            {
                Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (SearchOnEnter)
                {
                    Search();
                }
                else
                {
                    Focus();
                    Select(Text.Length, 0);
                }
                // The list closes after Enter in either branch.
                SuggestionView.Hide();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return && SearchOnEnter)
            {
                Search();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Reading SuggestionView here creates the list on the first Enter if it does not
                // exist yet.
                SuggestionView.Hide();
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Suggestions appear only when enabled and the current user has a module named
            // SearchModule.
            if (ShowSuggestions && Globals.User.Modules.Select(m => m.Name).Contains("SearchModule"))
            {
                // Any key other than the four arrows rebuilds the list from the current text.
                if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    var suggestions = SearchEngine.Search(Text).Select(k => k.Ident).ToList();
                    suggestions.AddRange(SearchEngine.GetEquivalentKeys(Text));
                    // Distinct keeps the first occurrence of each key, so search hits stay ahead
                    // of equivalent keys.
                    suggestions = suggestions.Distinct().ToList();
                    SuggestionView.Items.Clear();
                    for (int i = 0; i < Math.Min(5, suggestions.Count); i++)
                    {
                        SuggestionView.Items.Add(suggestions[i].ToString());
                    }
                    SuggestionView.Show();
                    CalcSuggestionListPosition();
                    // One row of the box's height per item, e.g. eight distinct suggestions show
                    // five items at 5 * Height pixels, and none gives zero height.
                    SuggestionView.Height = Math.Min(suggestions.Count, 5) * Height;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down moves focus into the list and selects the first item, which
                    // SelectedIndexChanged also copies into the box.
                    SuggestionView.Focus();
                    if (SuggestionView.Items.Count > 0) SuggestionView.Items[0].Selected = true;
                }
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Keeps the list open when focus moved into it, so navigating it with the arrows does
            // not close it.
            if (!SuggestionView.Focused)
            {
                SuggestionView.Hide();
            }
        }
    }
}
