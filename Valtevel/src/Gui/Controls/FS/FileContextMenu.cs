/*
 * Builds the right-click menu for one file. It always adds a print entry, and adds a delete entry
 * only when the file's AllowDelete is true. Printing uses a preset printer name or asks
 * Globals.SelectPrinter for one. Deleting asks for confirmation, then deletes the file and removes
 * its tree node.
 */
using Valtevel.Core.Model.FileSystem;
using System;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.FS
{
    public class FileContextMenu : ContextMenuStrip
    {

        #region Public Properties

        public File File
        {
            get; set;
        }

        public FileNode FileNode
        {
            get; set;
        }

        /// <summary>
        /// Left null by default, so every print asks for a printer; set it to print straight to a
        /// fixed printer.
        /// </summary>
        public string PrinterName
        {
            get; set;
        } = null;

        #endregion

        #region Constructor

        public FileContextMenu(File file, FileNode fileNode)
        {
            this.File = file;
            this.FileNode = fileNode;

            Items.Add(new ToolStripMenuItem("Drucken", Properties.Resources.Print_16x16, new EventHandler(Print)));

            // The file is dereferenced here, so the constructor needs a non-null file.
            if (File.AllowDelete)
            {
                Items.Add(new ToolStripMenuItem("Löschen", Properties.Resources.Delete_16x16, new EventHandler(Delete)));
            }
        }

        #endregion

        #region Methods

        public void Print(object sender, EventArgs e)
        {
            string tPrinterName = PrinterName ?? Globals.SelectPrinter();
            // A null or empty name from the selection prints nothing.
            if (!string.IsNullOrEmpty(tPrinterName))
            {
                File.Print(tPrinterName);
            }
        }

        public void Delete(object sender, EventArgs e)
        {
            if (Globals.Ask("Datei löschen", "Soll die Daten " + File.Name + " wirklich gelöscht werden?"))
            {
                // The file is deleted before its node is removed, so the tree only drops the entry
                // after the delete call has returned.
                File.Delete();
                FileNode.Remove();
            }
        }

        #endregion
    }
}
