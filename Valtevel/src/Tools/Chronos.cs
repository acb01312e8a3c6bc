/*
 * Runs delegates once after a delay on one shared scheduler. Add turns the delay into an absolute
 * due time on a stopwatch, files the job under that time in a sorted table and rearms a single
 * one-shot timer for the earliest due time. When the timer fires, Work takes the earliest group
 * out under the same lock, rearms the timer for the next group and runs the group's jobs outside
 * the lock. Each job records its own start, end or exception, and a weak job lets its delegate be
 * collected before it runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Valtevel.Tools {
    public class Chronos {
        #region StaticInterface
        /// <summary>
        /// Set once by the static constructor; the constructor is private, so this is the only
        /// instance.
        /// </summary>
        public static Chronos Instance { get; private set; }

        static Chronos() {
            Instance = new Chronos();
        }
        #endregion StaticInterface

        #region Variables
        /// <summary>
        /// Created disabled (−1 due time) and only ever armed one-shot with period −1, so each
        /// firing is scheduled explicitly.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Guards chronosJobs and every timer.Change call, since Add runs on callers' threads and
        /// Work on the timer's thread.
        /// </summary>
        private object sync;
        /// <summary>
        /// Keyed by due time in stopwatch milliseconds; jobs due in the same millisecond share one
        /// list and run in the order they were added.
        /// </summary>
        private SortedList<long, List<ChronosJob>> chronosJobs;

        /// <summary>
        /// Due times are measured on this stopwatch rather than the wall clock, so changes to the
        /// system clock do not shift them.
        /// </summary>
        private Stopwatch stopWatch;
        #endregion Variables

        private Chronos() {
            timer = new Timer(new TimerCallback(Work), null, -1, -1);
            sync = new object();
            chronosJobs = new SortedList<long, List<ChronosJob>>();

            stopWatch = new Stopwatch();
            stopWatch.Start();
        }

        public ChronosJob Add(Action task, TimeSpan dueWithin, string name = "#unnamed#", bool weakRef = true) {
            ChronosJob job;
            // The fractional part of dueWithin is truncated to whole milliseconds.
            if (weakRef)
                job = new WeakJob(task, (long)dueWithin.TotalMilliseconds + stopWatch.ElapsedMilliseconds, name);
            else
                job = new StableJob(task, (long)dueWithin.TotalMilliseconds + stopWatch.ElapsedMilliseconds, name);

            // Rearming after each insert is needed because the new job may be due before the one
            // the timer is set for; a due time already passed fires at once.
            lock (sync) {
                if (!chronosJobs.ContainsKey(job.Due))
                    chronosJobs.Add(job.Due, new List<ChronosJob>());

                chronosJobs[job.Due].Add(job);

                //Reset the timer
                long nextDue = chronosJobs.Keys.Min() - stopWatch.ElapsedMilliseconds;
                //Works because the key with the smallest due date will be at the beginning
                timer.Change((nextDue < 0 ? 0 : nextDue), -1);
            }

            return job;
        }

        public ChronosJob Add(Action job, int milliseconds, string name = "#unnamed#", bool weakRef = true) {
            return Add(job, new TimeSpan(0, 0, 0, 0, milliseconds), name, weakRef);
        }

        /// <summary>
        /// Timer callback; it can run on a pool thread at the same time as Add.
        /// </summary>
        private void Work(object stateInfo) {
            long nextDue;
            List<ChronosJob> jobList;

            lock (sync) {
                if (chronosJobs.Count == 0)
                    return;

                //Get the list of tasks to run now
                long min = chronosJobs.Keys.Min();
                long wait = min - stopWatch.ElapsedMilliseconds;
                // The timer may fire before the earliest key is due, so it is rearmed for the
                // remaining wait and nothing runs.
                if (wait > 0) {
                    timer.Change(wait, -1);
                    return;
                }
                // Only the earliest group runs per callback; if later groups are already due, the
                // timer is set to 0 and Work runs again for them.
                jobList = chronosJobs[min];

                //Remove the list from memory
                chronosJobs.Remove(min);

                //Set timer if needed
                if (chronosJobs.Count > 0) {
                    nextDue = chronosJobs.Keys.Min();

                    long due = nextDue - stopWatch.ElapsedMilliseconds;

                    timer.Change(due < 0 ? 0 : due, -1);
                }
                else {
                    timer.Change(-1, -1);
                }
            }

            // Jobs run outside the lock, so a job that calls Add does not deadlock and a slow job
            // does not hold up scheduling.
            foreach (ChronosJob job in jobList) {
                job.Execute();
            }
        }

        #region ChronosJobImpl
        /// <summary>
        /// Holds the schedule key and the execution record; changing Due after Add does not move
        /// the job, which stays filed under its old value.
        /// </summary>
        public abstract class ChronosJob {

            public long Due { get; set; }
            public string Name { get; set; }
            public DateTime? StartExecution { get; set; }
            public DateTime? EndExecution { get; set; }
            /// <summary>
            /// Set by Remove; the job stays in the schedule, but Execute then does nothing.
            /// </summary>
            public bool Removed { get; set; }

            /// <summary>
            /// Exception thrown by the delegate, kept here instead of reaching the timer thread;
            /// EndExecution then stays null.
            /// </summary>
            public Exception Exception { get; set; }

            public ChronosJob(long due, string name) {
                this.Due = due;
                this.Name = name;

                this.StartExecution = null;
                this.EndExecution = null;
            }

            public abstract void Execute();

            public abstract void Remove();

            /// <summary>
            /// Reports, in this precedence, the exception, removal, not started, running, or
            /// finished with its duration.
            /// </summary>
            public override string ToString() {
                return Name +
                    (Exception != null ? Exception.ToString() :
                    (Removed ? "Removed" : (StartExecution == null ? " not started yet" : " started @ " + StartExecution.ToString() +
                    (EndExecution == null ? " and is running" : " and was executed in " + (EndExecution.Value - StartExecution.Value))
                    )));
            }
        }

        public class WeakJob : ChronosJob {

            public WeakReference WeakReference { get; set; }
            /// <summary>
            /// Null once the delegate has been collected or after Remove cleared the reference.
            /// </summary>
            public Action Task { get { return (Action)WeakReference?.Target; } }

            public WeakJob(Action task, long due, string name) : base(due, name) {
                WeakReference = new WeakReference(task);
            }

            public override void Execute() {
                // Locking the job makes Execute and Remove exclusive, so Remove either takes
                // effect before the run or waits until it finishes.
                lock (this) {
                    if (!Removed) {
                        var local = Task; //get a hard reference in this scope
                        // A collected delegate is skipped silently, leaving StartExecution null.
                        if (local != null) {
                            try {
                                StartExecution = DateTime.Now;
                                local.Invoke();
                                EndExecution = DateTime.Now;
                            }
                            catch (Exception exc) {
                                Exception = exc;
                            }
                        }
                    }
                }
            }

            public override void Remove() {
                lock (this) {
                    Removed = true;
                    WeakReference = null;
                }
            }

            /// <summary>
            /// A null reference (after Remove) counts as alive here, so removal is still reported
            /// through the base text.
            /// </summary>
            public override string ToString() {
                return "WeakRef: " +
                    (
                    (WeakReference?.IsAlive ?? true) ?
                    base.ToString() :
                    "Reference Collected"
                    );
            }

        }

        /// <summary>
        /// Keeps a strong reference to the delegate, so it runs even if nothing else references it.
        /// </summary>
        public class StableJob : ChronosJob {

            public Action Task { get; set; }

            public StableJob(Action task, long due, string name) : base(due, name) {
                this.Task = task;
            }

            public override void Execute() {
                lock (this) {
                    if (!Removed) {
                        try {
                            StartExecution = DateTime.Now;
                            // A null Task throws inside the try and is recorded as the job's
                            // exception.
                            Task.Invoke();
                            EndExecution = DateTime.Now;
                        }
                        catch (Exception exc) {
                            Exception = exc;
                        }
                    }
                }
            }

            public override void Remove() {
                lock (this) {
                    Removed = true;
                    Task = null;
                }
            }

            public override string ToString() {
                return "StableRef: " + base.ToString();
            }
        }
        #endregion Impl
    }
}
