/*
 * Writes log lines to standard output, prefixed by default with the local time and the logger name
 * in brackets.
 */
using System;


namespace Valtevel.Core.Logging
{
    public class ConsoleLogger : AbstractLogger
    {
        /// <summary>
        /// Built once by the static constructor with the base defaults (threshold 5), then renamed
        /// to Console.
        /// </summary>
        public static ConsoleLogger DefaultInstance;

        static ConsoleLogger()
        {
            DefaultInstance = new ConsoleLogger();
            DefaultInstance.Name = "Console";
        }

        public enum DisplayFormat
        {
            MESSAGE,
            DATE_NAME_MESSAGE
        }

        /// <summary>
        /// Public field read on every message. MESSAGE prints the text alone; any other value adds
        /// the time and name prefix.
        /// </summary>
        public DisplayFormat Format = DisplayFormat.DATE_NAME_MESSAGE;

        public ConsoleLogger()
        {
        }

        public ConsoleLogger(string name, int level)
            : base(name, level)
        {
        }

        protected override void LogMessage(string category, string message)
        {
            switch (Format)
            {
                case DisplayFormat.DATE_NAME_MESSAGE:
                    Console.WriteLine(DateTime.Now.ToString() + " [" + Name + "] " + message);
                    break;
                case DisplayFormat.MESSAGE:
                    Console.WriteLine(message);
                    break;
                default:
                    Console.WriteLine(DateTime.Now.ToString() + " [" + Name + "] " + message);
                    break;
            }
        } // end of LogMessage
    }
}
