using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    /// <summary>
    /// A question with two answer buttons. Ask returns true when the first (yes) button is pressed;
    /// closing the window counts as no.
    /// </summary>
    public class QuestionForm : Form
    {
        private readonly Label _textLabel;
        private readonly FlowLayoutPanel _buttonPanel;

        public QuestionForm(string title, string text, params string[] buttons)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 150);
            _textLabel = new Label { Dock = DockStyle.Fill, Padding = new Padding(12), Text = StripHtml(text) };
            _buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 42, Padding = new Padding(6) };
            for (int i = buttons.Length - 1; i >= 0; i--)
            {
                var button = new Button { Text = buttons[i], AutoSize = true, DialogResult = i == 0 ? DialogResult.Yes : DialogResult.No };
                _buttonPanel.Controls.Add(button);
                if (i == 0) AcceptButton = button;
                else CancelButton = button;
            }
            Controls.Add(_textLabel);
            Controls.Add(_buttonPanel);
        }

        /// <summary>
        /// The dialogs take simple HTML (e.g. &lt;strong&gt;, &lt;br/&gt;); a label shows it as text.
        /// </summary>
        internal static string StripHtml(string text)
        {
            if (text == null) return "";
            text = System.Text.RegularExpressions.Regex.Replace(text, "<br\\s*/?>", Environment.NewLine, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return System.Text.RegularExpressions.Regex.Replace(text, "<[^>]+>", "");
        }

        public static bool Ask(string title, string text, string yesText, string noText, bool translate = true)
        {
            Func<string, string> t = s => translate && s != null && Globals.Translator != null ? Globals.Translator.Translate(s) : s;
            using (var form = new QuestionForm(t(title), t(text), t(yesText), t(noText)))
                return form.ShowDialog() == DialogResult.Yes;
        }
    }
}
