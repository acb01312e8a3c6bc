/*
 * Gives the loggers their shared base: a numeric threshold, a name, and one public method per
 * severity that forwards to Log with a fixed number from 0 to 9. Log drops any message whose
 * number is above the threshold and hands the rest to the abstract LogMessage, which each subclass
 * implements to write the text somewhere. Create builds a console or file logger from a string
 * dictionary. LogException flattens an exception and its inner exceptions into one message sent at
 * the Exception level.
 */
using System;
using System.Collections.Generic;


namespace Valtevel.Core.Logging
{
    public abstract class AbstractLogger : ILogger
    {
        /// <summary>
        /// Indexed by level number, so entry 6 names the level used by Info. GetLevelName and
        /// LevelStr fall back to "Level n" for numbers outside 0 to 9.
        /// </summary>
        public static readonly string[] STR_LEVEL = { "-", "ALERT", "EMERGENCY", "ERROR", "WARNING", "NOTICE", "INFO", "DEBUG", "TRACE", "SPAM" };

        private int m_iLevel;
        private string m_strName;

        protected AbstractLogger()
        {
            // Threshold 5 is Notice: messages sent at 0 to 5 are written, and Info (6) and above
            // are dropped.
            this.m_iLevel = 5;
            this.m_strName = "default";
        }

        protected AbstractLogger(string name, int level)
        {
            this.m_iLevel = level;
            this.m_strName = name;
        }

        protected abstract void LogMessage(string category, string message);

        public static string GetLevelName(int level)
        {
            if (level >= 0 && level < STR_LEVEL.Length)
            {
                return STR_LEVEL[level];
            }

            return "Level " + level.ToString();
        }

        /// <summary>
        /// Reads the keys name, level, type and file. A level value that is not an integer makes
        /// int.Parse throw. A missing type, or any type other than console or file after
        /// lowercasing and trimming, gives a console logger. For a file logger the name key is
        /// ignored, because FileLogger takes its name from Globals.
        /// </summary>
        public static ILogger Create(Dictionary<string, string> config)
        {
            ILogger logger = null;

            string name = config.ContainsKey("name") ? config["name"] : Globals.Translator.Translate("Default");
            int level = config.ContainsKey("level") ? int.Parse(config["level"]) : 5;

            if (config.ContainsKey("type"))
            {
                if (config["type"].ToLower().Trim() == "console")
                {
                    logger = new ConsoleLogger(name, level);
                }
                else if (config["type"].ToLower().Trim() == "file")
                {
                    string filename = config.ContainsKey("file") ? config["file"] : "application.log";
                    logger = new FileLogger(filename.Trim(), level);
                }
                else
                {
                    logger = new ConsoleLogger(name, level);
                }
            }
            else
            {
                logger = new ConsoleLogger(name, level);
            }

            return logger;
        }

        /// <summary>
        /// 当前级别
        /// </summary>
        public int Level
        {
            get
            {
                return m_iLevel;
            }

            set
            {
                // The change is logged through Info before the new value is stored, so it is
                // checked against the old threshold. Going from 6 down to 3 still writes the note;
                // going from 3 up to 6 does not.
                if (value != m_iLevel)
                {
                    try
                    {
                        // An old or new value outside 0 to 9 makes the array index throw, and the
                        // catch then writes the plain numbers instead of names.
                        Info("LogLevel changed from " + STR_LEVEL[m_iLevel] + " to " + STR_LEVEL[value]);
                    }
                    catch
                    {
                        Info("LogLevel changed from " + m_iLevel.ToString() + " to " + value.ToString());
                    }
                }

                m_iLevel = value;
            }
        }

        /// <summary>
        /// 当前级别名称
        /// </summary>
        public string LevelStr
        {
            get
            {
                // Gives the same result as GetLevelName(m_iLevel), but by catching the index
                // exception instead of checking the range.
                string ss = "";
                try
                {
                    ss = STR_LEVEL[m_iLevel];
                }
                catch
                {
                    ss = "Level " + m_iLevel.ToString();
                }

                return ss;
            }
        }

        /// <summary>
        /// Logname
        /// </summary>
        public string Name
        {
            get
            {
                return m_strName;
            }

            set
            {
                m_strName = value;
            }
        }

        /// <summary>
        /// Each overload passes a fixed number matching STR_LEVEL. Write uses 0, so it passes any
        /// threshold of 0 or more.
        /// </summary>
        public void Write(string message)
        {
            Log(null, message, 0);
        }

        public void Alert(string message)
        {
            Log(null, message, 1);
        }

        public void Emergency(string message)
        {
            Log(null, message, 2);
        }

        public void Error(string message)
        {
            Log(null, message, 3);
        }

        public void Warn(string message)
        {
            Log(null, message, 4);
        }

        public void Notice(string message)
        {
            Log(null, message, 5);
        }

        public void Info(string message)
        {
            Log(null, message, 6);
        }

        public void Debug(string message)
        {
            Log(null, message, 7);
        }

        public void Trace(string message)
        {
            Log(null, message, 8);
        }

        public void Spam(string message)
        {
            Log(null, message, 9);
        }

        /// <summary>
        /// These mirror the overloads above but also pass the category on to LogMessage. The
        /// subclasses here do not print it.
        /// </summary>
        public void Write(string category, string message)
        {
            Log(category, message, 0);
        }

        public void Alert(string category, string message)
        {
            Log(category, message, 1);
        }

        public void Emergency(string category, string message)
        {
            Log(category, message, 2);
        }

        public void Error(string category, string message)
        {
            Log(category, message, 3);
        }

        public void Warn(string category, string message)
        {
            Log(category, message, 4);
        }

        public void Notice(string category, string message)
        {
            Log(category, message, 5);
        }

        public void Info(string category, string message)
        {
            Log(category, message, 6);
        }

        public void Debug(string category, string message)
        {
            Log(category, message, 7);
        }
        public void Trace(string category, string message)
        {
            Log(category, message, 8);
        }

        public void Spam(string category, string message)
        {
            Log(category, message, 9);
        }

        /// <summary>
        /// Builds the top exception's type and message, then one Caused by block for each inner
        /// exception with its stack trace, and puts the top stack trace last after "StackTrace:".
        /// LogLevel.Exception converts implicitly to -1, so the message passes any threshold of -1
        /// or more.
        /// </summary>
        public void LogException(string category, Exception ex)
        {
            string info = "Exception Info:\r\n";
            string message = "";
            Exception ie = ex.InnerException;

            if (ex.StackTrace != null)
            {
                message = "Occurred " + ex.StackTrace.TrimStart();
            }

            info += ex.GetType().Name + ": " + ex.Message + "\r\n";
            while (ie != null)
            {
                info += "Caused by " + ie.GetType().Name + ": \r\n";
                info += "  " + ie.Message + "\r\n";
                if (ie.StackTrace != null)
                {
                    info += "\r\n" + ie.StackTrace.TrimStart();
                }

                ie = ie.InnerException;
            }

            Log(category, info + "StackTrace: " + message, LogLevel.Exception);
        }

        /// <summary>
        /// Unlike the category overload, the top stack trace comes right after the first message,
        /// and each inner exception is preceded by a blank line.
        /// </summary>
        public void LogException(Exception ex)
        {
            string info = "Exception Info:\r\n";
            string message = "";
            Exception ie = ex.InnerException;

            if (ex.StackTrace != null)
            {
                message = "Occurred " + ex.StackTrace.TrimStart();
            }

            info += ex.GetType().Name + ": " + ex.Message + "\r\n";
            if (ex.StackTrace != null)
            {
                info += ex.StackTrace.TrimStart();
            }

            while (ie != null)
            {
                info += "\r\n\r\n";

                info += "Caused by " + ie.GetType().Name + ": " + ie.Message + "\r\n";
                if (ie.StackTrace != null)
                {
                    info += ie.StackTrace.TrimStart();
                }

                ie = ie.InnerException;
            }

            Log(null, info, LogLevel.Exception);
        }

        public LogLevel GetLogLevel()
        {
            return null;
        }

        /// <summary>
        /// The message is written when the threshold is at least its number: with threshold 5,
        /// Notice (5) is written and Info (6) is not. TextBoxLogger overrides this method to format
        /// the whole line itself.
        /// </summary>
        protected virtual void Log(string category, string message, int level)
        {
            if (m_iLevel >= level)
            {
                if (message == string.Empty)
                {
                    LogMessage(category, "");
                }
                else
                {
                    LogMessage(category, message);
                }
            }
        }
    }
}
