/*
 * Stores log messages as LogEntry records through the global data manager after first handing them
 * to the base logger. Plain message output is turned off.
 */
using System;
using Valtevel.Core.Model;

namespace Valtevel.Core.Logging
{
    public class DbLogger : AbstractLogger
    {
        public DbLogger() : base()
        {
        }

        public DbLogger(String name, int level) : base(name, level)
        {
        }

        protected override void Log(string category, string message, int level)
        {
            base.Log(category, message, level);
            // Only messages whose level is at or below the logger's Level are stored. For example,
            // Level 3 stores levels 0 to 3. Any failure while building or saving the entry is
            // swallowed.
            if (Level >= level)
            {
                try
                {
                    LogEntry le = Globals.DataManager.Create<LogEntry>(true);
                    le.IsPersistent = false;
                    // A null or empty category falls back to the logger's Name.
                    le.Category = String.IsNullOrEmpty(category) ? Name : category;
                    le.User = Globals.User;
                    le.Application = Globals.Application;
                    le.DateTime = DateTime.Now;
                    le.Level = level;
                    le.Message = message;
                    le.Save(0);
                } catch { }
            }
        }

        protected override void LogMessage(String category, String message)
        {
            return;
        }
    }
}
