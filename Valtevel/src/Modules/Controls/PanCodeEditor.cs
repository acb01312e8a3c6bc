using System.Windows.Forms;
using Valtevel.Core.Tools.Parser;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Code editor of the data export screen: a tool bar with Execute (F5) and Save (Ctrl+S) over the code.
    /// </summary>
    public class PanCodeEditor : UserControl
    {
        public delegate void CodeEditorEvent();
        public event CodeEditorEvent Execute;
        public event CodeEditorEvent Save;

        public ToolStripButton executeButtonItem = new ToolStripButton("Ausführen");
        public ToolStripButton saveButtonItem = new ToolStripButton("Speichern");
        private readonly TextBox codeTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsTab = true, Dock = DockStyle.Fill, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F) };

        public PanCodeEditor() {
            var toolStrip = new ToolStrip { Dock = DockStyle.Top };
            toolStrip.Items.AddRange(new ToolStripItem[] { executeButtonItem, saveButtonItem });
            executeButtonItem.Click += (s, e) => Execute?.Invoke();
            saveButtonItem.Click += (s, e) => Save?.Invoke();
            codeTextBox.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.F5 && executeButtonItem.Enabled) Execute?.Invoke();
                else if (e.Control && e.KeyCode == Keys.S) Save?.Invoke();
            };
            Controls.Add(codeTextBox);
            Controls.Add(toolStrip);
        }

        /// <summary>The language the code is written in (the parser that runs it).</summary>
        public ProgrammingLanguage ProgrammingLanguage { get; set; }

        public string Code {
            get => codeTextBox.Text;
            set => codeTextBox.Text = value ?? "";
        }
    }
}
