using System.Windows.Forms;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms
{
    /// <summary>
    /// Asks which parts of a report are printed: the cover page and/or the details.
    /// </summary>
    public class PrintReportForm : PanForm
    {
        private readonly CheckBox coverCheckBox;
        private readonly CheckBox detailsCheckBox;

        public bool PrintCover { get => coverCheckBox.Checked; set => coverCheckBox.Checked = value; }
        public bool PrintDetails { get => detailsCheckBox.Checked; set => detailsCheckBox.Checked = value; }

        public PrintReportForm()
        {
            Text = Valtevel.Globals.Translator.Translate("Drucken");
            ClientSize = new System.Drawing.Size(260, 120);
            coverCheckBox = new CheckBox { Text = Valtevel.Globals.Translator.Translate("Deckblatt"), Checked = true, Location = new System.Drawing.Point(12, 12), AutoSize = true };
            detailsCheckBox = new CheckBox { Text = Valtevel.Globals.Translator.Translate("Details"), Checked = true, Location = new System.Drawing.Point(12, 40), AutoSize = true };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(12, 80) };
            var cancel = new Button { Text = Valtevel.Globals.Translator.Translate("Abbrechen"), DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(100, 80) };
            Controls.AddRange(new Control[] { coverCheckBox, detailsCheckBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
