using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Gui.Forms.Internal;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Context menu of a PanDataGridView: the user's views, the column editor, the filter row and
    /// the export dialog.
    /// </summary>
    public class DataGridContextMenu : ContextMenuStrip
    {
        public PanDataGridView Owner { get; private set; }

        /// <summary>
        /// Names of the views the user saved for this grid.
        /// </summary>
        public List<string> MyViews { get; } = new List<string>();

        /// <summary>
        /// The open column editor, or null.
        /// </summary>
        public EditColumnsForm SelectionForm { get; set; }

        public DataGridContextMenu(PanDataGridView owner)
        {
            Owner = owner;
        }

        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOpening(e);
            Items.Clear();
            foreach (var view in MyViews)
            {
                var name = view;
                var item = new ToolStripMenuItem(name, null, (o, a) => Owner.LoadView(name, Globals.User)) { Checked = Owner.ViewName == name };
                Items.Add(item);
            }
            if (MyViews.Count > 0)
                Items.Add(new ToolStripSeparator());
            Items.Add(new ToolStripMenuItem(Globals.Translator?.Translate("Spalten bearbeiten") ?? "Spalten bearbeiten", null, (o, a) => ShowColumnEditor()));
            Items.Add(new ToolStripMenuItem(Globals.Translator?.Translate("Filter") ?? "Filter", null, (o, a) => Owner.ShowFilter = !Owner.ShowFilter) { Checked = Owner.ShowFilter });
            Items.Add(new ToolStripMenuItem(Globals.Translator?.Translate("Exportieren") ?? "Exportieren", null, (o, a) => Owner.ExportXls()));
        }

        public void ShowColumnEditor()
        {
            if (SelectionForm == null)
            {
                SelectionForm = new EditColumnsForm(this);
                SelectionForm.Show(Owner.FindForm());
            }
            else
                SelectionForm.Activate();
        }
    }
}
