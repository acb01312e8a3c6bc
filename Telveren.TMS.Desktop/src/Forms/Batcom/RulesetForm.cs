using System.Collections.Generic;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Model;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms
{
    /// <summary>
    /// Edits the state-light rules (RuleSet thresholds) in a grid; the rules are stored on closing.
    /// </summary>
    public class RulesetForm : PanForm
    {
        public PanDataGridView Data { get; private set; }
        public List<RuleSet> RuleSetList { get; set; } = new List<RuleSet>();

        public RulesetForm()
        {
            Text = Valtevel.Globals.Translator.Translate("Zustandsampeln");
            Size = new System.Drawing.Size(640, 420);
            Data = new PanDataGridView { Dock = DockStyle.Fill };
            Controls.Add(Data);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Data.EndEdit();
            foreach (var ruleSet in RuleSetList)
                Program.DataManager.Save(ruleSet);
            base.OnFormClosing(e);
        }
    }
}
