using System;
using System.Threading;

namespace Valtevel.Core {
    
    /// <summary>
    /// Represents a Thread, with some additional information for the Thread Manager
    /// </summary>
    public class PanThreadInfo {
        /// <summary>
        /// Gets or sets the Start Time
        /// </summary>
        public DateTime Started { get; set; }
        /// <summary>
        /// Gets or sets the Thread
        /// </summary>
        public Thread Thread { get; set; }
        /// <summary>
        /// Gets or sets the Max Seconds
        /// </summary>
        public int? MaxSeconds { get; set; }

        /// <summary>
        /// Constructs a Thread Info with a Thread and optionally Maximum Seconds before abortment
        /// </summary>
        public PanThreadInfo(Thread thread, int? maxSeconds) {
            // The start time is the local time this object is constructed, and MaxSeconds counts
            // from here. A null MaxSeconds means the thread has no time limit.
            this.Started = DateTime.Now;
            this.Thread = thread;
            this.MaxSeconds = maxSeconds;
        }
    }
}
