using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    /// <summary>
    /// Asks whether unsaved changes of a data panel are to be saved; true means save.
    /// </summary>
    public static class AskIfDirtyForm
    {
        public static bool Ask(Control owner, string message)
        {
            return QuestionForm.Ask("Änderungen speichern?", message, "Ja", "Nein");
        }
    }
}
