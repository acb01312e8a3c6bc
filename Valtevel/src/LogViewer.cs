/*
 * Shows log entries from the LogEntries table in a grid, filtered by date range, maximum level,
 * user, category and a row limit. Each filter control's change handler calls RefreshModule, which
 * builds a SELECT from Filter and Limit, reloads the grid and reselects the entry that was
 * selected before. The m_Initialized flag keeps the grid from loading while Init and OnSelection
 * are still filling the lookup lists. Selecting a row copies its message into the text box below
 * the grid.
 */
using DevComponents.DotNetBar;
using Valtevel.Core.Model;
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Valtevel.Tools;
using Valtevel.Core.Logging;
using Valtevel.Gui.Controls.Input;

namespace Valtevel
{
	namespace Modules.Administration
	{
		public partial class LogViewer : PanModule
		{
			#region Fields

			/// <summary>
			/// Guards the grid reload in RefreshModule. Assigning data sources fires the combo
			/// boxes' change events, and each event calls RefreshModule.
			/// </summary>
			bool m_Initialized = false;

			#endregion

			#region Constructor

			public LogViewer()
            {
				InitializeComponent();
			}

			/// <summary>
			/// Defaults the range to today 00:00 through tomorrow 00:00 and binds the level list,
			/// so that Filter can read the SelectedItem as a LogLevel.
			/// </summary>
			public LogViewer(PanTree tree)
				: base(tree)
			{
				InitializeComponent();
				startDateTimeInput.Value = DateTime.Now.Date;
				endDateTimeInput.Value = DateTime.Now.AddDays(1).Date;

				logLevelsComboBoxEx.DisplayMember = "Name";
				logLevelsComboBoxEx.ValueMember = "Level";
				logLevelsComboBoxEx.DataSource = LogLevel.DefaultLevels;
			}

			#endregion

			#region Properties

			public List<string> LogCategories
			{
				get
				{
					// The leading "" is the "any category" entry. When DataManager is null, the
					// list holds only that entry.
					var categories = new List<string> { "" };
					if(DataManager != null)
					{
						var logCategoriesData = DataManager.Db.Query("SELECT DISTINCT category FROM LogEntries");
						categories = logCategoriesData.Rows.OfType<DataRow>().Select(dr => dr.Field<string>("category")).ToList();
						// The query result replaces the list, so the blank entry is inserted again
						// in front.
						categories.Insert(0, "");
					}
					return categories;
				}
			}

			public override Version Version
			{
				get
				{
					return new Version(1, 0, 1);
				}
			}

			public LogEntry LogEntry
			{
				get	{ return logbookDataGridView.GetSelectedObject<LogEntry>(); }
				set { logbookDataGridView.SelectObject(value); }
			}

			public string Filter
			{
				get
				{
					// "1=1" lets every condition below start with " AND". The trailing ORDER BY
					// means the caller must append nothing but a LIMIT clause.
					var filter = "1=1";

					filter += " AND dateTime >= " + DataManager.ToSql(startDateTimeInput.Value);
					filter += " AND dateTime <= " + DataManager.ToSql(endDateTimeInput.Value);
					// The level test is an upper bound, so choosing a level also includes every
					// entry with a lower Level value.
					filter += " AND level <= " + (logLevelsComboBoxEx.SelectedItem as LogLevel).Level;
					// The checkbox takes precedence over the user combo box. Without either, no
					// user condition is added.
					if(useCurrentUserCheckBox.Checked)
						filter += " AND userid = " + Globals.User.Id;
					else if(userComboBox.SelectedObject != null)
						filter += " AND userid = " + (userComboBox.SelectedObject as User).Id;
					if(!String.IsNullOrEmpty(logCategoryComboBox.SelectedItem as string))
						filter += " AND category = '" + (logCategoryComboBox.SelectedItem as string).Replace("'", "''") + "'";
					return filter + " ORDER BY id DESC";
				}
			}

			public int? Limit
			{
				get { return StringTools.TryParseInt(searchLimitTextBox.Text); }
				set { searchLimitTextBox.Text = value + ""; }
			}

			#endregion

			#region Methods

			public override void Init()
			{
				base.Init();
				// Setting the limit here runs before m_Initialized becomes true, so it cannot
				// trigger a query.
				Limit = 1000;
				m_Initialized = true;
			}

			public override void OnSelection()
			{
				base.OnSelection();

				// The flag is cleared while the category and user lists are rebound, so their
				// change events skip the query until the single RefreshModule call below.
				m_Initialized = false;
				logCategoryComboBox.DataSource = LogCategories;
				logCategoryComboBox.SelectedItem = "";
				userComboBox.DataSource = DataManager.GetAllCached<User>();
				userComboBox.DisplayMember = "DisplayName";
				userComboBox.ValueMember = "Id";
				userComboBox.SelectedItem = null;
				m_Initialized = true;
				RefreshModule();
				// This is set after the refresh. Changing the selection can fire
				// logLevelsComboBoxEx_SelectedIndexChanged and query again at the Notice level.
				logLevelsComboBoxEx.SelectedItem = LogLevel.Notice;
			}

			public override void RefreshModule()
			{
				if(IsActiveModule)
				{
					// The selection is captured before the grid is reloaded, so it can be restored
					// afterwards.
					var logentry = LogEntry;
					Globals.Loading = true;
					base.RefreshModule();
					RefreshButtons();
					if(m_Initialized)
					{
						// Example: with the default limit, the query ends in "… ORDER BY id DESC
						// LIMIT 1000". When Limit is null, no LIMIT clause is added.
						logbookDataGridView.SetData(DataManager, 
							DataManager.GetByQuery<LogEntry>(
							"SELECT l.* FROM LogEntries l " +
							"WHERE " + Filter + " " + 
							(Limit.HasValue ? String.Format("LIMIT {0}", Limit) : ""))
							, new Dictionary<string, PanColumnInfo>
							{
								{"DateTime", new PanTextBoxColumnInfo("Zeit", "dd.MM.yyyy HH:mm") },
								{"Level", new PanTextBoxColumnInfo("Level")},
								{"User", new PanTextBoxColumnInfo("Benutzer") },
								{"Application.Name", new PanTextBoxColumnInfo("Applikation")},
								{"Category", new PanTextBoxColumnInfo("Kategorie")},
								{"Message", new PanTextBoxColumnInfo("Message")}
							});
					}
					if(logentry != null)
						LogEntry = logentry;
					Globals.Loading = false;
				}
			}

			public void RefreshButtons()
			{
				// The user combo box is hidden while "current user only" is checked, matching the
				// precedence in Filter.
				userPanel.Visible = !useCurrentUserCheckBox.Checked;
			}
			#endregion

			#region Events

			private void refreshButtonItem_Click(object sender, EventArgs e)
			{
				RefreshModule();
			}

			private void logbookDataGridView_SelectionChanged(object sender, EventArgs e)
			{
				messageTextBoxX.Text = LogEntry == null ? "" : LogEntry.Message;
			}

			private void clearButtonItem_Click(object sender, EventArgs e)
			{
				// The cutoff is 28 days before now, and LogLevel.Notice is passed as the level
				// argument.
				LogEntry.ClearLog(LogLevel.Notice, DateTime.Now.Subtract(new TimeSpan(28 /*days*/, 0, 0, 0)));
			}

			private void startDateTimeInput_ValueChanged(object sender, EventArgs e)
			{
				RefreshModule();
			}

			private void endDateTimeInput_ValueChanged(object sender, EventArgs e)
			{
				RefreshModule();
			}

			private void logLevelsComboBoxEx_SelectedIndexChanged(object sender, EventArgs e)
			{
				RefreshModule();
			}

			private void useCurrentUserCheckBox_CheckedChanged(object sender, EventArgs e)
			{
				RefreshModule();
			}

			private void buttonItem1_Click(object sender, EventArgs e)
			{

			}

			private void logCategoryComboBox_SelectedValueChanged(object sender, EventArgs e)
			{
				RefreshModule();
			}

			private void userComboBox_SelectedIndexChanged(object sender, EventArgs e)
			{
				RefreshModule();
			}

			private void searchLimitTextBox_KeyDown(object sender, KeyEventArgs e)
			{
				// The query runs only on Return, not on every keystroke.
				if(e.KeyCode == Keys.Return)
					RefreshModule();
			}

			#endregion
		}
	}
}
