/*
 * Gathers run-time counters and timing statistics and renders them as a text report. Up counts
 * named events per category. Start and Stop bracket a timed section and are matched per thread and
 * per name by a nesting level, so nested sections of the same name are timed separately, and Stop
 * folds each measured duration into a PerformanceInfo keyed by name and level. CreateLogAndReset
 * swaps out the collected data, formats it and starts a new period. While Enabled is false the
 * recording methods do nothing and the report is null, and three separate lock objects guard the
 * counters, the stack data and the statistics.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace Valtevel.Tools
{
    public class PerformanceTools
    {
        /// <summary>
        /// Aggregated timings for one name at one nesting level; all times are milliseconds read
        /// from the shared stopwatch.
        /// </summary>
        public class PerformanceInfo
        {
            /// <summary>
            /// Header that lines up with Row: four columns padded to 10 characters, the error
            /// column padded to 7, then the name, with a dashed separator line below.
            /// </summary>
            public static string Title { get { return "Calls".PadLeft(10) + "|" + "Max.".PadLeft(10) + "|" + "Avg.".PadLeft(10) + "|" + "Total.".PadLeft(10) + "|" + "Errors".PadLeft(7) + "| Name" + Environment.NewLine + new string('-', 10) + "+" + new string('-', 10) + "+" + new string('-', 10)  + "+" + new string('-', 10) + "+" +  new string('-', 7) + "+" + new string('-', 10); } }

            public string Name { get; set; }
            public int StackHeight { get; set; }
            public long MaxTime { get; set; }
            public long TotalTime { get; set; }
            public int NumberOfCalls { get; set; }

            public int ErrorCount { get; set; }

            /// <summary>
            /// The average is the integer division of TotalTime by NumberOfCalls, or 0 when there
            /// are no calls, so 3 calls totalling 10 ms show 3. The name is printed as name#level,
            /// the same form as the PerformanceInfos key.
            /// </summary>
            public string Row
            {
                get
                {
                    long avg = 0;
                    if (NumberOfCalls > 0)
                    {
                        avg = TotalTime / NumberOfCalls;
                    }

                    return string.Format("{0}|{1}|{2}|{3}|{4}| {5}#{6}", NumberOfCalls.ToString().PadLeft(10), MaxTime.ToString().PadLeft(10), avg.ToString().PadLeft(10), TotalTime.ToString().PadLeft(10), ErrorCount.ToString().PadLeft(7), Name, StackHeight);
                }
            }

            /// <summary>
            /// Gives the same figures as Row in labelled form, but without the total time.
            /// </summary>
            public override string ToString()
            {
                long avg = 0;
                if(NumberOfCalls > 0)
                {
                    avg = TotalTime / NumberOfCalls;
                }

                return string.Format("calls: {0} - max: {1}ms - avg: {2}ms - errors: {3} - name: {4}#{5}", NumberOfCalls.ToString().PadLeft(10), MaxTime.ToString().PadLeft(10), avg.ToString().PadLeft(10), ErrorCount.ToString().PadLeft(5), Name, StackHeight);
            }
        }

        /// <summary>
        /// Stopwatch reading in milliseconds at the last report. It starts at 0, so the first
        /// report measures from the type's static initialization.
        /// </summary>
        private static long LastReset { get; set; }

        public static bool Enabled { get; set; } = false;


        private static object SyncCounter = new object();
        public static string DefaultCategory = "#DEFAULT#";
        /// <summary>
        /// Maps a category to event names and their counts, and is filled by Up.
        /// </summary>
        public static Dictionary<string, Dictionary<string, int>> Counter { get; set; } = new Dictionary<string, Dictionary<string, int>>();

        /// <summary>
        /// A single stopwatch, started by the static constructor and never stopped; every start,
        /// end and report time is its ElapsedMilliseconds.
        /// </summary>
        private static Stopwatch Watch = new Stopwatch();

        private static object SyncStack = new object();
        /// <summary>
        /// For each managed thread id, the current nesting depth of each open section name.
        /// </summary>
        public static Dictionary<int, Dictionary<string, int>> StackLevel { get; set; } = new Dictionary<int, Dictionary<string, int>>();
        /// <summary>
        /// For each thread id and name, the start time recorded at each nesting level, so an inner
        /// Start of the same name does not overwrite the outer one.
        /// </summary>
        public static Dictionary<int, Dictionary<string, Dictionary<int, long>>> StartTime { get; set; } = new Dictionary<int, Dictionary<string, Dictionary<int, long>>>();


        private static object SyncInfo = new object();
        public static Dictionary<string, PerformanceInfo> PerformanceInfos { get; set; } = new Dictionary<string, PerformanceInfo>();

        static PerformanceTools()
        {
            Watch.Start();
        }

        /// <summary>
        /// A null category becomes DefaultCategory. The first Up for a name sets its count to 1,
        /// and each later one adds 1.
        /// </summary>
        public static void Up(string name, string category = null)
        {
            if (Enabled)
            {
                if(category == null)
                {
                    category = DefaultCategory;
                }
            
                lock (SyncCounter)
                {
                    Dictionary<string, int> dict;
                    if (!Counter.TryGetValue(category, out dict))
                    {
                        dict = new Dictionary<string, int>();
                        Counter[category] = dict;
                        dict[name] = 1;
                    }
                    else
                    {
                        int val = 0;
                        if (!dict.TryGetValue(name, out val))
                        {
                            dict[name] = 1;
                        }
                        else
                        {
                            dict[name] = val + 1;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// A null name is ignored. Each Start raises the depth for this thread and name, and the
        /// time is stored under the new level: the first Start gives level 1, and a nested Start of
        /// the same name before its Stop gives level 2.
        /// </summary>
        public static void Start(string name)
        {
            if (Enabled)
            {
                if (name != null)
                {
                    var t = Thread.CurrentThread.ManagedThreadId;
                    lock (SyncStack)
                    {
                        Dictionary<string, int> d;
                        int level = 0;
                        if (!StackLevel.TryGetValue(t, out d))
                        {
                            d = new Dictionary<string, int>();
                            StackLevel[t] = d;
                            d[name] = 1;
                            level = 1;
                        }
                        else
                        {
                            int l = 0;
                            if (!d.TryGetValue(name, out l))
                            {
                                d[name] = 1;
                                level = 1;
                            }
                            else
                            {
                                level = l + 1;
                                d[name] = level;
                            }
                        }


                        Dictionary<string, Dictionary<int, long>> s;
                        if (!StartTime.TryGetValue(t, out s))
                        {
                            s = new Dictionary<string, Dictionary<int, long>>();
                            StartTime[t] = s;
                        }
                        Dictionary<int, long> s2;
                        if (!s.TryGetValue(name, out s2))
                        {
                            s2 = new Dictionary<int, long>();
                            s[name] = s2;
                        }
                        s2[level] = Watch.ElapsedMilliseconds;
                    }
                }
            }
        }

        /// <summary>
        /// Pairs with the most recent open Start of the same name on the same thread. It reads the
        /// current level, lowers the depth by one and looks up the start time stored at that level.
        /// After Start, Start, Stop for name "a", the Stop measures level 2 and leaves the depth at
        /// 1. A Stop with no earlier Start on this thread finds no level and records nothing.
        /// </summary>
        public static void Stop(string name, bool error = false)
        {
            if (Enabled)
            {
                // The end time is read before any lock is taken, so time spent waiting for a lock
                // is not counted in the duration.
                long end = Watch.ElapsedMilliseconds;

                if (name != null)
                {
                    var t = Thread.CurrentThread.ManagedThreadId;
                    int level = -1;
                    long start = -1;
                    lock (SyncStack)
                    {
                        Dictionary<string, int> d;
                        if (StackLevel.TryGetValue(t, out d))
                        {
                            if (d.TryGetValue(name, out level))
                            {
                                d[name] = level - 1;
                            }
                            else
                            {
                                level = -1;
                            }
                        }


                        if (level >= 0)
                        {
                            Dictionary<string, Dictionary<int, long>> s;
                            if (StartTime.TryGetValue(t, out s))
                            {

                                Dictionary<int, long> s2;
                                if (s.TryGetValue(name, out s2))
                                {
                                    if (!s2.TryGetValue(level, out start))
                                    {
                                        start = -1;
                                    }
                                }
                            }
                        }

                    }

                    if (level >= 0 && start >= 0)
                    {
                        PerformanceInfo info = null;
                        // The level is part of the key, so "a#1" and "a#2" are reported as
                        // separate rows.
                        string key = string.Format("{0}#{1}", name, level);
                        lock (SyncInfo)
                        {
                            if (!PerformanceInfos.TryGetValue(key, out info))
                            {
                                info = new PerformanceInfo();
                                info.Name = name;
                                info.StackHeight = level;
                                PerformanceInfos[key] = info;
                            }
                        }

                        // Each PerformanceInfo serves as its own lock, so updates to different
                        // rows do not block each other, and the dictionary lock is held only for
                        // the lookup.
                        lock(info)
                        {
                            long time = (end - start);
                            // Durations under one millisecond come out as 0 and are skipped
                            // entirely, so neither the call nor its error flag is counted. With
                            // start 100, end 100 adds nothing, while end 105 adds one call of 5
                            // ms.
                            if (time > 0)
                            {
                                info.NumberOfCalls++;
                                info.TotalTime += time;

                                if (info.MaxTime < time)
                                {
                                    info.MaxTime = time;
                                }

                                if (error)
                                {
                                    info.ErrorCount++;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Replaces Counter and PerformanceInfos with empty dictionaries under their locks and
        /// formats the old ones, so recording can continue while the report is built. With
        /// fullReset the open-section stack data is dropped too, and any Stop for a section started
        /// before the reset then finds no level and is ignored.
        /// </summary>
        public static string CreateLogAndReset(bool fullReset = false)
        {
            if (Enabled)
            {
                StringBuilder sb = new StringBuilder();

                Dictionary<string, Dictionary<string, int>> old;
                lock (SyncCounter)
                {
                    old = Counter;
                    Counter = new Dictionary<string, Dictionary<string, int>>();
                }


                Dictionary<string, PerformanceInfo> oldInfo;
                lock (SyncInfo)
                {
                    oldInfo = PerformanceInfos;
                    PerformanceInfos = new Dictionary<string, PerformanceInfo>();
                }

                if (fullReset)
                {
                    lock (SyncStack)
                    {
                        StackLevel = new Dictionary<int, Dictionary<string, int>>();
                        StartTime = new Dictionary<int, Dictionary<string, Dictionary<int, long>>>();
                    }
                }

                long ticks = Watch.ElapsedMilliseconds;

                sb.AppendLine("### performance report start ###");
                sb.AppendLine("Time since last report: " + string.Format("{0}", ticks - LastReset).PadLeft(10) + "ms");
                sb.AppendLine("Is full reset: " + fullReset.ToString());
                sb.AppendLine("Counter:");
                // Categories are listed alphabetically and each category's names by count, highest
                // first; each line reads count - [category]name.
                foreach (var kv1 in old.OrderBy(c => c.Key))
                {
                    foreach (var kv2 in kv1.Value.OrderByDescending(c => c.Value))
                    {
                        sb.AppendLine(kv2.Value.ToString().PadLeft(10) + " - [" + kv1.Key + "]" + kv2.Key);
                    }
                }
                sb.AppendLine("Calls:");
                sb.AppendLine(PerformanceInfo.Title);
                // Rows are sorted by number of calls, highest first.
                foreach (var kv in oldInfo.OrderByDescending(i => i.Value.NumberOfCalls))
                {
                    sb.AppendLine(kv.Value.Row);
                }
                sb.AppendLine("### performance report end ###");

                // Marks the start of the next reporting period.
                LastReset = ticks;

                return sb.ToString();
            }
            else
            {
                return null;
            }
        }

    }
}
