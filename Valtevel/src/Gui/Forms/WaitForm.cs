using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    /// <summary>
    /// Modeless progress window for long work on the UI thread: a text, a main and a sub progress
    /// bar. SetProgress(null, text) shows an endless bar. Every update repaints at once, because
    /// the caller keeps the message loop busy.
    /// </summary>
    public class WaitForm : Form
    {
        private readonly Label _infoLabel = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 18, Maximum = 100 };
        private readonly Label _subInfoLabel = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
        private readonly ProgressBar _subProgressBar = new ProgressBar { Dock = DockStyle.Top, Height = 12, Maximum = 100, Visible = false };

        public WaitForm(string text) : this(text, null, null)
        {
        }

        /// <param name="text">what is being done</param>
        /// <param name="hideText">caption of a button that hides the window (null: no button)</param>
        /// <param name="title">window title</param>
        public WaitForm(string text, string hideText, string title)
        {
            Text = title ?? Globals.ApplicationName ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 130);
            Padding = new Padding(10);
            _infoLabel.Text = text;
            if (hideText != null)
            {
                var hide = new Button { Text = hideText, Dock = DockStyle.Bottom, Height = 26 };
                hide.Click += (o, e) => Hide();
                Controls.Add(hide);
            }
            Controls.Add(_subProgressBar);
            Controls.Add(_subInfoLabel);
            Controls.Add(_progressBar);
            Controls.Add(_infoLabel);
        }

        public int Progress => _progressBar.Value;

        public string InfoText => _infoLabel.Text;

        /// <summary>
        /// progress in percent, null for an endless bar.
        /// </summary>
        public void SetProgress(int? progress, string text)
        {
            Update(_progressBar, _infoLabel, progress, text);
        }

        /// <summary>
        /// Step i of n.
        /// </summary>
        public void SetProgress(int i, int n, string text)
        {
            SetProgress(n <= 0 ? (int?)null : 100 * i / n, text);
        }

        public void SetSubProgress(int? progress, string text)
        {
            _subInfoLabel.Visible = _subProgressBar.Visible = true;
            Update(_subProgressBar, _subInfoLabel, progress, text);
        }

        public void SetSubProgress(int i, int n, string text)
        {
            SetSubProgress(n <= 0 ? (int?)null : 100 * i / n, text);
        }

        private void Update(ProgressBar bar, Label label, int? progress, string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => Update(bar, label, progress, text)));
                return;
            }
            if (progress.HasValue)
            {
                bar.Style = ProgressBarStyle.Continuous;
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, progress.Value));
            }
            else
                bar.Style = ProgressBarStyle.Marquee;
            if (text != null) label.Text = text;
            if (Visible) Refresh();
        }
    }
}
