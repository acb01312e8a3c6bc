/*
 * Keeps a list of registered threads with their start time and an optional limit in seconds; Clean
 * aborts any thread past its limit and drops entries whose thread is dead, over its limit or fails
 * to be inspected.
 */
using System.Threading;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Core {
    public class PanThreadManager {
        // Fields
        public List<PanThreadInfo> Threads { get; set; } = new List<PanThreadInfo>();

        // Methods

        public void Register(Thread thread, int? maxSeconds = null) {
            PanThreadInfo info = new PanThreadInfo(thread, maxSeconds);
            this.Threads.Add(info);
        }

        public void TryRemove(PanThreadInfo info) {
            try {
                Threads.Remove(info);
            } catch {
            }
        }

        public void Clean() {
            var now = DateTime.Now;

            // Iterates a copy so entries can be removed from Threads during the loop; removing an
            // entry twice does no harm because List.Remove just returns false.
            foreach(var info in this.Threads.ToList()) {
                try {
                    if(info.MaxSeconds != null && info.Started.AddSeconds((int)info.MaxSeconds) < now) {
                        try { info.Thread.Abort(); }
                        catch { }
                        this.TryRemove(info);
                    }

                    if(info.Thread.IsAlive == false) {
                        this.TryRemove(info);
                    }
                }
                catch {
                    this.TryRemove(info);
                }
            }
        }
    }
}
