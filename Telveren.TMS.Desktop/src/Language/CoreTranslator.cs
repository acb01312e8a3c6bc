using System;
using System.Collections.Generic;

namespace Telveren.TMS.Core.Language
{
    /// <summary>
    /// Lets the device layer (Telveren.TMS.Core, which knows no Valtevel) translate through the program's
    /// Valtevel translator: Config.Translator = new CoreTranslator(Globals.Translator).
    /// </summary>
    public class CoreTranslator : ITranslator
    {
        private readonly Valtevel.Core.Language.ITranslator translator;

        public CoreTranslator(Valtevel.Core.Language.ITranslator translator)
        {
            this.translator = translator;
        }

        public string DateFormat => translator.DateFormat;

        public string DateTimeFormat => translator.DateTimeFormat;

        public string Translate(string key) => translator.Translate(key);

        public string Translate(string key, Dictionary<string, object> parameters) => translator.Translate(key, parameters);

        public string Translate(string category, string key) => translator.TranslateC(category, key);

        public string Translate(string category, string key, Dictionary<string, object> parameters) => translator.TranslateC(category, key, parameters);

        public string Translate(string key, params object[] substitutions) => translator.Translate(key, substitutions);

        public string FormatDate(DateTime? date) => translator.FormatDate(date);

        public string FormatDateTime(DateTime? date) => translator.FormatDateTime(date);

        public string FormatCurrency(decimal? value) => translator.FormatCurrency(value);
    }
}
