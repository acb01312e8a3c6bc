/*
 * Runs each action once after a delay, using a single System.Threading.Timer and target times in
 * milliseconds on a stopwatch started with the singleton. Add wraps the action in a job, files the
 * job under a time key in a sorted list under the sync lock, and re-arms the timer for the
 * earliest key. Work removes the earliest group once its time has come, re-arms for the next key
 * and then runs the jobs. A job holds its action either through a WeakReference, so an action that
 * nothing else keeps alive is skipped, or strongly. A Precision other than Exact lets a job join
 * an existing nearby group, so fewer separate wakeups are scheduled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Valtevel.Tools
{
    public class Chronos
    {
        Timer timer;
        object sync;
        /// <summary>
        /// Keys are stopwatch milliseconds at which a group runs, and each list holds the jobs
        /// sharing that key; it is read and changed only under sync.
        /// </summary>
        SortedList<long, List<ChronosJob>> chronosJobs;
        /// <summary>
        /// Started once and never reset, so every offset and key is measured on the same clock.
        /// </summary>
        Stopwatch stopWatch;
        /// <summary>
        /// Accumulates only the time spent running jobs inside Work.
        /// </summary>
        Stopwatch runningTime;


        public static Chronos Instance { get; private set; }


        static Chronos()
        {
            Instance = new Chronos();
        }
        private Chronos()
        {
            // Created disarmed (due time and period -1); each Change call with period -1 arms it
            // for a single firing.
            timer = new Timer(Work, null, -1, -1);
            sync = new object();
            chronosJobs = new SortedList<long, List<ChronosJob>>();
            stopWatch = new Stopwatch();
            stopWatch.Start();
            runningTime = new Stopwatch();
        }

        public ChronosJob Add(Action task, TimeSpan dueWithin, string name = "#unnamed#", bool weakRef = true, Precision precision = null)
        {
            precision = precision ?? Precision.Exact;
            // weakRef defaults to true, so a lambda that nothing else references may be collected,
            // and its job then does nothing when its time comes.
            ChronosJob job = !weakRef ? new StableJob(task, stopWatch.ElapsedMilliseconds, (long)dueWithin.TotalMilliseconds, name) : (ChronosJob)new WeakJob(task, stopWatch.ElapsedMilliseconds, (long)dueWithin.TotalMilliseconds, name);
            job.Precision = precision;
            lock (sync)
            {
                if(precision == Precision.Exact)
                {
                    if (!chronosJobs.ContainsKey(job.TargetExecution))
                        chronosJobs.Add(job.TargetExecution, new List<ChronosJob>());
                    job.PlannedExecution = job.TargetExecution;
                    chronosJobs[job.TargetExecution].Add(job);
                }
                else
                {
                    // The window is built from the delay and shifted by the creation time. For
                    // example, EnergySaving with Due 1000 and Offset 5000 targets 6000 and accepts
                    // any key from 5700 to 6300.
                    long min = precision.Min(job.Due) + job.Offset;
                    long max = precision.Max(job.Due) + job.Offset;
                    // A negative result is the complement of the insertion point, and ~ turns it
                    // into the index of the first key after the target.
                    int ind = BinarySearchIndexOf<long>(chronosJobs.Keys, job.TargetExecution);
                    bool added = false;
                    if(ind < 0)
                        ind = ~ind;
                    // The first key at or after the target is preferred when it is not beyond max;
                    // otherwise the last earlier key is tried if it is not below min, and only
                    // then is a key of the job's own created.
                    if(ind < chronosJobs.Count)
                    {
                        var t = chronosJobs.Keys[ind];
                        if(t <= max)
                        {
                            job.PlannedExecution = t;
                            chronosJobs[t].Add(job);
                            added = true;
                        }
                    }
                    if(!added && ind > 0)
                    {
                        var t = chronosJobs.Keys[ind - 1];
                        if (t >= min)
                        {
                            job.PlannedExecution = t;
                            chronosJobs[t].Add(job);
                            added = true;
                        }
                    }
                    if (!added)
                    {
                        if (!chronosJobs.ContainsKey(job.TargetExecution))
                            chronosJobs.Add(job.TargetExecution, new List<ChronosJob>());
                        job.PlannedExecution = job.TargetExecution;
                        chronosJobs[job.TargetExecution].Add(job);
                    }

                }
                // Re-arms for the earliest key after every add; a key already in the past makes
                // the timer fire at once.
                var fc = chronosJobs.Keys.Min() - stopWatch.ElapsedMilliseconds;
                timer.Change(fc < 0 ? 0 : fc, -1);
            }
            return job;
        }
        /// <summary>
        /// Binary search over a sorted list that returns the index of value, or the bitwise
        /// complement of where it would be inserted. For example, keys 10, 20 and 30 with value 25
        /// give ~2.
        /// </summary>
        static int BinarySearchIndexOf<T>(IList<T> list, T value, IComparer<T> comparer = null)
        {
            if (list == null)

                throw new ArgumentNullException("list");



            comparer = comparer ?? Comparer<T>.Default;



            int low = 0;

            int high = list.Count - 1;



            while (low <= high)
            {
                int mid = low + (high - low) / 2;

                var comparison = comparer.Compare(value, list[mid]);

                if (comparison == 0)
                    return mid;
                else if (comparison < 0)
                    high = mid - 1;

                else
                    low = mid + 1;

            }



            return ~low;
        }


        public ChronosJob Add(Action job, int milliseconds, string name = "#unnamed#", bool weakRef = true, Precision precision = null)
        {
            // Only converts milliseconds to a TimeSpan, so weakRef still defaults to true here.
            return Add(job, new TimeSpan(0, 0, 0, 0, milliseconds), name, weakRef, precision);
        }

        /// <summary>
        /// Takes out only the earliest group under the lock and re-arms before running, so jobs run
        /// outside the lock and Add may be called from them.
        /// </summary>
        /// <summary>
        /// Adds a job under a label. Unless existing is true, pending jobs of the same label are
        /// removed first, so the label is scheduled once.
        /// </summary>
        public ChronosJob Add(Action job, long interval, string label, bool existing)
        {
            if (!existing)
                Remove(label);
            return Add(job, TimeSpan.FromMilliseconds(interval), label, true);
        }

        /// <summary>
        /// Removes every pending job with this name; returns how many there were.
        /// </summary>
        public int Remove(string name)
        {
            int count = 0;
            lock (sync)
            {
                // Keys are copied so that the lists can be changed while iterating. Keys left
                // empty stay in place until Work takes them and runs no job.
                foreach (var key in chronosJobs.Keys.ToList())
                {
                    foreach (var job in chronosJobs[key].Where(j => j.Name == name).ToList())
                    {
                        // Marks the job removed and drops its action, so a caller still holding
                        // the returned job cannot make it run.
                        job.Remove();
                        chronosJobs[key].Remove(job);
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Runs the action once after the given milliseconds. The job is held strongly, so a
        /// method group passed here is not collected before it runs.
        /// </summary>
        public static ChronosJob AddJob(Action job, int milliseconds, string name) => Instance.Add(job, milliseconds, name, false);

        public static int RemoveJob(string name) => Instance.Remove(name);

        void Work(object stateInfo)
        {
            List<ChronosJob> jobs;
            lock (sync)
            {
                if (chronosJobs.Count == 0)
                    return;

                long min = chronosJobs.Keys.Min();
                long wait = min - stopWatch.ElapsedMilliseconds;
                // If the earliest key is still ahead, the call only re-arms for the remaining wait
                // and runs nothing.
                if (wait > 0)
                {
                    timer.Change(wait, -1);
                    return;
                }
                // The group leaves the list before it runs, so jobs added from inside a running
                // action go into other groups.
                jobs = chronosJobs[min];
                chronosJobs.Remove(min);

                if (chronosJobs.Count > 0)
                {
                    long min2 = chronosJobs.Keys.Min();
                    long waitms = min2 - stopWatch.ElapsedMilliseconds;
                    timer.Change(waitms < 0 ? 0 : waitms, -1);
                }
                else
                    timer.Change(-1, -1);
            }
            // runningTime starts and stops around each batch, so ElapsedMillisecondsRunningTime is
            // the total across all batches.
            runningTime.Start();
            foreach (var job in jobs)
            {
                // Both Execute implementations catch the action's exception into the job, so one
                // failing job does not stop the rest of its group.
                job.Execute();
                MemoryTools.Observe(job, "Executed ChronosJob " + job.Name);
            }
            runningTime.Stop();
        }

        public long ElapsedMillisecondsSinceStart => stopWatch.ElapsedMilliseconds;
        public long ElapsedMillisecondsRunningTime => runningTime.ElapsedMilliseconds;


        /// <summary>
        /// Snapshot taken under the lock, with each group's list copied, so callers can enumerate
        /// it while jobs are added or run; the job objects themselves are not copied.
        /// </summary>
        public SortedList<long, List<ChronosJob>> CurrentList
        {
            get
            {
                lock (sync)
                {
                    return new SortedList<long, List<ChronosJob>>(chronosJobs.ToDictionary(l => l.Key, l => l.Value.ToList()));
                }
            }
        }


        /// <summary>
        /// Min and Max map a delay to the earliest and latest delay it accepts; EnergySaving uses
        /// integer 70% and 130%, so 1000 ms gives 700 to 1300 ms. Add compares a Precision by
        /// reference, so only the Exact instance itself takes the exact path.
        /// </summary>
        public class Precision
        {
            public static Precision Exact { get; } = new Precision() { Name = "Exact", Min = t => t, Max = t => t };
            public static Precision EnergySaving { get; } = new Precision() { Name = "EnergySaving", Min = t => t * 7 / 10, Max = t => t * 13 / 10 };

            public Func<long, long> Min { get; set; }
            public Func<long, long> Max { get; set; }

            public string Name { get; set; } = "#unnamed#";
            public override string ToString() => Name;
        }


        /// <summary>
        /// Offset is the stopwatch reading at creation, Due is the requested delay and
        /// TargetExecution is their sum. PlannedExecution is the key the job was filed under, which
        /// a loose Precision can move away from the target. ThreadJumpInfo is started at
        /// construction and marked ended just before the action runs.
        /// </summary>
        public abstract class ChronosJob
        {
            public long Offset { get; set; }
            public long Due { get; set; }
            public long TargetExecution => Offset + Due;
            public long PlannedExecution { get; set; }
            public string Name { get; set; }
            public DateTime? StartExecution { get; set; }
            public DateTime? EndExecution { get; set; }
            public bool Removed { get; set; }
            public Exception Exception { get; set; }
            public ThreadTools.ThreadJumpInfo ThreadJumpInfo { get; set; }
            public static bool ObserveMemory { get; set; } = false;
            public abstract string TypeFormatted { get; }
            public Precision Precision { get; set; }


            public ChronosJob(long offset, long due, string name)
            {
                Offset = offset;
                Due = due;
                Name = name;
                StartExecution = null;
                EndExecution = null;

                ThreadJumpInfo = ThreadTools.StartJump();
            }

            public abstract void Execute();
            public abstract void Remove();
            /// <summary>
            /// Shows a caught exception first, then removal, then the run state with its elapsed
            /// time.
            /// </summary>
            public override string ToString()
            {
                return Name + (Exception != null ? Exception.ToString() : (Removed ? "Removed" : (StartExecution == null ? " not started yet" : $" started @ {StartExecution.Value}" + (EndExecution == null ? " and is running" : $" and was executed in {EndExecution.Value - StartExecution.Value}"))));
            }
        }



        /// <summary>
        /// Holds the action only through a WeakReference. Once the delegate is collected, Execute
        /// does nothing and ToString reports the reference as collected.
        /// </summary>
        public class WeakJob : ChronosJob
        {
            public WeakReference WeakReference { get; set; }
            public Action Task => (Action)WeakReference?.Target;
            public override string TypeFormatted => "Weak - " + (WeakReference?.Target != null ? "Alive" : "Dead");


            public WeakJob(Action task, long offset, long due, string name) : base(offset, due, name)
            {
                WeakReference = new WeakReference(task);
            }


            /// <summary>
            /// Locking on the job makes Execute and Remove exclusive, so a job is either removed
            /// before it starts or runs to completion first. The target is read into a local once,
            /// so it cannot become null between the check and the call.
            /// </summary>
            public override void Execute()
            {
                lock (this)
                {
                    if (!Removed)
                    {
                        var task = Task;
                        if (task != null)
                        {
                            try
                            {
                                ThreadJumpInfo?.MarkEnd();
                                StartExecution = DateTime.Now;
                                task();
                                EndExecution = DateTime.Now;
                            }
                            catch (Exception ex)
                            {
                                Exception = ex;
                            }
                        }
                    }
                }
            }

            public override void Remove()
            {
                lock (this)
                {
                    Removed = true;
                    WeakReference = null;
                }
            }

            public override string ToString() => "WeakRef: " + ((WeakReference?.IsAlive ?? true) ? base.ToString() : "Reference Collected");
        }


        public class StableJob : ChronosJob
        {
            public Action Task { get; set; }
            public StableJob(Action task, long offset, long due, string name) : base(offset, due, name)
            {
                Task = task;
            }

            public override string TypeFormatted => "Stable";

            /// <summary>
            /// Follows the same flow as WeakJob, but the action stays reachable until Remove clears
            /// it under the same lock.
            /// </summary>
            public override void Execute()
            {
                lock (this)
                {
                    if (!Removed)
                    {
                        try
                        {
                            ThreadJumpInfo?.MarkEnd();
                            StartExecution = DateTime.Now;
                            Task();
                            EndExecution = DateTime.Now;
                        }
                        catch (Exception ex)
                        {
                            Exception = ex;
                        }
                    }
                }
            }

            public override void Remove()
            {
                lock (this)
                {
                    Removed = true;
                    Task = null;
                }
            }
            public override string ToString() => "StableRef: " + base.ToString();
        }


    }
}
