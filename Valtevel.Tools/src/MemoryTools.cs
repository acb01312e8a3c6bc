/*
 * Tracks objects through weak references so a developer can see which registered objects are still
 * alive and for how long. Observe appends entries to a shared static list under a lock. Each time
 * the list outgrows a moving threshold, it drops collected entries and may write a warning with a
 * report to the debug output. CurrentList and Report prune the list under the same lock before
 * reading it. Nothing is recorded while ObserveMemory is false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Valtevel.Tools
{
    public class MemoryTools
    {
        private static object Sync = new object();
        public static List<ObserveInfo> Observations { get; set; } = new List<ObserveInfo>();
        public static bool ObserveMemory { get; set; }
        public static int ObservationAutoWarn { get; set; } = 10000;
        /// <summary>
        /// Starts at 0, so the first Observe call prunes at once; after that CleanObservations sets
        /// it.
        /// </summary>
        public static int ObservationCleanUpSize { get; set; }

        /// <summary>
        /// One registration: a weak reference that does not keep the object alive, a label, and the
        /// time of registration.
        /// </summary>
        public class ObserveInfo
        {
            public WeakReference Reference { get; set; }

            public string Name { get; set; }

            public DateTime CreateTime { get; set; }


            public bool IsAlive { get { return Reference.IsAlive; } }
            public object Obj { get { return Reference.Target; } }

            public ObserveInfo(WeakReference reference, string name)
            {
                Reference = reference;
                Name = name;
                CreateTime = DateTime.Now;
            }

            public TimeSpan ObservedFor { get { return DateTime.Now - CreateTime; } }

            public override string ToString()
            {
                return (IsAlive ? "Alive" : "Dead") + " - Monitored for: " + ObservedFor.ToString() + " - Name: " + Name + "; " + (Reference.Target?.ToString());
            }
        }

        /// <summary>
        /// Takes no lock itself; every caller shown already holds Sync. It keeps live entries in
        /// insertion order and sets the next threshold to twice the survivors, at least 4. For
        /// example, 30 survivors give 60, so the next prune happens when the list reaches 61.
        /// </summary>
        public static void CleanObservations()
        {
            Observations = Observations.Where(o => o.IsAlive).ToList();
            ObservationCleanUpSize = Math.Max(4, Observations.Count * 2);
        }

        public static void Observe(object obj, string name = null)
        {
            if (!ObserveMemory) { return; }

            lock (Sync)
            {
                Observations.Add(new ObserveInfo(new WeakReference(obj), name ?? obj.ToString()));
                var len = Observations.Count;
                if (ObservationCleanUpSize < len)
                {
                    CleanObservations();

                    // len is the count before pruning. The limit doubles after each warning
                    // (10000, then 20000), so a list that keeps growing warns at ever wider steps.
                    // Report takes Sync again, which the reentrant lock allows.
                    if (ObservationAutoWarn < len)
                    {
                        Debug.WriteLine("MemoryTools Warning: Number of observed elements exceeded the limit of " + ObservationAutoWarn + "." + System.Environment.NewLine + MemoryTools.Report());
                        ObservationAutoWarn = ObservationAutoWarn * 2;
                    }
                }
            }
        }

        public static List<ObserveInfo> CurrentList
        {
            get
            {
                if (!ObserveMemory) { return new List<ObserveInfo>(); }

                lock (Sync)
                {
                    CleanObservations();

                    return Observations.ToList();
                }
            }
        }

        public static string Report()
        {
            if (!ObserveMemory) { return "Observation of object is switched off"; }

            var result = new StringBuilder();

            lock (Sync)
            {
                CleanObservations();

                result.AppendLine("Report of the MemoryTool - " + Observations.Count + " objects are monitored. Description of the 10 oldest objects:");

                foreach (var info in Observations.Take(10))
                {
                    result.AppendLine(info.ToString());
                }
            }

            return result.ToString();
        }
    }
}
