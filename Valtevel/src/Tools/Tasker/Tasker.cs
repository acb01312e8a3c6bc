/*
 * Runs jobs one at a time on a single background thread: Add appends them to a locked queue, and
 * Schedule takes the oldest, runs it through Work and sleeps 50 ms per pass. Events report added,
 * started and finished jobs. Stop clears the thread reference so the loop ends after its current
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Valtevel.Gui.Forms;

namespace Valtevel.Tools.Tasker
{
    public class Tasker
    {
        public delegate void TaskHandler(object sender, TaskJob job);

        public event TaskHandler OnJobAdded;
        public event TaskHandler OnJobStarted;
        public event TaskHandler OnJobFinished;
        public Thread Thread { get; set; }

        /// <summary>
        /// Created on first access; the constructor starts its worker thread right away.
        /// </summary>
        public static Tasker Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new Tasker();

                return _instance;
            }
        }
        /// <summary>
        /// An error of a job, with the jump that handed the job to the tasker thread.
        /// </summary>
        public class TaskerException : Exception
        {
            public ThreadTools.ThreadJumpInfo JumpInfo { get; }

            public TaskerException(Exception inner, ThreadTools.ThreadJumpInfo jumpInfo) : base(inner.Message, inner)
            {
                JumpInfo = jumpInfo;
            }
        }

        public string Name { get; set; }
        /// <summary>
        /// Guarded by lock(this) in every member of this class that touches it.
        /// </summary>
        public List<TaskJob> QueuedJobs = new List<TaskJob>();
        public TaskJob CurrentJob { get; set; }


        /// <summary>
        /// Returns a copy: queued jobs in queue order, then the running job, so callers can iterate
        /// while the worker changes the queue.
        /// </summary>
        public List<TaskJob> Jobs
        {
            get
            {
                List<TaskJob> jobs = new List<TaskJob>();

                lock (this)
                {
                    foreach (TaskJob queuedJob in QueuedJobs)
                        jobs.Add(queuedJob);

                    TaskJob currentJob = CurrentJob;
                    if (currentJob != null)
                        jobs.Add(currentJob);
                }

                return jobs;
            }
        }

        /// <summary>
        /// True as long as a thread reference is held; Stop clears it before the worker has ended.
        /// </summary>
        public bool IsRunning { get { return Thread != null; } }

        private static Tasker _instance = null;

        public Tasker(string name = null)
        {
            this.Name = name;
            Start();
        }

        /// <summary>
        /// A repeated call keeps the existing thread but still discards all queued jobs, because
        /// the queue is replaced either way.
        /// </summary>
        public void Start()
        {
            lock (this)
            {
                if (Thread == null)
                {
                    Thread = new Thread(Schedule);
                    Thread.IsBackground = true;
                    Thread.Name = "Tasker_" + (Name ?? "#Unnamed#");
                    Thread.Start();
                }

                QueuedJobs = new List<TaskJob>();
            }
        }

        /// <summary>
        /// The reference is cleared under the lock and the join happens outside it, so the worker
        /// can still take the lock to end its pass; called from the worker itself, it skips the
        /// join, which would never return.
        /// </summary>
        public void Stop()
        {
            Thread thread;
            lock (this)
            {
                thread = Thread;
                Thread = null;
            }

            if (thread != null && thread != Thread.CurrentThread)
                thread.Join();
        }

        public TaskJob Add(Action<TaskJob> job)
        {
            return Add(job, "Unbenannt");
        }
        public TaskJob Add(Action<TaskJob> action, string name)
        {
            return Add(action, name, null);
        }

        public TaskJob Add(Action<TaskJob> action, string name, TaskGroup group)
        {
            TaskJob job = new TaskJob(action, name, this);
            job.Group = group;

            lock (this)
            {
                this.QueuedJobs.Add(job);
            }

            // Raised outside the lock on the caller's thread; the worker may already have started
            // the job by then.
            if (this.OnJobAdded != null)
                this.OnJobAdded(this, job);

            return job;
        }

        /// <summary>
        /// The job keeps its own Tasker until Work sets it to this one.
        /// </summary>
        public TaskJob Add(TaskJob job, TaskGroup group)
        {
            job.Group = group;

            lock (this)
            {
                this.QueuedJobs.Add(job);
            }

            if (this.OnJobAdded != null)
                this.OnJobAdded(this, job);

            return job;
        }
        /// <summary>
        /// Only a still-queued job is removed; OnJobFinished then fires inside the lock with
        /// EndExecution unset.
        /// </summary>
        public void Remove(TaskJob job)
        {
            lock (this)
            {
                if (this.QueuedJobs.Contains(job))
                {
                    QueuedJobs.Remove(job);
                    if (OnJobFinished != null)
                        OnJobFinished(this, job);
                }
            }
        }

        #region Private

        /// <summary>
        /// Each pass takes at most one job, oldest first, then sleeps 50 ms, so working through
        /// three jobs includes three sleeps. IsRunning is checked only after a pass, so a job
        /// running when Stop is called is finished.
        /// </summary>
        private void Schedule()
        {
            try
            {
                do
                {
                    CurrentJob = null;

                    lock (this)
                    {
                        if (QueuedJobs.Count > 0)
                        {
                            CurrentJob = QueuedJobs.First();
                            QueuedJobs.Remove(CurrentJob);
                        }
                    }

                    if (CurrentJob != null)
                    {
                        Work(CurrentJob);
                        CurrentJob = null;
                    }

                    Idle();
                }
                while (IsRunning);
            }
            catch (ThreadAbortException) { } // Mono aborts background threads when the program ends
            catch (Exception ex)
            {
                ErrorForm.ShowError(ex);
            }
        }

        private void Idle()
        {
            Thread.Sleep(50);
        }

        /// <summary>
        /// Setting Tasker makes the job's ShouldRun follow this tasker, and StartExecution is set
        /// before OnJobStarted so IsRunning is already true for its handlers.
        /// </summary>
        private void Work(TaskJob job)
        {
            if (job != null)
            {
                try
                {
                    job.Tasker = this;
                    job.StartExecution = DateTime.Now;
                    if (OnJobStarted != null)
                        OnJobStarted.Invoke(this, job);
                    job.JumpInfo?.MarkEnd();
                    job.SetProgress("Initialisiere Task");
                    job.Task(job);
                }
                catch (ThreadAbortException) { }
                catch (Exception ex)
                {
                    // Wraps the error with the jump taken when the job was created, keeping the
                    // original as inner exception and message.
                    ErrorForm.ShowError(new TaskerException(ex, job.JumpInfo));
                }
                finally
                {
                    // EndExecution is set whether the action succeeded, failed or was aborted, and
                    // errors of OnJobFinished handlers are swallowed.
                    try
                    {
                        job.EndExecution = DateTime.Now;
                        if (OnJobFinished != null)
                            OnJobFinished.Invoke(this, job);
                    }
                    catch { }
                }
            }
        }

        #endregion
    }
}
