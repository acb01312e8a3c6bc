using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Extensions;
using Valtevel.Gui.Controls.Folder;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
	public partial class FolderExplorer : UserControl
	{
		#region Properties

		string _Path
		{
			get;
			
			set;
		}
		/// <summary>
		/// Path to be explored.
		/// </summary>
		[Browsable(false)]
		public string Path
		{
			get => _Path;
			set
			{
				_Path = value;
				RebuildTree();
			}
		}

		public string SelectedFile => (tree.SelectedNode as FileNode)?.Path;
		public string SelectedFolder => (tree.SelectedNode as FolderNode)?.Path;
		/// <summary>
		/// A file selection wins over a folder selection; null when nothing is selected.
		/// </summary>
		public string SelectedPath => SelectedFile ?? SelectedFolder;

		void RebuildTree()
		{
			// Expansion state is saved before the nodes are cleared and restored after they are
			// re-added, so a rebuild keeps open folders open.
			tree.PushExpandedNodes();
			tree.Clear();
			// The previous background image is kept so it can be disposed only after the new one
			// is assigned.
			var img = tree.EmptyTreeBackgroundImage;
			// A missing, blank or non-existent path disables the control and leaves the tree
			// empty.
			if (!string.IsNullOrWhiteSpace(Path) && Directory.Exists(Path))
			{
				tree.EmptyTreeBackgroundImage = Properties.Resources.SelectDrag_64x64;
				Enabled = true;
				// A null Filter accepts everything, the same as the default filter.
				tree.Nodes.AddRange(Directory.GetDirectories(Path).Where(d => Filter?.Invoke(d) ?? true).Select(d => new FolderNode(this, d, Filter)).ToArray());
				tree.Nodes.AddRange(Directory.GetFiles(Path).Where(f => Filter?.Invoke(f) ?? true).Select(f => new FileNode(this, f)).ToArray());
			}
			else
			{
				tree.EmptyTreeBackgroundImage = Properties.Resources.Cancel_64x64;
				Enabled = false;
			}
			img?.Dispose();
			tree.PopExpandedNodes();
			tree.Invalidate();
		}

		/// <summary>
		/// @Property: True if the tree has any child.
		/// </summary>
		[Browsable(false)]
		public bool HasContent => tree.Nodes.Count > 0;

		/// <summary>
		/// Filter to apply to the current path.
		/// </summary>
		[Browsable(false)]
		public Func<string, bool> Filter { get; set; } = path => true;

		#endregion Properties

		public FolderExplorer()
        {
			InitializeComponent();
			tree.DragLeave += (o, e) => tree.DragDropEnabled = true; // external drag left or was cancelled without a drop
			if (!DesignMode)
            {
				var contextMenu = new PanTreeContextMenu(tree);
				contextMenu.MenuItems.RemoveAt(0);
				contextMenu.MenuItems.Add("Neuer Ordner", (o, e) => CreateFolder(Path));
				tree.SetDefaultContextMenu(contextMenu);
            }
        }
        public void CreateFolder(string path)
		{
			var name = Globals.GetString("Name", "Neuer Ordner");
			if (!string.IsNullOrWhiteSpace(name))
			{
				// The folder is made inside path, whether or not path ends with a separator.
				Directory.CreateDirectory(System.IO.Path.Combine(path, name));
				RebuildTree();
			}
		}

		/// <summary>
		/// Puts the selected file or folder into the clipboard for drag-drop and paste.
		/// </summary>
		public void Copy(string path)
        {
			var sc = new System.Collections.Specialized.StringCollection();
			sc.Add(path);
			Clipboard.SetFileDropList(sc);
        }

		/// <summary>
		/// Deletes the selected file or folder, with optional confirmation.
		/// </summary>
		public void Delete(string path, bool force = false)
        {
			var confirmation = "Wirklich löschen?";
			// The path must start with Path; only the part below the explored folder is shown.
			var message = $"Möchten Sie wirklich '{path.Substring(Path.Length)}' löschen?";
			if (force || Globals.Ask(confirmation, message))
            {
				tree.SelectedNode = null;
				var attr = File.GetAttributes(path);
				if (attr.HasFlag(FileAttributes.Directory)) Directory.Delete(path, true);
				else File.Delete(path);
				RebuildTree();
			}
		}

		/// <summary>
		/// Renames the selected file or folder, if no new name is forced.
		/// </summary>
		public void Rename(string path, string forceName = null)
		{
			var attr = File.GetAttributes(path);
			// The name is taken from the end of the path so it can be cut off to get the parent
			// prefix, e.g. "C:\a\b.txt" renamed to "c.txt" gives "C:\a\c.txt".
			var name = attr.HasFlag(FileAttributes.Directory) ? new DirectoryInfo(path).Name : new FileInfo(path).Name; // included here to be used lower
			var newName = forceName ?? Globals.GetString("Name", name);
			// An empty or whitespace name means the user cancelled; nothing is moved.
			if (!string.IsNullOrWhiteSpace(newName))
			{
				if (attr.HasFlag(FileAttributes.Directory)) Directory.Move(path, path.Substring(0, path.Length - name.Length) + newName);
				else File.Move(path, path.Substring(0, path.Length - name.Length) + newName);
				RebuildTree();
			}
		}

		/// <summary>
		/// Copies files from the selected location to the currently selected folder. If the user is stupid enough to move large files over the network, he's got it coming.
		/// </summary>
		public void AddFiles(List<string> files, string folderPath = null)
        {
			var selectedNode = tree.SelectedNode as BufferedNode;
			// Target is the explicit folder, else the selected folder, else the selected file's
			// parent folder, else Path.
			folderPath = folderPath ?? ((selectedNode as FolderNode)?.Path ?? (selectedNode?.Parent as FolderNode)?.Path ?? Path);

			var commonPath = StringTools.LongestCommonPath(files);
			var outFiles = new List<Tuple<string, string>>(); // stores the new paths
			bool conflict = false;
			
			foreach (var path in files)
            {
				if (File.GetAttributes(path).HasFlag(FileAttributes.Directory))
                {
					var prefix = new DirectoryInfo(path).Name;
					foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories)) // copy all child files
                    {
						// The folder keeps its own name under the target, e.g.
						// "C:\src\img\a\b.png" becomes folderPath + "img\a\b.png".
						var outTuple = new Tuple<string, string>(file, System.IO.Path.Combine(folderPath, prefix + file.Substring(path.Length)));
						conflict |= File.Exists(outTuple.Item2);
						outFiles.Add(outTuple);
					}
                }
				else
                {
					var name = new FileInfo(path).Name;
					var commonSegment = path.Substring(commonPath.Length).LimitLength(-name.Length);
					var outTuple = new Tuple<string, string>(path, System.IO.Path.Combine(folderPath, commonSegment + name)); // the file may be located deeper than the common path
					conflict |= File.Exists(outTuple.Item2);
					outFiles.Add(outTuple);
				}
            }
			// Every conflict is found before anything is copied, so the user is asked once and
			// declining copies nothing.
			if (!conflict || Globals.Ask("Dateien überschreiben?", "Es befinden sich bereits Dateien mit denselben Namen an diesem Ort. Möchten Sie überschreiben?")) // if there is a conflict, ask the user if he wants to overwrite the files
            {
				foreach (var item in outFiles)
                {
					Directory.CreateDirectory(System.IO.Path.GetDirectoryName(item.Item2)); // makes sure the path exists
					// Overwriting is allowed here because the user has already confirmed any
					// conflict.
					File.Copy(item.Item1, item.Item2, true);
                }
            }
			RebuildTree();
        }

		// move files with drag&drop
		private void tree_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
		{
			try
			{
				// Dropping at root level has no parent node, so the explored Path is the target.
				var destinationPath = (e.NewParentNode as FolderNode)?.Path ?? Path; // use new parent or Path property to determine new location
				var outFiles = new List<Tuple<string, string>>(); // stores the new paths
				bool conflict = false;
				if (e.Node as FolderNode is FolderNode dragNodeFolder) // dragged node is a folder
                {
					foreach (var file in Directory.GetFiles(dragNodeFolder.Path, "*", SearchOption.AllDirectories)) // find all children from the folder
                    {
						var outTuple = new Tuple<string, string>(file, destinationPath + '/' + dragNodeFolder.Text + file.Substring(dragNodeFolder.Path.Length));
						conflict |= File.Exists(outTuple.Item2);
						outFiles.Add(outTuple);
					}
                }
				else if (e.Node as FileNode is FileNode dragNodeFile) // dragged node is a file
                {
					var outTuple = new Tuple<string, string>(dragNodeFile.Path, destinationPath + '/' + dragNodeFile.Text);
					conflict |= File.Exists(outTuple.Item2);
					outFiles.Add(outTuple);
				}
				if (!conflict || Globals.Ask("Dateien überschreiben?", "Es befinden sich bereits Dateien mit denselben Namen an diesem Ort. Möchten Sie überschreiben?")) // if there is a conflict, ask the user if he wants to overwrite the files
                {
					foreach (var item in outFiles)
					{
						Directory.CreateDirectory(System.IO.Path.GetDirectoryName(item.Item2)); // makes sure the path exists
						File.Copy(item.Item1, item.Item2, true);
					}
					// A move is a copy followed by deleting the source; an exception during
					// copying skips the delete and keeps the source.
					if (e.Node as FolderNode is FolderNode folderNode) // dragged node is a folder
					{
						Directory.CreateDirectory(destinationPath + '/' + folderNode.Text); // keeps an empty folder
						foreach (var dir in Directory.GetDirectories(folderNode.Path, "*", SearchOption.AllDirectories)) // keeps empty subfolders
							Directory.CreateDirectory(destinationPath + '/' + folderNode.Text + dir.Substring(folderNode.Path.Length));
						Directory.Delete(folderNode.Path, true);
					}
					else if (e.Node as FileNode is FileNode fileNode) // dragged node is a file
						File.Delete(fileNode.Path);
				}
			}
			catch (Exception ex) { Globals.Warn(ex.Message); }
			// Rebuilt even after an error so the tree matches what is on disk.
			RebuildTree();
		}
		// add external files with drag&drop
		private void tree_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// DragDropEnabled is false only after DragEnter saw external files; node drags
				// inside the tree are handled by AfterNodeDrop instead.
				if (!tree.DragDropEnabled)
                {
					tree.DragDropEnabled = true; // since we disabled drag drop, reactive it
					var curNode = tree.GetNodeAt(tree.PointToClient(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y))) as BufferedNode;
					// The target is the node under the cursor, not the selected node.
					var folderPath = (curNode as FolderNode)?.Path ?? (curNode?.Parent as FolderNode)?.Path ?? Path; // use new parent or Path property to determine new location
					if (e.HasFiles())
						AddFiles(e.GetFilePaths(), folderPath);
                }
			}
			catch (Exception ex) { ErrorForm.ShowError("Unable to update files", ex); }
		}

		// allow external files to enter the tree
		private void tree_DragEnter(object sender, DragEventArgs e)
        {
			if (e.HasFiles())
            {
				// Turned back on in tree_DragDrop once the files are dropped, or when the drag leaves the tree.
				tree.DragDropEnabled = false; // disable drag drop (using it for dropping files), else error:\nInvalid IDataObject implementation - multiple drop interfaces not supported\n...
				e.Effect = tree.AllowDrop ? DragDropEffects.Copy : DragDropEffects.None; // ensure that there is no problem with the tree not accepting drag and drop
			}
        }
		// prevent dragging onto the selected node and ant children
		private void tree_NodeDragFeedback(object sender, TreeDragFeedbackEventArgs e)
        {
			var dragNodeObject = (IAdvancedNode)e.DragNode; // e.Node is null for some reason
			var parentNode = (IAdvancedNode)e.ParentNode;
			bool value = true;
			value &= dragNodeObject.AllowDrag(e.ParentNode); // allow dragging node into new child element?
			// A null parent means a drop at root level, which is always accepted here.
			value &= parentNode?.AllowDrop(e.DragNode) ?? true; // allow parent to recieve that kind of child?
			e.Effect = value ? DragDropEffects.Move : DragDropEffects.None;
        }

        #region Tree events

		// use new event to hide AdvTree from the outside
        private void tree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e) => _SelectionChanged?.Invoke(this, EventArgs.Empty);
		EventHandler _SelectionChanged { get; set; }
		public event EventHandler SelectionChanged
		{
			add { _SelectionChanged = (EventHandler)Delegate.Combine(_SelectionChanged, value); }
			remove { _SelectionChanged = (EventHandler)Delegate.Remove(_SelectionChanged, value); }
		}

        #endregion Tree events

        #region Shortcuts

		private void tree_KeyDown(object sender, KeyEventArgs e)
        {
            #region Paste

			if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
				// Paste goes to the node under the mouse cursor, not the selected node.
				var curNode = tree.GetNodeAt(tree.PointToClient(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y))) as BufferedNode;
				var folderPath = (curNode as FolderNode)?.Path ?? (curNode?.Parent as FolderNode)?.Path ?? Path; // use new parent or Path property to determine new location
				var list = ExtendedClipboard.GetFiles(); // this should work
				if (list.Count > 0)
                {
					AddFiles(list, folderPath);
					// Left unhandled when the clipboard has no files, so other Ctrl+V handling
					// still runs.
					e.Handled = true; // otherwise GUI will try to copy text
                }
            }

            #endregion Paste
        }

        #endregion Shortcuts
    }
}
