/*
 * Lists stored files for a directory tree and lets the user open them or move their content out to
 * a folder. The directory tree is filled lazily: top-level directories the first time the module
 * is selected, and children only when a node is expanded. Selecting a directory, pressing the
 * search controls, or pressing Enter in a filter field all call RefreshModule. RefreshModule
 * rebuilds the Sql query from the filter controls and loads the result into the grid. The ribbon
 * buttons are enabled from the current grid selection after each load or selection change.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace Valtevel.Modules.FileSystem {
	public partial class FileManager : PanModule
	{
		public FileManager() : base()
		{
			InitializeComponent();
		}

		public FileManager(PanTree tree) : base(tree) {
			InitializeComponent();
		}

        /// <summary>
        /// Stays true until the first OnSelection, so the directory tree is loaded only once, when
        /// the module is first shown.
        /// </summary>
        public bool FirstSelection { get; set; } = true;

        public override Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Null when no tree node is selected; Sql then leaves out the directory filter and
        /// searches all directories.
        /// </summary>
        public Directory Directory => directoriesTree.GetSelectedObject<Directory>();

        public List<Core.Model.FileSystem.File> Files => filesDataGridView.GetSelectedObjects<Core.Model.FileSystem.File>();

        public Core.Model.FileSystem.File File => filesDataGridView.GetSelectedObject<Core.Model.FileSystem.File>();

        #region Sql
        /// <summary>
        /// Starts from "1=1" so every optional filter can be appended as " AND ...". Deleted files
        /// are excluded unless the checkbox is ticked, and any text in the SQL box is appended as a
        /// raw condition. The directory filter is a prefix match on treePath with single quotes
        /// doubled, so a path of O'X becomes LIKE 'O''X%'. A date bound counts only if its year is
        /// after 1900, so an empty date input adds no condition.
        /// </summary>
        public string Sql {
			get {
				return 
@"
SELECT 
    " + Core.Data.PersistentObject.GetSelect(this.DataManager, typeof(Core.Model.FileSystem.File), "f") + @" 
FROM 
    fs_files f 
    INNER JOIN fs_directories dir ON dir.id = f.directoryId 
WHERE 
    1=1" + 
    (this.showDeletedCheckBox.Checked ? "" : " AND f.isDeleted = 0") +
	(string.IsNullOrEmpty(this.sqlTextBoxX.Text) ? "" : " AND " + this.sqlTextBoxX.Text) + 
	(this.Directory != null ? " AND dir.treePath LIKE '" + (this.Directory.TreePath ?? "").Replace("'", "''") + "%'" : "") + 
	this.fileSearchBox.GetWhere("f.Name", "dir.Name", "f.created", "f.modified") +
	(this.createdFromDateTimeInput.Value.Year > 1900 ? " AND f.created >= " + this.DataManager.ToSql(this.createdFromDateTimeInput.Value) : "") + 
	(this.createdUntilDateTimeInput.Value.Year > 1900 ? " AND f.created <= " + this.DataManager.ToSql(this.createdUntilDateTimeInput.Value) : "") + 
	(this.modifiedFromDateTimeInput.Value.Year > 1900 ? " AND f.modified >= " + this.DataManager.ToSql(this.modifiedFromDateTimeInput.Value) : "") + 
	(this.modifiedUntilDateTimeInput.Value.Year > 1900 ? " AND f.modified <= " + this.DataManager.ToSql(this.modifiedUntilDateTimeInput.Value) : "");
			}
		}
        #endregion

        public override void OnSelection()
        {
            base.OnSelection();
            if (this.FirstSelection)
            {
                InitDirTree();
                this.FirstSelection = false;
            }
        }

        /// <summary>
        /// Tree node for one Directory; a directory with no subdirectories is marked resolved, so
        /// it never tries to load children.
        /// </summary>
        public class DirNode : PersistentObjectNode
        {
            public Directory Directory => PersistentObject as Directory;

            public DirNode (Directory dir) : base (dir)
            {
                this.Text = dir.Name;
                this.Resolved = dir.SubDirs.Count == 0;
            }

            public void RecalcTreePath(WaitForm waiter)
            {
                this.Directory.RecalcTreePath(waiter);
            }

            /// <summary>
            /// Runs when the node is first expanded and adds one DirNode per subdirectory, so each
            /// level is read only on demand.
            /// </summary>
            protected override void ResolveNode()
            {
                base.ResolveNode();
                foreach (Directory dir in this.Directory.SubDirs)
                {
                    this.Nodes.Add(new DirNode(dir));
                }
            }
        }

		/// <summary>
		/// Clears the tree first so a repeated call does not duplicate the roots, then adds every
		/// directory whose parentId is NULL.
		/// </summary>
		public void InitDirTree () {
			this.directoriesTree.Nodes.Clear();
			foreach (Directory dir in this.DataManager.GetWhere<Directory>("parentId IS NULL"))
			{
                directoriesTree.Nodes.Add(new DirNode(dir));
            }
		}

		#region DataManagement
		public override void RefreshModule()
		{
			base.RefreshModule();
			// The Loading flag stays set while the grid is filled; the finally block resets it and
			// refreshes the buttons even if the query throws.
			Globals.Loading = true;
			try {
            // Rows are sorted by directory path plus "/" plus file name, so the files in one
            // directory stay together.
            this.filesDataGridView.SetData
			(
				this.DataManager,
				this.DataManager.GetByQuery<Core.Model.FileSystem.File>(this.Sql)
				.OrderBy(f => f.Directory.FullPath + "/" + f.Name),
				(f) => new Dictionary<object, PanColumnInfo>()  {
					{ f.Directory.FullPath, "Verzeichnis" },
					{ f.Name, "Name" },
					{ f.SizeAsStr, "Größe" }, 
					{ f.Created, "Erstellt|dd.MM.yyyy HH:mm" }, 
					{ f.CreatedBy, "Erstellt von" }, 
					{ f.Modified, "Letzte Änderung|dd.MM.yyyy HH:mm" }, 
					{ f.ModifiedBy, "geändert von" }, 
					{ f.StorePath, "Storage" }, 
					{ f.IsVirtual, new PanCheckBoxColumnInfo("Virtual") }
				}
			);
			} finally {
				Globals.Loading = false;
				this.RefreshButtons();
			}
		}

        public void RefreshButtons()
        {
        	// Moving is offered if at least one selected file has no StorePath yet; opening needs
        	// a single current file.
        	this.toStorageButtonItem.Enabled = this.Files.Count(f => string.IsNullOrEmpty(f.StorePath)) > 0;
        	this.openFileButtonItem.Enabled = this.File != null;
        }

		#endregion
		#region EventHandlers
		void fileSearchBox_Search()
		{
			RefreshModule();
		}

		void searchButton_Click(object sender, EventArgs e)
		{
			RefreshModule();
		}

		void filesDataGridView_SelectedObjectChanged(object o, EventArgs e)
		{
			this.RefreshButtons();
		}

		void directoriesTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
		{
			RefreshModule();
		}

		#endregion
		#region Buttons
		void openFileButtonItem_Click(object sender, EventArgs e) {
			this.File?.Open();
		}

        void refreshButtonItem_Click(object sender, EventArgs e)
        {
            RefreshModule();
        }

        void calcTreePathButtonItem_Click(object sender, EventArgs e)
        {
            var dbDirs = this.DataManager.GetWhere<Directory>("1=1 ORDER BY id");
            using (var waiter = new WaitForm("Berechne...", "Hide Form", "Please wait..."))
            {
                // Counts only the top-level nodes for the progress text; each one's RecalcTreePath
                // is called with the same wait form.
                var i = 1;
                var n = this.directoriesTree.Nodes.Count;
                waiter.Show();
                try
                {
					foreach (DirNode node in this.directoriesTree.Nodes.OfType<DirNode>()) {
						waiter.SetProgress(i, n, string.Format("Verzeichnis {0} von {1}: {2}...", i, n, node.Text));
                        node.RecalcTreePath(waiter);
                        i++;
                    }
                }
                catch (Exception ex)
                {
					Globals.ShowError(ex);
                }
                finally
                {
					waiter.Close();
                }
            }
        }

        void toStorageButtonItem_Click(object sender, EventArgs e) {
			var destPath = Globals.PickPath();
			// An empty path is treated as a cancelled pick, and nothing is changed.
			if (!string.IsNullOrEmpty(destPath)) {
				using (var waiter = new WaitForm("Migriere Daten...", "Hide Form", "Please wait...")) {
					var i = 1; var n = this.Files.Count;
					waiter.Show();
					foreach (var f in this.Files) {
						// For example, a pick of D:\store, a directory path of a\b and a file
						// named x.txt give D:\store\a\b\x.txt.
						var actDestPath = destPath + "\\" + f.Directory.FullPath + "\\" + f.Name;
						waiter.SetProgress(i, n, "=> " + actDestPath);
						try {
							// The file is written to the folder and StorePath is set to that
							// folder. The stored content is then cleared by a direct UPDATE, and
							// the file is saved.
							var actPath = FileTools.GetOrCreateDir(destPath + "\\" + f.Directory.FullPath);
							var fi = f.SaveAs(actPath);
							f.StorePath = actPath;
							f.DataManager.Db.ExecuteStatement(string.Format("UPDATE FS_Files SET content = NULL WHERE id = {0}", f.Id));
							f.Save();
						} catch (Exception ex) {
							Globals.Warn(string.Format("Datei {0} konnte nicht migriert werden: {1}", f, ex.Message));
						}
						i++;
					}
					waiter.Close();
				}
                // Reloads the grid so the new StorePath values and button states are shown.
                RefreshModule();
			}
		}
		#endregion

        private void filesDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row index -1 is the column header, so a double-click there does not open a file.
            if (e.RowIndex >= 0)
            {
            	this.File?.Open();
            }
        }

		/// <summary>
		/// Each filter input reruns the query when Enter is pressed, so the user does not have to
		/// click the search button.
		/// </summary>
		void modifiedFromDateTimeInput_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
            if (e.KeyCode == Keys.Enter)
            {
                RefreshModule();
            }
		}

		void modifiedUntilDateTimeInput_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
            if (e.KeyCode == Keys.Enter)
            {
                RefreshModule();
            }
		}

		void sqlTextBoxX_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				RefreshModule();
			}
		}

		void createdFromDateTimeInput_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
            if (e.KeyCode == Keys.Enter)
            {
                RefreshModule();
            }
		}
		
		void createdUntilDateTimeInput_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
            if (e.KeyCode == Keys.Enter)
            {
                RefreshModule();
            }
		}
	}
}
