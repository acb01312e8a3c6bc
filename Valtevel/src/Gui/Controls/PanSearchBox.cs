/*
 * A text box that turns its text into search criteria. Pressing Return raises Search, and every
 * text change restarts a timer whose tick raises Filter once typing pauses for FilterInterval
 * milliseconds. The same text can be matched in memory against grid cells or strings, where each
 * space-separated term must appear case-insensitively in at least one value, or turned into a SQL
 * condition over given columns. User properties store and restore the text per module under the
 * key "checked".
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Valtevel.Extensions;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls
{
    public class PanSearchBox : TextBoxX, IPersistentControl
    {
        public delegate void SearchEventHandler();

        [Category("Search")]
        [Description("Triggered on ENTER")]
        public event SearchEventHandler Search;

        [Category("Search")]
        [Description("Triggered after the Text changes")]
        public event SearchEventHandler Filter;

        [Browsable(false)]
        public UserControlProperties UserProperties { get; set; }

        [Category("Behavior")]
        [Description("If true, the last search will be saved on shut donw")]
        [DefaultValue(false)]
        public Boolean UserPropertiesEnabled { get; set; } = false;

        [Category("Search")]
        [DefaultValue(true)]
        public Boolean FullText { get; set; } = true;

        /// <summary>
        /// Reads and writes the timer's interval directly, so the timer created in the constructor
        /// must exist first.
        /// </summary>
        [Category("Search")]
        [DefaultValue(250)]
        public Int32 FilterInterval { get => FilterTimer.Interval; set => FilterTimer.Interval = value; }

        [Browsable(false)]
        public Timer FilterTimer { get; private set; }

        public PanSearchBox()
        {
            WatermarkText = "Suchen";
            FilterTimer = new Timer();
            FilterTimer.Interval = 250;
            FilterTimer.Tick += FilterTimerTick;
        }

        public String GetWhere(params String[] columns)
        {
            return CreateWhere(columns);
        }

        public void InvokeSearch()
        {
            Search?.Invoke();
        }

        /// <summary>
        /// Does nothing while UserProperties is null, for example before LoadUserProperties has
        /// run.
        /// </summary>
        public void SaveUserProperties(String module)
        {
            UserProperties?.SetString("checked", Text);
            UserProperties?.Save();
        }

        /// <summary>
        /// Assigning Text here goes through OnTextChanged, so the filter timer starts and Filter
        /// fires once the interval has passed.
        /// </summary>
        public void LoadUserProperties(String module)
        {
            UserProperties = Globals.User.GetUserProperty(module, this, "Properties");
            Text = (UserProperties.GetString("checked", ""));
        }

        /// <summary>
        /// Terms are joined by AND, and cells are checked with OR. For "foo bar" a row matches if
        /// some cell contains "foo" and some cell, possibly another, contains "bar". Double spaces
        /// yield an empty term, which any non-null cell contains.
        /// </summary>
        public Boolean Matches(DataGridViewRow row)
        {
            String[] Filter = Text.Split(' ');
            foreach (String Value in Filter)
            {
                Boolean Found = false;
                foreach (DataGridViewCell Cell in row.Cells)
                {
                    String Text = Cell.Value?.ToString();
                    if (Text != null && Text.ToLower().Contains(Value.ToLower()))
                    {
                        Found = true;
                        break;
                    }
                }
                if (!Found)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null entries are skipped. With no strings at all the first term is never found, so the
        /// result is false.
        /// </summary>
        public Boolean Matches(params String[] strings)
        {
            String[] Filter = Text.Split(' ');
            foreach (String Value in Filter)
            {
                Boolean Found = false;
                foreach (String String in strings)
                {
                    if (String != null && String.ToLower().Contains(Value.ToLower()))
                    {
                        Found = true;
                        break;
                    }
                }
                if (!Found)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string for empty Text. Otherwise the result starts with " AND (" so it
        /// can be appended to an existing condition. Each term has * turned into % and quotes
        /// doubled. Terms are joined with AND and columns with OR.
        /// </summary>
        public String CreateWhere(params String[] columns)
        {
            StringBuilder Where = new StringBuilder();
            System.Boolean FirstColumn = true;
            if (!String.IsNullOrEmpty(Text))
            {
                Where.Append(" AND (");
                foreach (String Value in Text.Replace('*', '%').Replace("'", "''").Split(' '))
                {
                    Boolean First = true;

                    String Val = Value;
                    // When StringTools.IsDecimal accepts a term, a comma becomes a dot; "1,5" is
                    // matched as "1.5".
                    if (StringTools.IsDecimal(Value))
                    {
                        Val = Value.Replace(",", ".");
                    }
                    if (!FirstColumn)
                    {
                        Where.Append(" AND ");
                    }
                    Where.Append("(");
                    foreach (String Spalte in columns)
                    {
                        if (!First)
                        {
                            Where.Append(" OR ");
                        }
                        // A trailing * on a column name forces a contains-match even when FullText
                        // is off; the * is stripped from the name. Otherwise the term is matched
                        // as a prefix, e.g. Name LIKE 'ab%'.
                        if (FullText || Spalte.EndsWith("*"))
                        {
                            Where.Append((Spalte.EndsWith("*") ? Spalte.Substring(0, Spalte.Length - 1) : Spalte) + " LIKE '%" + Val + "%'");
                        }
                        else
                        {
                            Where.Append(Spalte + " LIKE '" + Val + "%'");
                        }
                        First = false;
                    }
                    Where.Append(")");
                    FirstColumn = false;
                }
                Where.Append(")");
            }
            return Where.ToString();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return raises Search immediately, independent of the Filter delay.
            if (e.KeyCode == Keys.Return)
            {
                Search?.Invoke();
            }
            else
            {
                if (e.KeyCode.In(Keys.Up, Keys.Down, Keys.Left, Keys.Right, Keys.Space, Keys.Shift, Keys.Control, Keys.ShiftKey, Keys.ControlKey))
                {
                    return;
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Restarting on every change gives a debounce: typing "abc" quickly with a 250 ms
            // interval raises Filter once, 250 ms after the last key.
            FilterTimer.Stop();
            FilterTimer.Start();
        }

        private void FilterTimerTick(Object o, EventArgs e)
        {
            // Stopping first makes Filter fire once per pause instead of on every interval.
            FilterTimer.Stop();
            Filter?.Invoke();
        }
    }
}
