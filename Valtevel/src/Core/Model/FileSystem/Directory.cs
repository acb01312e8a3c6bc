/*
 * Models a stored folder tree whose rows carry a parent link, a TreePath of ancestor ids and a
 * cached FileCount. Child folders and non-deleted files are held in lists that are only filled on
 * access, and the count is refreshed from them on Save. GetOrCreate walks a slash-separated path,
 * looking each segment up under the previous one and saving any segment that is missing. FullPath
 * joins normalized names up the parent chain, and Open uses it to show the folder under the global
 * file-system root. Save stores TreePath as the parent's TreePath plus this Id.
 */
using Valtevel.Tools;
using Valtevel.Gui.Forms;
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using Valtevel.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace Valtevel.Core.Model.FileSystem {
    [DbTable(Name="FS_Directories")]
    public class Directory : MultiClientObject {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbReference(MyField = "parentId", ToField = "id")]
        public Directory Parent { get; set; }

        [DbColumn]
        public string TreePath { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Image { get; set; }

        /// <summary>
        /// AutoResolve is off, so this list is not filled with the row; callers go through SubDirs,
        /// which hands GetList the backing field's name.
        /// </summary>
        [DbList(MyField = "id", ToField = "parentId", AutoResolve = false)]
        List<Directory> _SubDirs { get; set; }
        public List<Directory> SubDirs { get { return GetList("_SubDirs", _SubDirs); } }

        /// <summary>
        /// Only rows with isDeleted = 0 are listed, so Files.Count counts live files only.
        /// </summary>
        [DbList(MyField = "id", ToField = "directoryId", Where = "isDeleted = 0", AutoResolve = false)]
        List<Model.FileSystem.File> _Files { get; set; }
        public List<Model.FileSystem.File> Files { get { return GetList("_Files", _Files); } }

        /// <summary>
        /// Nullable column; CheckDirectories fills any rows left NULL.
        /// </summary>
        [DbColumn]
        public int? FileCount { get; set; } = 0;

        public override bool IsAccessible {
            get {
                return base.IsAccessible;
            }
        }

        public Image FileCountImage_16x16 {
            get {
                ResourceManager res = Valtevel.Properties.Resources.ResourceManager;
                // Uses the loaded file list when there is one, otherwise the stored count, so
                // nothing is fetched just to draw the icon.
                int? count = _Files == null ? FileCount : _Files.Count;
                // A count of 4 picks "Files4_16x16", and 12 picks "Files9Plus_16x16"; a null count
                // fails the comparison and also picks the 9Plus image.
                string key = count < 10 ? string.Format("Files{0}_16x16", count) : "Files9Plus_16x16";
                return (Image)res.GetObject(key);
            }
        }

        /// <summary>
        /// Trims leading spaces and trailing spaces and dots, turns both slash kinds into "-", and
        /// then applies MaxLength with 40; "  a/b. " becomes "a-b".
        /// </summary>
        public static string Normalize(string name) {
            name = name.TrimStart(
                ' '
            );
            name = name.TrimEnd(
                ' ',
                '.'
            );
            name = name.Replace("/", "-").Replace(@"\", "-");
            name = Valtevel.Tools.StringTools.MaxLength(name, 40, "");
            return name;
        }

        public virtual string DirName { 
            get {
                return Normalize(Name);
            }
        }

        /// <summary>
        /// Prepends each ancestor's DirName with "/", so "Reports" under root "Docs" gives
        /// "Docs/Reports", with no leading slash; names come from Normalize, not from the raw Name.
        /// </summary>
        public string FullPath { 
            get {
                Directory dir = Parent;
                string vatName = DirName;
                while(dir != null) {
                    vatName = dir.DirName + "/" + vatName;
                    dir = dir.Parent;
                }
                return vatName;
            }
        }

        /// <summary>
        /// Unlike Normalize, this also drops colons, limits to 100 characters and does not trim.
        /// </summary>
        public static string PrepareName(string name) {
            return name
                .Replace("/", "-")
                .Replace("\\", "-")
                .Replace(":", "")
                .LimitLength(100)
            ;
        }

        public static void CheckDirectories() {
            // Runs only against a MySqlDatabase; with any other database it does nothing.
            MySqlDatabase db = Globals.DataManager.Db as MySqlDatabase;
            
            if(db != null) {
                // Fills only NULL counts, and counts every fs_files row for the folder with no
                // isDeleted condition, which differs from the Files list; folders with no files
                // get 0.
                db.ExecuteStatement(
                    @"UPDATE fs_directories dir
                        LEFT JOIN(
                            SELECT directoryId, COUNT(*) AS CNT 
                            FROM fs_files 
                            GROUP BY directoryId
                        )cnt ON cnt.directoryId = dir.id
                        SET dir.fileCount = (CASE WHEN cnt.CNT IS NULL THEN 0 ELSE cnt.CNT END)
                        WHERE dir.fileCount IS NULL"
                );
            }
        }

        public static void ClearTrashcan() {
            // Removes file rows that have no folder.
            Globals.DataManager.Db.ExecuteStatement("DELETE FROM FS_Files WHERE directoryId IS NULL");
        }

        /// <summary>
        /// Recounts files through the Files list, which may load it, then repeats for each child;
        /// the new counts are not saved here.
        /// </summary>
        public void Validate(bool recursive = true) {
                FileCount = Files.Count;
                if(recursive) {
                    foreach(Directory SubDir in SubDirs) {
                        SubDir.Validate(recursive);
                    }
                }
        }

        public static Directory GetOrCreate(string name, DataManager dataManager = null) {
            return GetOrCreate(null, name, dataManager);
        }

        public static Directory GetOrCreate(Directory parent, string name, DataManager dataManager = null) {
            Directory ret = null;
            DataManager mgr = dataManager == null ? Globals.DataManager : dataManager;

            // The name may be a path with "/" or "\" separators, and each segment is found or
            // created under the one before it. Quotes are left for ToSql to escape.
            string[] parts = name
                .Replace(":", "")
                .Replace(@"\", "/")
                .Split('/');

            // For "A/B" with no parent, A is found or made at root, then B under A, and B is
            // returned. A doubled separator yields an empty segment that is handled like any
            // other.
            foreach (string part in parts) {
                // The parentId test is needed because equal names may exist under different
                // parents.
                ret = mgr.GetEntityWhere<Directory>("name = " + mgr.ToSql(part) + " " + (parent == null ? " AND parentId IS NULL" : " AND parentId = " + parent.Id));
                if (ret == null) {
                    ret = mgr.Create<Directory>(true);
                    ret.Parent = parent;
                    ret.Name = part;
                    ret.Save();
                    if(parent != null) {
                        // Keeps the parent's cached child list in step with the new row; a new
                        // root-level folder is added to no list.
                        parent.SubDirs.Add(ret);
                    }
                }

                parent = ret;
            }

            return ret;
        }

        /// <summary>
        /// Matches existing subfolders without regard to case, then falls back to finding or
        /// creating the name under this folder.
        /// </summary>
        public Directory GetOrCreateSubDir(string name) {
            Directory ret = null;

            if (SubDirs == null) {
                ResolveList("SubDirs");
            }

            foreach (Directory dir in SubDirs) {
                if (dir.Name.ToLower() == name.ToLower()) {
                    ret = dir;
                    break;
                }
            }

            if (ret == null) {
                // The name may itself hold separators, in which case nested folders are created
                // under this one.
                ret = GetOrCreate(this, name);
            }

            return ret;
        }

        public Model.FileSystem.File AddFile(string filename) {
            // If the stored file is flagged deleted it is revived, so it shows up again in the
            // isDeleted = 0 list.
            Model.FileSystem.File file = Model.FileSystem.File.Save(this, new FileInfo(filename), true, false);
            if(file.IsDeleted) {
                file.IsDeleted = false;
                file.Save();
            }
            // Guards against adding the same file twice to the cached list.
            if(!Files.Contains(file)) {
                Files.Add(file);
            }
            FileCount = Files.Count;
            Save();
            return file;
        }

        public Model.FileSystem.File NewFile(FileType filetype, string name) {
            Model.FileSystem.File file = DataManager.Create<Model.FileSystem.File>(true);
            file.Organisation = Globals.Organisation;
            file.Owner = Globals.User;
            file.Directory = this;
            file.Name = name;
            file.Filetype = filetype;
            file.Created = DateTime.Now;
            file.CreatedBy = Globals.User;
            file.Revision = 1;
            // Places the file after the current ones: with 3 files it gets Pos 4.
            file.Pos = Files.Count + 1;
            // The file is saved before it is added to the list, and the folder is saved afterwards
            // to store the new count.
            file.Save();
            Files.Add(file);
            FileCount = Files.Count;
            Save();
            return file;
        }

        public void Open() {
            // Backslashes in the root are turned into "/" to match FullPath, so the disk folder
            // names follow Normalize.
            string dirName = Globals.FSDirectory.Replace(@"\", "/") + "/" + FullPath;
            SystemTools.Open(dirName);
        }

        public void RecalcTreePath(WaitForm waiter = null) {
            // a runs from 1 to b and feeds the progress display; only the direct children report
            // progress, since recursion passes no waiter.
            int a = 1;
            int b = SubDirs.Count;
            // A parent with TreePath "/3/" and Id 7 gives "/3/7/"; a root folder with Id 3 gives
            // "/3/".
            this.TreePath = string.Format(@"{0}{1}/", Parent?.TreePath ?? "/", Id);
            if (IsDirty) {
                this.Save();
            }
            foreach (Directory subDir in SubDirs) {
                if (waiter != null) {
                    waiter.SetSubProgress(a, b, subDir.FullPath);
                }
                subDir.RecalcTreePath(null);
                a++;
            }
        }

        public override string ToString() {
            return this.Name;
        }

        public override void Save(int depth = 0) {
            // The count is refreshed only when the file list is already loaded, so saving does not
            // force it to load.
            if (_Files != null) {
                FileCount = Files.Count;
            }
            // A new row is saved first so that its generated Id is known before TreePath embeds
            // it; then it is saved again with the path.
            if (!IsPersistent) {
                base.Save(depth);
            }
            this.TreePath = string.Format(@"{0}{1}/", Parent?.TreePath ?? "/", Id);
            base.Save(depth);
        }
    }
}
