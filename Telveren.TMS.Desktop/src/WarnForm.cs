using System.Drawing;
using System.Windows.Forms;
using static Valtevel.Globals;

namespace Telveren.TMS.Desktop
{
    /// <summary>
    /// A modal warning: title, message and an OK button.
    /// </summary>
    public class WarnForm : Form
    {
        public WarnForm(string title, string message)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 150);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(332, 114) };
            Controls.Add(new Label { Text = message, Location = new Point(64, 16), Size = new Size(340, 88) });
            Controls.Add(new PictureBox { Image = SystemIcons.Warning.ToBitmap(), Location = new Point(16, 16), Size = new Size(32, 32) });
            Controls.Add(ok);
            AcceptButton = CancelButton = ok;
        }

        public static void Show(string message) => Show(Translator.Translate("Warnung"), message);

        public static void Show(string title, string message)
        {
            using (var form = new WarnForm(title, message)) form.ShowDialog();
        }
    }
}
