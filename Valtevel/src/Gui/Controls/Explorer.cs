/*
 * Shows a directory model as a user control with a tree of directories, a file list, a preview
 * pane and a toolbar. Init fills the directory tree with top-level directories read through the
 * DataManager. Setting Directory reloads the file list and replaces the tree with that directory's
 * subdirectories. Selecting a directory node reloads the file list, and selecting a file raises
 * FileSelected, feeds the preview and updates the buttons through RefreshButtons. Dropped files,
 * either plain paths or FileGroupDescriptor items first written to the temp folder, are saved into
 * the current Directory, and RefreshDir then reloads the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.AdvTree;

using Valtevel.Tools;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Controls.FS;
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Core.Tools.Office;

namespace Valtevel.Gui.Controls
{
    public partial class Explorer : UserControl
    {
        public delegate void DataEventHandler(object o, EventArgs e);
        /// <summary>
        /// Used by AllowFileDrop: it receives each dropped path and returns whether that path may
        /// be stored.
        /// </summary>
        public delegate bool CheckFileEventHandler(string filename);
        public delegate Core.Model.FileSystem.Directory CreateRootDirHandler();
        public delegate void FileEventHandler(Core.Model.FileSystem.File file);

        #region Properties
        /// <summary>
        /// Backing field of Directory; Init reads it so a directory set before Init is applied
        /// again after the root nodes are loaded.
        /// </summary>
        private Core.Model.FileSystem.Directory m_Dir = null;

        public DataManager DataManager { get; set; }

        [Category("Files")]
        public event DataEventHandler FileSelected;

        [Category("Files")]
        public event DataEventHandler DirectorySelected;

        [Category("Files")]
        public event CreateRootDirHandler CreateRootDir;

        [Category("Files")]
        public string StorePath { get; set; }

        /// <summary>
        /// The panel and its splitter are shown or hidden together, so the splitter never stays
        /// docked next to a hidden panel.
        /// </summary>
        [Category("Files"), DefaultValue(true)]
        public bool ShowExlorer
        {
            get => explorePanel.Visible;
            set
            {
                explorePanel.Visible = value;
                expandableSplitter1.Visible = value;
            }
        }

        [Category("Files"), DefaultValue(true)]
        public bool ShowPreview
        {
            get => previewExpandablePanel.Visible;
            set
            {
                previewExpandablePanel.Visible = value;
                expandableSplitter2.Visible = value;
            }
        }
        [Category("Files"), DefaultValue(true)]
        public bool ShowToolBar
        {
            get => unkaputtBar.Visible;
            set => unkaputtBar.Visible = value;
        }

        /// <summary>
        /// Passed to File.Save only when StorePath is blank; with a StorePath the other Save
        /// overload is used and this flag is ignored.
        /// </summary>
        [Category("Files")]
        public bool RenameIfOverride { get; set; } = false;

        /// <summary>
        /// Forwarded to every File.Delete call made by DeleteSelectedFile and DeleteSelectedFiles.
        /// </summary>
        [Category("Files")]
        public bool UseTrashcan { get; set; }

        /// <summary>
        /// Checked only in HandleKeyEvent for the Delete key; the toolbar delete button calls
        /// DeleteSelectedFiles without this check.
        /// </summary>
        [Category("Files")]
        public bool AllowToDelete { get; set; } = true;

        /// <summary>
        /// When no handler is attached, every dropped file is accepted; with several handlers, C#
        /// multicast invocation returns the last handler's result.
        /// </summary>
        [Category("Files")]
        public event CheckFileEventHandler AllowFileDrop;

        /// <summary>
        /// Raised once per accepted file, with the File returned by File.Save.
        /// </summary>
        [Category("Files")]
        public event FileEventHandler AfterFileDrop;
        #endregion

        public Explorer()
        {
            InitializeComponent();
            expandableSplitter1.Width = 6;
            expandableSplitter2.Width = 6;
        }

        public void Init(DataManager dataManager)
        {
            DataManager = dataManager;

            directoryTree.Nodes.Clear();
            // Top-level directories are those with id above zero, no parent, and no organisation
            // or one of Globals.OrganisationIds, whose text is inserted into the condition as it
            // stands.
            var dirs = DataManager.GetWhere<Core.Model.FileSystem.Directory>(
                $"id > 0 AND parentId IS NULL AND (organisationId IS NULL OR organisationId IN ({Globals.OrganisationIds}))");

            foreach (var dir in dirs)
            {
                var node = new DirectoryNode(dir);
                directoryTree.Nodes.Add(node);
            }
            if (m_Dir != null)
                Directory = m_Dir;
        }

        public Core.Model.FileSystem.Directory Directory
        {
            get => m_Dir;

            set
            {
                // Order: clear the list, enable or disable both trees, load the files, then
                // replace the tree nodes with the immediate SubDirs. m_Dir is assigned last, so
                // the Directory getter returns the old value while this runs. A null value
                // disables both trees and leaves them empty.
                Clear();
                filesTree.Enabled = value != null;
                explorePanel.Enabled = value != null;
                InitFiles(value);

                directoryTree.Nodes.Clear();

                if(value != null)
                    foreach (var subDir in value.SubDirs)
                        directoryTree.Nodes.Add(new DirectoryNode(subDir));

                m_Dir = value;
            }
        }

        public void InitFiles(Core.Model.FileSystem.Directory dir)
        {
            if (dir is object)
            {
                // Refresh(true) runs before Files is read, so the list shows the current contents,
                // sorted by Name.
                dir.Refresh(true);
                InitFiles(dir.Files.OrderBy(key => key.Name));
            }
            else
            {
                filesTree.Clear();
            }
        }

        public void InitFiles(IEnumerable<Core.Model.FileSystem.File> files)
        {
            // Replaces every node; a null sequence leaves the list empty, and the columns are
            // resized in both cases.
            filesTree.Nodes.Clear();

            if (files is object)
            {
                foreach (var file in files)
                {
                    var node = new FileNode(file);
                    filesTree.Nodes.Add(node);
                }
            }
            filesTree.AutosizeColumns();
        }

        public void Clear()
        {
            filesTree.Nodes.Clear();
            filesTree.SelectedNodes.Clear();
        }

        public void AddFile(Core.Model.FileSystem.File file)
        {
            // Appends one node at the end without sorting; a null file is ignored.
            if (file != null)
            {
                var node = new FileNode(file);
                filesTree.Nodes.Add(node);
                filesTree.AutosizeColumns();
            }
        }

        public Core.Model.FileSystem.File SelectedFile
        {
            // Uses only the primary SelectedNode, so in a multi-selection the other selected files
            // are ignored here.
            get => filesTree.SelectedNode is FileNode node ? node.File : null;
        }

        public Core.Model.FileSystem.Directory SelectedDirectory
        {
            get => directoryTree.SelectedNode is DirectoryNode node ? node?.Directory: null;
            set
            {
                // ExpandAll runs first so that a nested directory node can be found by
                // SelectObject.
                directoryTree.ExpandAll();
                directoryTree.SelectObject(value);    
            }
        }

        public List<Core.Model.FileSystem.File> SelectedFiles
        {
            get
            {
                // Builds a new list on each call and skips selected nodes that are not FileNode;
                // the list is empty when nothing is selected.
                var result = new List<Core.Model.FileSystem.File>();
                foreach(Node node in filesTree.SelectedNodes)
                    if (node is FileNode)
                        result.Add((node as FileNode).File);
                
                return result;
            }
        }

        public List<Core.Model.FileSystem.File> AllFiles
        {
            get
            {
                var result = new List<Core.Model.FileSystem.File>();
                foreach (Node node in filesTree.Nodes)
                    if (node is FileNode)
                        result.Add((node as FileNode).File);

                return result;
            }
        }

        public PanTree FilesTree { get => filesTree; }

        public void RefreshDir()
        {
            // The directory is refreshed, then assigned to itself so the setter rebuilds both
            // trees; clearing the selection makes RefreshButtons disable delete and open.
            Directory?.Refresh(true);
            Directory = m_Dir;
            filesTree.SelectedNodes.Clear();
            RefreshButtons();
        }

        public void RefreshButtons()
        {
            // Example: two file nodes selected with one primary node and a Directory set gives
            // delete, open and add all enabled; with no Directory, add is disabled.
            deleteFileButtonItem.Enabled = SelectedFiles.Count > 0;
            openButtonItem.Enabled = SelectedFile is object;
            addFileButtonItem.Enabled = Directory is object;
        }

        public void DeleteSelectedFile()
        {
            if (SelectedFile is object)
            {
                // Asks with translated texts naming the file and deletes only the primary
                // selection after a Yes.
                if (QuestionForm.Ask(
                    Globals.Translator.Translate("FS", "Delete file?"),
                    Globals.Translator.Translate("FS", "Do you really want to delete file ${file}?", new Dictionary<string, object> { { "file", SelectedFile.Name } }), 
                    "Yes", "No"))
                {
                    SelectedFile.Delete(UseTrashcan);
                    RefreshDir();
                }
            }
        }

        public void DeleteSelectedFiles()
        {
            if (SelectedFiles.Count > 0)
            {
                if (QuestionForm.Ask("Daten löschen?", "Wollen Sie die ausgewählten Dateien wirklich löschen?", "Yes", "No"))
                {
                    // SelectedFiles is read once into a new list, so deleting files does not
                    // change the collection being enumerated.
                    foreach (Core.Model.FileSystem.File file in SelectedFiles)
                    {
                        file.Delete(UseTrashcan);
                    }
                }
                // The view is reloaded after the prompt whatever the answer.
                RefreshDir();
            }
        }

        public void Open(Node node)
        {
            // Nodes that are not FileNode are ignored; an error while opening is shown with a
            // translated message naming the file and is not rethrown.
            if(node is FileNode fileNode)
            {
                try
                {
                    fileNode.Open();
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError(Globals.Translator.Translate("FS", "Unable to open file ${name}!", new Dictionary<string, object> { { "name", (node as FileNode).File.Name } }), ex);
                }
            }
        }

        public void OpenSelectedFiles()
        {
            // Because Open catches its own errors, a file that fails to open does not stop the
            // remaining selected nodes.
            foreach (Node node in filesTree.SelectedNodes)
            {
                Open(node);
            }
        }

        private void refreshButtonItem_Click(object sender, EventArgs e)
        {
            RefreshDir();
        }

        private void filesTree_AfterNodeDeselect(object sender, AdvTreeNodeEventArgs e)
        {
            panFilePreview.File = null;
        }

        private void ceateRootDirButtonItem_Click(object sender, EventArgs e)
        {
            Directory = CreateRootDir();
        }

        private void openButtonItem_Click(object sender, EventArgs e)
        {
            SelectedFile.Open();
        }

        private void deleteFileButtonItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedFiles();
        }

        private void filesTree_KeyDown(object sender, KeyEventArgs e)
        {
            HandleKeyEvent(e);
        }

        private void exploreTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            // Shows the files of the selected directory node without changing Directory, so a
            // later RefreshDir goes back to Directory's files. With no selection it falls back to
            // Directory, and DirectorySelected is raised in every case.
            DirectoryNode node = directoryTree.SelectedNode as DirectoryNode;
            if(node is object)
            {
                InitFiles(node.Directory);
            }
            else
            {
                if(directoryTree.SelectedNode == null && Directory is object)
                    InitFiles(Directory);
            }

            if (DirectorySelected is object)
                DirectorySelected(this, new EventArgs());
        }

        private void filesTree_DragDrop(object sender, DragEventArgs e)
        {
            var files = new List<string>();

            try
            {
                // Dragged paths arrive either as a FileDrop string array or as FileGroupDescriptor
                // names, whose contents come as MemoryStreams matched to the names by index.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    files = ((string[])e.Data.GetData(DataFormats.FileDrop)).ToList();
                }
                else
                {
                    if(e.Data.GetDataPresent("FileGroupDescriptor"))
                    {
                        var outlookData = new OutlookDataObject(e.Data);
                        string[] filenames = (string[])outlookData.GetData("FileGroupDescriptor");
                        files = filenames.ToList();
                        System.IO.MemoryStream[] filestreams = (System.IO.MemoryStream[])outlookData.GetData("FileContents");

                        for (var i = 0; i < files.Count; i++)
                        {
                            string str_Path = System.IO.Path.GetTempPath();
                            // Each name is rewritten to a path in the temp folder, e.g. an item
                            // named report.pdf becomes report.pdf under GetTempPath;
                            // FileMode.Create overwrites an existing file of that name.
                            files[i] = System.IO.Path.Combine(str_Path, System.IO.Path.GetFileName(files[i]));
                            using (var outputStream = filestreams[i])
                            {
                                byte[] data = new byte[outputStream.Length];
                                // The stream is rewound to the start before its whole length is
                                // copied into the buffer; the using block disposes it afterwards.
                                outputStream.Position = 0;
                                outputStream.Read(data, 0, (int)outputStream.Length);
                                using (var fileStream = new System.IO.FileStream(files[i], System.IO.FileMode.Create))
                                    fileStream.Write(data, 0, data.Length);
                            }
                        }
                    }
                }

                foreach (string file in files)
                {
                    if(AllowFileDrop is null || AllowFileDrop(file))
                    {
                        var fileInfo = new System.IO.FileInfo(file);
                        Core.Model.FileSystem.File f = null;
                        // A non-blank StorePath selects the Save overload that takes it; otherwise
                        // RenameIfOverride decides the handling of an existing name.
                        if (!string.IsNullOrWhiteSpace(StorePath))
                        {
                            f = Core.Model.FileSystem.File.Save(Directory, StorePath, fileInfo);
                        }
                        else
                        {
                            f = Core.Model.FileSystem.File.Save(Directory, fileInfo, false, RenameIfOverride);
                        }

                        AfterFileDrop?.Invoke(f);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining files and shows the error; RefreshDir below
                // still runs.
                ErrorForm.ShowError("Unable to update files", ex);
            }

            RefreshDir();
        }

        private void filesTree_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is allowed only for the two supported formats and only while a Directory is
            // set; otherwise the effect stays at its default and the drop is refused.
            if(e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                if (Directory is object)
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        private void filesTree_DragOver(object sender, DragEventArgs e)
        {
        }

        private void filesTree_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            // Globals.Loading is set while the file opens and is reset after the catch, so it is
            // cleared even when opening throws.
            Globals.Loading = true;
            try
            {
                Open(e.Node);
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(ex);
            }
            Globals.Loading = false;
        }

        private void filesTree_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            if(ShowPreview)
            {
            }
        }

        private void filesTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            FileSelected?.Invoke(this, new EventArgs());
            // The preview is loaded only while it is visible and expanded;
            // previewExpandablePanel_ExpandedChanged loads it when the panel is expanded later.
            if(panFilePreview.Visible && previewExpandablePanel.Expanded)
            {
                   panFilePreview.File = SelectedFile; 
            }
            filesTree.Focus();
            RefreshButtons();
        }

        private void HandleKeyEvent(KeyEventArgs e)
        {
            // Called from both the file tree's KeyDown and the control's OnKeyDown: Delete
            // respects AllowToDelete, and Return opens every selected file.
            if (e.KeyCode == Keys.Delete)
            {
                if (AllowToDelete)
                    DeleteSelectedFiles();
            }
            else if (e.KeyCode == Keys.Return)
            {
                OpenSelectedFiles();
            }
        }

        private void addFileButtonItem_Click(object sender, EventArgs e)
        {
            // A null or empty result means nothing was picked and nothing changes; the button is
            // enabled by RefreshButtons only while Directory is set.
            string file = Globals.PickFile(null, "exe", null);
            if(!string.IsNullOrEmpty(file))
            {
                Directory.AddFile(file);
                RefreshDir();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            HandleKeyEvent(e);
        }

        private void previewExpandablePanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // Loads the file that was selected while the panel was collapsed, using the same
            // visible-and-expanded rule as filesTree_AfterNodeSelect.
            if (panFilePreview.Visible && previewExpandablePanel.Expanded)
            {
                panFilePreview.File = SelectedFile;
            }
        }
    }
}
