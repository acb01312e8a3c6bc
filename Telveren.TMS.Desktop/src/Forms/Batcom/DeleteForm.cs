using System;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Model.Batcom;
using Valtevel;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    /// <summary>
    /// Deletes the battery's event memory and/or its data-log memory, after asking.
    /// </summary>
    public class DeleteForm : PanForm
    {
        public Battery Battery { get; }
        public CheckBox EventsCheckBox { get; }
        public CheckBox MeasuresCheckBox { get; }

        public DeleteForm(Battery battery)
        {
            Battery = battery;
            Text = Globals.Translator.Translate("Daten löschen");
            ClientSize = new System.Drawing.Size(300, 120);
            EventsCheckBox = new CheckBox { Text = Globals.Translator.Translate("Ereignisse"), Location = new System.Drawing.Point(12, 12), AutoSize = true };
            MeasuresCheckBox = new CheckBox { Text = Globals.Translator.Translate("Meßpunkte"), Location = new System.Drawing.Point(12, 40), AutoSize = true };
            var delete = new Button { Text = Globals.Translator.Translate("Löschen"), Location = new System.Drawing.Point(12, 80) };
            delete.Click += (s, e) =>
            {
                if (Globals.Ask(Globals.Translator.Translate("Löschen?"), Globals.Translator.Translate("Sollen die gewählten Daten der Batterie gelöscht werden?")))
                {
                    Delete();
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.AddRange(new Control[] { EventsCheckBox, MeasuresCheckBox, delete });
        }

        public void Delete()
        {
            if (EventsCheckBox.Checked)
                Battery.BatcomDevice.DeleteEvents();
            if (MeasuresCheckBox.Checked)
                Battery.BatcomDevice.DeleteMeasures();
        }
    }
}
