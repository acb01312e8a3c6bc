/*
 * A modal dialog that asks for one multiline text. GetValue builds it with a title and default
 * text, shows it, and returns the edited text only when OK closes it.
 */
using System;
using System.Windows.Forms;
using Valtevel.Tools;

namespace Valtevel.Gui.Forms.Input {
	public partial class TextInputForm : PanForm {
		public static string GetValue(string title, string defaultValue = "") {
			// Stays null when the dialog is closed any way but OK, so callers can tell a cancel
			// from an empty entry.
			string value = null;

			using (TextInputForm inputForm = new TextInputForm(title, defaultValue)) {
				inputForm.BringToFront();

				if (inputForm.ShowDialog() == DialogResult.OK) {
					value = inputForm.Content;
				}
			}

			return value;
		}

		public string Content {
			get => panTextBox.Text;
			set => panTextBox.Text = value;
		}

		public string Title {
			get => titleLabel.Text;
			set => titleLabel.Text = value;
		}

		public TextInputForm(string title) : this(title, "") { }

		public TextInputForm(string title, string defaultValue) {
			InitializeComponent();

			Title = title;
			Content = defaultValue;
		}

		protected override void OnShown(EventArgs e) {
			base.OnShown(e);

			// Puts the cursor in the text box once the dialog is visible, so typing starts there.
			panTextBox.Focus();
		}

		private void okButtonX_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;

			Close();
		}

		private void cancelButtonX_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;

			Close();
		}

		private void TextInputForm_Load(object sender, EventArgs e) {
			panTextBox.Focus();
		}
	}
}
