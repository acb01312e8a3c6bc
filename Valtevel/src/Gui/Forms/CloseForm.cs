using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    /// <summary>
    /// Small notice shown while the main window shuts down (modules are saved and closed). It stays
    /// until the application exits.
    /// </summary>
    public class CloseForm : Form
    {
        private static CloseForm _instance;

        public CloseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(300, 60);
            BackColor = Color.White;
            string text = Globals.Translator?.Translate("Anwendung wird beendet...") ?? "Anwendung wird beendet...";
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = text });
        }

        public static void ShowForm()
        {
            if (_instance != null && !_instance.IsDisposed) return;
            _instance = new CloseForm();
            _instance.Show();
            _instance.Refresh();
        }
    }
}
