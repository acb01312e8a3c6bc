using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Valtevel.Gui.Forms.Internal;

namespace Telveren.TMS.Desktop.Forms
{
    /// <summary>
    /// The splash the framework shows while the program starts (Valtevel.Program.StartupFormType):
    /// icon, application name and version, the step being done and its progress.
    /// </summary>
    public class TMSStartupForm : Form, IStartupForm
    {
        private readonly PictureBox iconBox = new PictureBox { Location = new Point(16, 16), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label nameLabel = new Label { Location = new Point(80, 16), Size = new Size(300, 28), Font = new Font(Control.DefaultFont.FontFamily, 14F, FontStyle.Bold) };
        private readonly Label versionLabel = new Label { Location = new Point(80, 46), Size = new Size(300, 18) };
        private readonly Label infoLabel = new Label { Location = new Point(16, 80), Size = new Size(368, 18) };
        private readonly ProgressBar progressBar = new ProgressBar { Location = new Point(16, 100), Size = new Size(368, 16) };
        private readonly Label subInfoLabel = new Label { Location = new Point(16, 122), Size = new Size(368, 18) };
        private readonly ProgressBar subProgressBar = new ProgressBar { Location = new Point(16, 142), Size = new Size(368, 10) };

        public TMSStartupForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(400, 168);
            Controls.AddRange(new Control[] { iconBox, nameLabel, versionLabel, infoLabel, progressBar, subInfoLabel, subProgressBar });
            var iconFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, License.IconFile);
            if (File.Exists(iconFile)) Icon = new Icon(iconFile);
        }

        public new Icon Icon
        {
            get => base.Icon;
            set { base.Icon = value; iconBox.Image = value?.ToBitmap(); }
        }

        public int Progress { get => progressBar.Value; set => progressBar.Value = Math.Max(0, Math.Min(100, value)); }

        public int SubProgress { get => subProgressBar.Value; set => subProgressBar.Value = Math.Max(0, Math.Min(100, value)); }

        public Valtevel.Version Version { set => versionLabel.Text = "Version " + value; }

        public string ApplicationName { get => nameLabel.Text; set => Text = nameLabel.Text = value; }

        public string InfoText { get => infoLabel.Text; set { infoLabel.Text = value; infoLabel.Refresh(); Application.DoEvents(); } }

        public string SubInfoText { get => subInfoLabel.Text; set { subInfoLabel.Text = value; subInfoLabel.Refresh(); } }

        public void SetProgress(int progress, string text)
        {
            Progress = progress;
            InfoText = text;
        }

        public void SetSubProgress(int progress, string text)
        {
            SubProgress = progress;
            SubInfoText = text;
        }
    }
}
