using System.Collections.Generic;
using System.Windows.Forms;
using Valtevel;
using Valtevel.Core.Model;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
    /// <summary>
    /// Edits the values of the given settings (an event handler's thresholds); stored on closing.
    /// </summary>
    public class EditCfgPropertiesForm : PanForm
    {
        public List<CfgProperty> Properties { get; }
        private readonly DataGridView grid;

        public EditCfgPropertiesForm(List<CfgProperty> properties)
        {
            Properties = properties;
            Text = Globals.Translator.Translate("Schwellwerte");
            Size = new System.Drawing.Size(480, 320);
            grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            grid.Columns.Add("ident", Globals.Translator.Translate("Eigenschaft"));
            grid.Columns.Add("value", Globals.Translator.Translate("Wert"));
            grid.Columns[0].ReadOnly = true;
            foreach (var property in properties)
                grid.Rows.Add(property.TranslatedIdent, property.Value);
            Controls.Add(grid);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            grid.EndEdit();
            for (int i = 0; i < Properties.Count; i++)
            {
                Properties[i].Value = System.Convert.ToString(grid.Rows[i].Cells[1].Value);
                Properties[i].Save();
            }
            base.OnFormClosing(e);
        }
    }
}
