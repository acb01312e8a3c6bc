/*
 * Appends log lines to a DotNetBar TextBoxX. Log builds each line itself, with a timestamp
 * formatted by Globals.Translator and the level name from AbstractLogger.GetLevelName.
 */
using DevComponents.DotNetBar.Controls;
using System;


namespace Valtevel.Core.Logging
{
    public class TextBoxLogger : AbstractLogger
    {
        public TextBoxX TextBox { get; set; }

        public TextBoxLogger(TextBoxX textBox, string name, int level)
            : base(name, level)
        {
            TextBox = textBox;
        }

        /// <summary>
        /// Overrides the base Log so each line carries the level name, using the same threshold
        /// rule as the base. LogException's -1 has no entry in STR_LEVEL, so it shows as "Level
        /// -1".
        /// </summary>
        protected override void Log(string category, string message, int level)
        {
            if (level <= Level)
            {
                TextBox.Text += Globals.Translator.FormatDateTime(DateTime.Now) + " [" + AbstractLogger.GetLevelName(level) + "] " + message + "\r\n";
            }
        }

        protected override void LogMessage(string category, string message)
        {
            TextBox.Text += message + "\r\n";
        }
    }
}
