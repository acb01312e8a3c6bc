using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    /// <summary>
    /// A message with an OK button; long texts (e.g. a fusion log) scroll.
    /// </summary>
    public class MessageForm : Form
    {
        public MessageForm(string text, string title)
        {
            Text = title ?? Globals.ApplicationName ?? "";
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(440, 180);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 };
            var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, Text = QuestionForm.StripHtml(text) };
            Controls.Add(box);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
        }

        public static void Show(string text, string title = null)
        {
            using (var form = new MessageForm(text, title))
                form.ShowDialog();
        }
    }
}
