/*
 * Stores each message that passes the threshold in a dictionary, keyed by a running count that
 * starts at 1. The category is not kept.
 */
using System.Collections.Generic;

namespace Valtevel.Core.Logging
{
    public class MemLogger : AbstractLogger
    {
        private Dictionary<int, string> logs = new Dictionary<int, string>();

        private int counter = 0;

        public MemLogger(string name,int level) : base(name,level)
        {

        }

        protected override void LogMessage(string category, string message)
        {
            // The lock keeps each counter increment paired with its insert, so concurrent calls
            // never reuse a key.
            lock (this)
            {
                counter++;
                logs.Add(counter, message);
            }
        }
    }

}
