using System;
using System.Drawing;
using System.Windows.Forms;
using Valtevel.Tools.Tasker;

namespace Valtevel.Gui.Controls.Tasker
{
    /// <summary>
    /// One line of the task window: the job's name, its state text and a progress bar, updated
    /// when the job reports progress (from any thread).
    /// </summary>
    public class PanTaskPanel : Panel
    {
        private readonly Label _nameLabel = new Label { Dock = DockStyle.Top, Height = 18, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label _stateLabel = new Label { Dock = DockStyle.Top, Height = 18 };
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 12 };

        public TaskJob Job { get; private set; }

        public PanTaskPanel(TaskJob job)
        {
            Job = job;
            Height = 56;
            Padding = new Padding(4);
            Controls.Add(_progressBar);
            Controls.Add(_stateLabel);
            Controls.Add(_nameLabel);
            foreach (Control c in Controls) c.Click += (o, e) => OnClick(e);
            job.ProgressChanged += Job_ProgressChanged;
            ShowJob();
        }

        private void Job_ProgressChanged(object sender, TaskJob job)
        {
            if (IsDisposed) return;
            if (InvokeRequired) BeginInvoke(new Action(ShowJob));
            else ShowJob();
        }

        private void ShowJob()
        {
            _nameLabel.Text = Job.Name;
            _stateLabel.Text = Job.State ?? (Job.IsRunning ? "Läuft" : "In der Warteschlange");
            if (Job.MaxProgress.HasValue && Job.MaxProgress.Value > 0)
            {
                _progressBar.Style = ProgressBarStyle.Continuous;
                _progressBar.Maximum = Job.MaxProgress.Value;
                _progressBar.Value = Math.Max(0, Math.Min(Job.MaxProgress.Value, Job.CurrentProgress));
            }
            else
                _progressBar.Style = ProgressBarStyle.Marquee;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Job.ProgressChanged -= Job_ProgressChanged;
            base.Dispose(disposing);
        }
    }
}
