using System.Windows.Forms;
using Valtevel.Tools.Tasker;

namespace Valtevel.Gui.Controls.Tasker
{
    /// <summary>
    /// Footer strip that shows the job a Tasker is running, with its progress and (if ShowState) its state text.
    /// </summary>
    public class PanTaskControl : UserControl
    {
        private readonly Label jobLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Right, Width = 150, Visible = false };
        private Valtevel.Tools.Tasker.Tasker _Tasker;

        public PanTaskControl() {
            Controls.Add(jobLabel);
            Controls.Add(progressBar);
        }

        public bool ShowState { get; set; }

        public Valtevel.Tools.Tasker.Tasker Tasker {
            get => _Tasker;
            set {
                if (_Tasker != null) {
                    _Tasker.OnJobStarted -= JobStarted;
                    _Tasker.OnJobFinished -= JobFinished;
                }
                _Tasker = value;
                if (_Tasker != null) {
                    _Tasker.OnJobStarted += JobStarted;
                    _Tasker.OnJobFinished += JobFinished;
                }
            }
        }

        private void JobStarted(object sender, TaskJob job) {
            job.ProgressChanged += JobProgressChanged;
            Show(job);
        }

        private void JobFinished(object sender, TaskJob job) {
            job.ProgressChanged -= JobProgressChanged;
            Show(null);
        }

        private void JobProgressChanged(object sender, TaskJob job) => Show(job);

        /// <summary>Shows the job (null: none running) on the control's thread.</summary>
        private void Show(TaskJob job) {
            if (IsDisposed) return;
            if (InvokeRequired) {
                if (IsHandleCreated) BeginInvoke((MethodInvoker)(() => Show(job)));
                return;
            }
            jobLabel.Text = job == null ? "" : job.Name + (ShowState && job.State != null ? ": " + job.State : "");
            progressBar.Visible = job?.MaxProgress > 0;
            if (progressBar.Visible) {
                progressBar.Maximum = job.MaxProgress.Value;
                progressBar.Value = System.Math.Max(0, System.Math.Min(job.CurrentProgress, job.MaxProgress.Value));
            }
        }
    }
}
