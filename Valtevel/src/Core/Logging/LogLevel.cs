/*
 * Defines named severity levels, each a number plus a display name translated through
 * Globals.Translator when the static fields are built. Instances convert implicitly to int, so
 * they can be passed wherever a numeric level is expected, as AbstractLogger.LogException and
 * FileLogger do. DefaultLevels and All build a new list on every call, and Get looks a number up
 * in All.
 */
using System.Collections.Generic;


namespace Valtevel.Core.Logging
{
    public class LogLevel
    {
        /// <summary>
        /// The numbers 0 to 9 follow the same order as AbstractLogger.STR_LEVEL, though some names
        /// differ, for example Critical for 2 where STR_LEVEL has EMERGENCY.
        /// </summary>
        public static LogLevel Exception = new LogLevel(-1, "Exception");
        public static LogLevel Fix = new LogLevel(0, "Fix");
        public static LogLevel Alert = new LogLevel(1, "Alert");
        public static LogLevel Critical = new LogLevel(2, "Critical");
        public static LogLevel Error = new LogLevel(3, "Error");
        public static LogLevel Warning = new LogLevel(4, "Warning");
        public static LogLevel Notice = new LogLevel(5, "Notice");
        public static LogLevel Info = new LogLevel(6, "Info");
        public static LogLevel Debug = new LogLevel(7, "Debug");
        public static LogLevel Trace = new LogLevel(8, "Trace");
        public static LogLevel Spam = new LogLevel(9, "Spam");

        // An explicit static constructor: Mono otherwise builds these fields ahead of time (while
        // compiling Globals' initializer), before Globals.Translator is set.
        static LogLevel() { }

        public int Level { get; set; }
        public string Name { get; set; }

        public LogLevel(int level, string name)
        {
            Level = level;
            // Name holds the translated text, so ToString returns the translated name rather than
            // the English one passed in.
            Name = Globals.Translator.TranslateC("LogLevel", name);
        }

        /// <summary>
        /// Converting a null LogLevel throws NullReferenceException.
        /// </summary>
        public static implicit operator int(LogLevel level)
        {
            return level.Level;
        }

        /// <summary>
        /// Leaves out Exception, Fix and Spam.
        /// </summary>
        public static List<LogLevel> DefaultLevels
        {
            get
            {
                List<LogLevel> levels = new List<LogLevel>();

                levels.Add(LogLevel.Alert);
                levels.Add(LogLevel.Critical);
                levels.Add(LogLevel.Error);
                levels.Add(LogLevel.Warning);
                levels.Add(LogLevel.Notice);
                levels.Add(LogLevel.Info);
                levels.Add(LogLevel.Debug);
                levels.Add(LogLevel.Trace);

                return levels;
            }
        }

        public static List<LogLevel> All
        {
            get
            {
                List<LogLevel> levels = new List<LogLevel>();

                levels.Add(LogLevel.Exception);
                levels.Add(LogLevel.Fix);
                levels.Add(LogLevel.Alert);
                levels.Add(LogLevel.Critical);
                levels.Add(LogLevel.Error);
                levels.Add(LogLevel.Warning);
                levels.Add(LogLevel.Notice);
                levels.Add(LogLevel.Info);
                levels.Add(LogLevel.Debug);
                levels.Add(LogLevel.Trace);
                levels.Add(LogLevel.Spam);

                return levels;
            }
        }

        /// <summary>
        /// Returns the shared static instance, or null for a number outside -1 to 9, such as
        /// Get(10).
        /// </summary>
        public static LogLevel Get(int level)
        {
            LogLevel l = null;

            foreach (LogLevel ll in All)
            {
                if (ll.Level == level)
                {
                    l = ll;
                    break;
                }
            }

            return l;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
