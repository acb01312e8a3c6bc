/*
 * Expandable tree node for a folder, whose children load only when it is resolved. Resolving lists
 * the subdirectories and then the files under Path and passes each full path through Filter. Each
 * subdirectory that passes becomes a FolderNode with the same explorer and filter, and each file
 * becomes a FileNode. Its menu adds a new-folder entry to copy, rename and delete, all handled by
 * the explorer. The Directories and Files properties give separate, cached and unfiltered
 * listings.
 */
using DevComponents.AdvTree;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Folder
{
    public class FolderNode : BufferedNode, IAdvancedNode
    {
        #region Public Properties

        public string Path
        {
            get; set;
        }

        #endregion

        #region IKeyNode

        /// <summary>
        /// Fixed to the constructor path; renaming Path later leaves Key unchanged.
        /// </summary>
        public string Key
        {
            get;
        }

        #endregion

        public DirectoryInfo DirectoryInfo
        {
            get; set;
        }

        public FolderExplorer Explorer
        {
            get; set;
        }

        /// <summary>
        /// Receives each full child path and returns true to keep it. The accept-all default is
        /// replaced by the constructor argument.
        /// </summary>
        public Func<string, bool> Filter
        {
            get; set;
        } = (string b) => { return true; };

        #region Konstruktor

        public FolderNode(FolderExplorer explorer, string path, Func<string, bool> filter)
        {
            Explorer = explorer;
            this.Path = path;

            this.Key = path;

            DirectoryInfo = new DirectoryInfo(path);
            Text = DirectoryInfo.Name;

            Image = ImageTools.IconForFile(path);
            // A null filter is stored as given; ResolveNode's "?? true" then keeps every entry.
            this.Filter = filter;
            // Left unresolved so the directory is only read when the node is resolved.
            Resolved = false;

            ContextMenuStrip tContextMenu = new ContextMenuStrip();
            tContextMenu.Items.Add("Neuer Ordner", Properties.Resources.FolderOpen_16x16, (o, e) => { Explorer.CreateFolder(Path); });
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
            // Unlike file nodes, folders accept drops.
            return true;
        }

        #endregion

        #region Overrides

        protected override void ResolveNode()
        {
            // Folders are added before files, so they come first. Passing Filter on makes it apply
            // at every depth: a filter rejecting paths ending in ".tmp" hides such entries in this
            // folder and in all folders below it.
            Nodes.AddRange(Directory.GetDirectories(Path).Where(d => Filter?.Invoke(d) ?? true).Select(d => new FolderNode(Explorer, d, Filter)).ToArray());
            Nodes.AddRange(Directory.GetFiles(Path).Where(f => Filter?.Invoke(f) ?? true).Select(f => new FileNode(Explorer, f)).ToArray());
            // Set after both lists are added; the folder is read once and not re-read on later
            // resolves.
            Resolved = true;
        }

        #endregion

        #region Public Properties

        private List<string> _Directories { get; set; }

        /// <summary>
        /// Read from disk on first access and cached. Later changes on disk are not seen, and
        /// Filter is not applied here.
        /// </summary>
        public List<string> Directories
        {
            get
            {
                if (_Directories == null)
                {
                    _Directories = Directory.GetDirectories(Path).ToList();
                }
                return _Directories;
            }
        }

        private List<string> _Files { get; set; }

        /// <summary>
        /// Cached the same way as Directories: unfiltered, and read only once per node.
        /// </summary>
        public List<string> Files
        {
            get
            {
                if (_Files == null)
                {
                    _Files = Directory.GetFiles(Path).ToList();
                }
                return _Files;
            }
        }

        #endregion

    }
}
