using Valtevel;
using Valtevel.Gui;
using Telveren.TMS.Core;

namespace Telveren.TMS.Desktop.Handler
{
    public class QuestionHandler : IQuestionable
    {
        /// <summary>
        /// öffnet einen Nachfragedialog
        /// falls dieser mit ja beantwortet wird, liefert die Funktion true, andersrum false.
        /// </summary>
        /// <returns>bool true bei einem positivem, sonst false.</returns>
        public bool Ask(string title, string question, string yesTxt = "Ja", string noTxt ="Nein")
        {
            // Forwards to the shared dialog helper; the button captions default to German yes/no
            // labels.
            return Globals.Ask(title, question, yesTxt, noTxt);
        }
    }
}
