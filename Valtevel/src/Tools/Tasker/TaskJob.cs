/*
 * Describes one unit of work for a Tasker: the action, its name and group, start and end times,
 * and progress the action reports through SetProgress, which raises ProgressChanged. Running and
 * finished are derived from which times are set.
 */
using System;

namespace Valtevel.Tools.Tasker
{
    public class TaskJob
    {
        public delegate void TaskHandler(object sender, TaskJob job);
        public event TaskHandler ProgressChanged;

        public String Name { get; set; }
        public TaskGroup Group { get; set; }
        public Action<TaskJob> Task { get; set; }
        public DateTime? StartExecution { get; set; }
        public DateTime? EndExecution { get; set; }
        public Tasker Tasker { get; set; }
        public int CurrentProgress { get; set; }
        public int? MaxProgress { get; set; }
        public String State { get; set; }
        public bool IsPrivileged { get; set; }
        public ThreadTools.ThreadJumpInfo JumpInfo { get; set; }

        /// <summary>
        /// False once the tasker running the job is stopped; long jobs check it to end early.
        /// </summary>
        public bool ShouldRun => Tasker?.IsRunning ?? true;

        public bool IsRunning
        { 
            get
            {
                // A job not yet handed to Tasker.Work has neither time set, so it is neither
                // running nor finished.
                return StartExecution.HasValue && EndExecution.HasValue == false;
            }
        }
        public bool IsFinished
        {
            get
            {
                 return StartExecution.HasValue && EndExecution.HasValue;
            }
        }

        public TaskJob()
        {
        }
        public TaskJob(Action<TaskJob> task, string name = "Task", Tasker owner = null)
        {
            Task = task;
            Name = name;
            // The jump starts on the thread creating the job; Tasker.Work marks its end once the
            // job starts on the worker thread.
            JumpInfo = ThreadTools.StartJump();
            StartExecution = null;
            EndExecution = null;
            // Without an owner the shared Tasker.Instance is used, which is created and started on
            // first access.
            Tasker = owner ?? Tasker.Instance;
            State = null;
            CurrentProgress = 0;
            MaxProgress = null;
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread, which is the worker thread when
        /// called from the action.
        /// </summary>
        public void SetProgress(int progress, string state)
        {
            State = state;
            CurrentProgress = progress;
            if (ProgressChanged != null)
                ProgressChanged(this, this);
        }
        /// <summary>
        /// Changes only the state text; CurrentProgress keeps its value.
        /// </summary>
        public void SetProgress(string state)
        {
            State = state;
            if (ProgressChanged != null)
                ProgressChanged(this, this);
        }

        public override string ToString()
        {
            // A finished job shows its start time and the TimeSpan from StartExecution to
            // EndExecution.
            return this.Name + (StartExecution == null ? " not started yet" : (" started @ " + StartExecution.Value.ToString() + (EndExecution == null ? " and is running" : " and was executed in " + (EndExecution.Value - StartExecution.Value))));
        }
    }
}
