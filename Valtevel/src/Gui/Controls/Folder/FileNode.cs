/*
 * Leaf tree node for a single file path inside a folder explorer. The constructor stores the path,
 * shows the file name and its icon, and marks the node resolved so it never loads children. Its
 * menu hands copy, rename and delete to the explorer with the node's Path. A double-click opens
 * the file through SystemTools. The node can be dragged but accepts no drops.
 */
using DevComponents.AdvTree;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Tools;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Folder
{
    public class FileNode : BufferedNode, IAdvancedNode, IKeyNode
    {
        #region Public Properties

        public string Path
        {
            get; set;
        }

        #endregion

        #region IKeyNode

        public string Key
        {
            get;
        }

        #endregion

        public FileInfo FileInfo
        {
            get; set;
        }

        public FolderExplorer Explorer
        {
            get; set;
        }

        #region Konstruktor

        public FileNode(FolderExplorer explorer, string path)
        {
            Explorer = explorer;
            this.Path = path;

            // Key is fixed to the constructor path, so later changes to Path do not update it.
            this.Key = path;

            FileInfo = new FileInfo(path);
            Text = FileInfo.Name;

            Image = ImageTools.IconForFile(path);
            // Marked resolved up front, and ResolveNode is empty, so expanding the node never
            // lists anything.
            Resolved = true;

            ContextMenuStrip tContextMenu = new ContextMenuStrip();
            // The lambdas read Path when clicked, not when built, so a changed Path is what the
            // explorer receives.
            tContextMenu.Items.Add("Kopieren", Properties.Resources.ContentCopy_16x16, (o, e) => { Explorer.Copy(Path); });
            tContextMenu.Items.Add("Umbennen", Properties.Resources.Edit_16x16, (o, e) => { Explorer.Rename(Path); });
            tContextMenu.Items.Add("Löschen", Properties.Resources.Remove_16x16, (o, e) => { Explorer.Delete(Path); });

            ContextMenu = tContextMenu;
        }

        #endregion

        #region Implementation of IAdvancedNode

        public bool AllowDrag(Node destination)
        {
            return true;
        }

        public bool AllowDrop(Node draggedNode)
        {
            // Files are never drop targets; only folder nodes take drops.
            return false;
        }
        #endregion

        #region Overrides

        protected override void ResolveNode()
        {
        }

        protected override void OnNodeDoubleClick(EventArgs e)
        {
            base.OnNodeDoubleClick(e);
            // Runs after the base handler, opening the path with whatever SystemTools uses for
            // that file type.
            SystemTools.Open(Path);
        }

        #endregion
    }
}
