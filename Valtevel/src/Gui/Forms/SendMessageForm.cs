/*
 * Collects a message title, content, the checked recipients and a list of attached files, then
 * hands them to the owning MessageModule. Every constructor runs InitializeComponent,
 * InitSendMessages and InitUsers in that order, so the recipient list exists before a constructor
 * presets a recipient or quotes a message. Each attachment row stores the file name and its
 * directory as separate columns, and the send handler joins them back into full paths.
 */
using DevComponents.DotNetBar;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Valtevel.Core.Model;
using Valtevel.Modules;

namespace Valtevel.Gui.Forms
{
    public partial class SendMessageForm : System.Windows.Forms.Form
    {
        #region  Designer Code 

        private Valtevel.Gui.Controls.PanDataPanel panDataPanel3;
        private Valtevel.Gui.Controls.PanPanel panPanel3;
        private Valtevel.Gui.Controls.PanTextBox contentTextBox3;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel7;
        private System.Windows.Forms.CheckedListBox userCheckedListBox3;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel8;
        private Valtevel.Gui.Controls.PanTextBox messageTitleTextBox;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel9;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem sendButton;
        private DevComponents.DotNetBar.ButtonItem clearButton;
        private ButtonItem attachFileButtonItem;
        private Valtevel.Gui.Controls.Input.PanLabel panLabel1;
        private ListView fileListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Valtevel.Gui.Controls.Input.PanButton removePanButton;

        public string Title => messageTitleTextBox.Text;
        public string Content => contentTextBox3.Text;
        /// <summary>
        /// The cast holds because InitUsers adds only User objects to the list.
        /// </summary>
        public List<User> SelectedUsers => userCheckedListBox3.CheckedItems.Cast<User>().ToList();

        /// <summary>
        /// Rebuilt on every send click from the current attachment rows.
        /// </summary>
        public List<string> ListFileNames { get; set; }

        public SendMessageForm()
        {
            InitializeComponent();
            InitSendMessages();
            InitUsers();
        }

        /// <summary>
        /// toUser must be one of the users InitUsers listed, since IndexOf returns -1 for an item
        /// it cannot find and SetItemChecked needs a valid index.
        /// </summary>
        public SendMessageForm(User toUser)
        {
            InitializeComponent();
            InitSendMessages();
            InitUsers();
            var userIndex = userCheckedListBox3.Items.IndexOf(toUser);
            userCheckedListBox3.SetItemChecked(userIndex, true);
        }

        public SendMessageForm(Valtevel.Core.Model.Message message)
        {
            InitializeComponent();
            InitSendMessages();
            InitUsers();
            // The box is empty after InitSendMessages, so these appends produce a "Von:" line, an
            // "Inhalt:" line and the quoted content on its own line.
            contentTextBox3.Text += $"Von: {message.CreatedBy}{Environment.NewLine}";
            contentTextBox3.Text += $"Inhalt:{Environment.NewLine}\"{message.Content}\"{Environment.NewLine}";
        }

        /// <summary>
        /// Also clears the recipient list, which InitUsers clears and refills right after.
        /// </summary>
        public void InitSendMessages()
        {
            messageTitleTextBox.Text = "";
            contentTextBox3.Text = "";
            userCheckedListBox3.Items.Clear();
        }

        public void InitUsers()
        {
            userCheckedListBox3.Items.Clear();
            var users = Globals.DataManager.GetAll<User>();

            foreach (var user in users)
            {
                // Only users with a non-null Email are offered as recipients; an empty Email still
                // passes.
                if (user.Email != null) userCheckedListBox3.Items.Add(user);
            }
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            ListFileNames = new List<string>();
            foreach (ListViewItem item in fileListView.Items)
            {
                // Rebuilds the path from the directory column and the name column, e.g. directory
                // C:\docs and name a.txt give C:\docs\a.txt.
                ListFileNames.Add(item.SubItems[1].Text + "\\" + item.Text);
            }

            // The form must be shown with a MessageModule as its Owner for this cast to succeed.
            var messageModule = (MessageModule)Owner;
            // A click with an empty title or no checked recipient sends nothing and leaves the
            // form open; empty content is allowed.
            if (!messageTitleTextBox.Text.Equals("") && userCheckedListBox3.CheckedItems.Count > 0)
            {
                messageModule.SendMessage(Title, Content, SelectedUsers, ListFileNames);
                messageModule.RefreshModule();
                this.Close();
            }
        }

        /// <summary>
        /// Attached files are kept; only the title, the content and the recipient checks are reset.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            messageTitleTextBox.Text = "";
            contentTextBox3.Text = "";
            foreach (var checkedIndex in userCheckedListBox3.CheckedIndices.Cast<int>())
            {
                userCheckedListBox3.SetItemCheckState(checkedIndex, CheckState.Unchecked);
            }
        }

        private void attachFileButtonItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Multiselect = true;
                if (fileDialog.ShowDialog() == DialogResult.OK && fileDialog.FileNames.Count() > 0)
                {
                    foreach (var fileName in fileDialog.FileNames)
                    {
                        var fileInfo = new FileInfo(fileName);
                        // The column order must match the send handler, which reads the name from
                        // Text and the directory from SubItems[1].
                        var arr = new String[2] { fileInfo.Name, fileInfo.DirectoryName };
                        var listViewItem = new ListViewItem(arr);
                        // Picking the same file again adds another row, so that file is passed
                        // twice on send.
                        fileListView.Items.Add(listViewItem);
                    }
                }
            }
        }

        private void removePanButton_Click(object sender, EventArgs e)
        {
            if (fileListView.SelectedItems != null)
            {
                foreach (ListViewItem listViewItem in fileListView.SelectedItems)
                    listViewItem.Remove();
            }
        }
        #endregion
    }
}
