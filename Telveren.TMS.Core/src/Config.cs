/*
 * Holds process-wide static settings: the translator used for every error text, the adapters and
 * the question handler. SearchDevices queries only BluetoothAdapter, which must be set first. Ask
 * forwards to QuestionHandler, whose default NotQuestionable answers false to every question.
 */
using Telveren.TMS.Core.Language;
using System;
using System.Collections.Generic;

namespace Telveren.TMS.Core
{
    public class Config
    {
        public static string Version = "1.0.0";
        public static ITranslator Translator { get; set; } = DefaultTranslator.Instance;
        public static IAdapter BluetoothAdapter { get; set; }
        public static IAdapter USBAdapter { get; set; }
        public static List<IAdapter> Adapters { get; set; } = new List<IAdapter>();
        public static String OsVersion { get; set; }
        public static IQuestionable QuestionHandler { get; set; } = new NotQuestionable();

        /// <summary>
        /// Adapters and USBAdapter are not consulted here; a null BluetoothAdapter makes this call
        /// fail.
        /// </summary>
        public static List<IDevice> SearchDevices()
        {
            List<IDevice> devices = new List<IDevice>();
            devices.AddRange(BluetoothAdapter.SearchDevices());
            return devices;
        }

        public static bool Ask(string title, string question, string yesTxt = "yes", string noTxt = "no")
        {
            return QuestionHandler.Ask(title, question, yesTxt, noTxt);
        }
    }

    class NotQuestionable : IQuestionable
    {
        public bool Ask(string title, string question, string yesTxt = "yes", string noTxt = "no")
        {
            return false;
        }
    }
}
