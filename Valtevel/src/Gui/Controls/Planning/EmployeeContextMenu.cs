/*
 * Context menu for the planning module, built from translated menu items that have icons and call
 * a handler on this class. The constructor stores the owning PanModule, then adds Extend, Cut,
 * Paste and Delete in that order. Cut, Paste and Delete get the Ctrl+X, Ctrl+V and Delete
 * shortcuts. Each handler checks its item's Enabled flag before it acts.
 */
using Valtevel.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Planning
{
    public class EmployeeContextMenu : ContextMenuStrip
    {
        /// <summary>
        /// The module this menu belongs to, set by the constructor.
        /// </summary>
        public PanModule Owner { get; set; }

        public ToolStripMenuItem Plan { get; set; }
        public ToolStripMenuItem Extend { get; set; }
        public ToolStripMenuItem Cut { get; set; }
        public ToolStripMenuItem Paste { get; set; }
        public ToolStripMenuItem Delete { get; set; }

        /// <summary>
        /// Holds the designer components; Dispose releases it only when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EmployeeContextMenu(PanModule owner)
        {
            Owner = owner;

            // Extend passes null keys, so AddItem builds it without a shortcut.
            Extend = AddItem("Verlängern", ExtendEvent, Resources.ArrowForward_16x16, null);
            Cut = AddItem("Ausschneiden", CutEvent, Resources.ContentCut_16x16, Keys.Control | Keys.X);
            Paste = AddItem("Einfügen", PasteEvent, Resources.ContentPaste_16x16, Keys.Control | Keys.V);
            Delete = AddItem("Löschen", DeleteEvent, Resources.Delete_16x16, Keys.Delete);
        }

        // Event Handlers

        public void PlanEvent(object sender, EventArgs e)
        {
            if (Plan.Enabled)
            {

            }
        }

        public void ExtendEvent(object sender, EventArgs e)
        {
            if (Extend.Enabled)
            {

            }
        }

        public void CutEvent(object sender, EventArgs e)
        {
            if (Cut.Enabled)
            {

            }
        }

        public void PasteEvent(object sender, EventArgs e)
        {
            if (Paste.Enabled)
            {

            }
        }

        public void DeleteEvent(object sender, EventArgs e)
        {
            if (Delete.Enabled)
            {

            }
        }

        // Add Method

        public ToolStripMenuItem AddItem(string name, EventHandler e)
        {
            // Forwards with no image and no shortcut.
            return AddItem(name, e, null, null);
        }

        /// <summary>
        /// Variant that sets a shortcut but no image.
        /// </summary>
        public ToolStripMenuItem AddItem(string name, EventHandler e, System.Windows.Forms.Keys keys)
        {
            // The Keys value is wrapped as a nullable, so the full overload takes its shortcut
            // branch.
            return AddItem(name, e, null, keys);
        }

        /// <summary>
        /// Every overload ends here: it translates the label through Globals.Translator, creates
        /// the item and appends it to this menu.
        /// </summary>
        public ToolStripMenuItem AddItem(string name, EventHandler e, Image image, Keys? keys)
        {
            ToolStripMenuItem newItem;

            // Keys are nullable so that one method can build items both with and without a
            // shortcut key combination.
            if (keys.HasValue)
            {
                newItem = new ToolStripMenuItem(Globals.Translator.Translate(name), image, e, keys.Value);
            }
            else
            {
                newItem = new ToolStripMenuItem(Globals.Translator.Translate(name), image, e);
            }

            // Items are appended, so the menu order follows the order of the AddItem calls.
            Items.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// When disposing is true, releases the component container if there is one, then lets the
        /// base menu release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
