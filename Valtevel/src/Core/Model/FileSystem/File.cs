using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Tools;

namespace Valtevel.Core.Model.FileSystem
{
    /// <summary>
    /// A file of the virtual file system. Its data is kept in the Content column, or, once moved to
    /// a storage folder (StorePath), in that folder under its Name. Deleting only marks it deleted.
    /// </summary>
    [DbTable(Name = "FS_Files")]
    public class File : MultiClientObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbReference(MyField = "directoryId", ToField = "id")]
        public Directory Directory { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Ident { get; set; }

        [DbReference(MyField = "fileTypeId", ToField = "id")]
        public FileType Filetype { get; set; }

        [DbColumn]
        public DateTime? Created { get; set; }

        [DbReference(MyField = "createdById", ToField = "id", DataManager = "Pan")]
        public User CreatedBy { get; set; }

        [DbReference(MyField = "ownerId", ToField = "id", DataManager = "Pan")]
        public User Owner { get; set; }

        [DbColumn]
        public int Revision { get; set; }

        [DbColumn]
        public int Pos { get; set; }

        [DbColumn]
        public bool IsDeleted { get; set; }

        [DbColumn]
        public bool IsDefault { get; set; }

        [DbColumn(Name = "path")]
        public string StorePath { get; set; }

        [DbColumn]
        public byte[] Content { get; set; }

        /// <summary>
        /// True while the data is kept in the database (no StorePath); kept up to date on Save.
        /// </summary>
        [DbColumn]
        public bool IsVirtual { get; set; } = true;

        [DbColumn]
        public DateTime? Modified { get; set; }

        [DbReference(MyField = "modifiedById", ToField = "id", DataManager = "Pan")]
        public User ModifiedBy { get; set; }

        public long Size => !string.IsNullOrEmpty(StorePath) ? (System.IO.File.Exists(StoreFilePath) ? new FileInfo(StoreFilePath).Length : 0) : Content?.LongLength ?? 0;

        public string SizeAsStr => StringTools.ToFileSize(Size);

        public bool AllowDelete => !IsDeleted;

        public bool IsImage => Filetype?.IsImage ?? FileType.IsImageExtension(Path.GetExtension(Name ?? ""));

        /// <summary>
        /// Where the file is written for use on this computer: the file-system folder mirrors the
        /// directory tree.
        /// </summary>
        public string FileAndPath => Path.Combine(string.IsNullOrEmpty(Globals.FSDirectory) ? Path.GetTempPath() : Globals.FSDirectory,
            (Directory?.FullPath ?? "").TrimStart('/', '\\'), Name);

        public string StoreFilePath => string.IsNullOrEmpty(StorePath) ? null : Path.Combine(StorePath, Name);

        /// <summary>
        /// Writes the file's data to filename, or to FileAndPath when none is given.
        /// </summary>
        public FileInfo SaveToFS(string filename = null)
        {
            filename = filename ?? FileAndPath;
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filename)));
            if (!string.IsNullOrEmpty(StorePath))
            {
                if (Path.GetFullPath(StoreFilePath) != Path.GetFullPath(filename))
                    System.IO.File.Copy(StoreFilePath, filename, true);
            }
            else
                System.IO.File.WriteAllBytes(filename, Content ?? new byte[0]);
            return new FileInfo(filename);
        }

        /// <summary>
        /// Writes a copy into the folder dir under the file's name.
        /// </summary>
        public FileInfo SaveAs(string dir) => SaveToFS(Path.Combine(dir, Name));

        public void Open()
        {
            SaveToFS();
            SystemTools.Open(FileAndPath);
        }

        public void OpenStorePath()
        {
            SystemTools.Open(string.IsNullOrEmpty(StorePath) ? Path.GetDirectoryName(FileAndPath) : StorePath);
        }

        public void Print(string printer)
        {
            SaveToFS();
            Process.Start(new ProcessStartInfo(FileAndPath) { Verb = "printto", Arguments = "\"" + printer + "\"", UseShellExecute = true, CreateNoWindow = true });
        }

        /// <summary>
        /// Makes this the default file of its directory (e.g. the main picture).
        /// </summary>
        public void SetDefault()
        {
            foreach (var f in Directory.Files.Where(f => f.IsDefault != (f == this)))
            {
                f.IsDefault = f == this;
                f.Save();
            }
            if (!IsDefault)
            {
                IsDefault = true;
                Save();
            }
        }

        /// <summary>
        /// With the trashcan the file is only marked deleted (and can be restored by adding it
        /// again); else its row and its stored copy are removed.
        /// </summary>
        public void Delete(bool useTrashcan)
        {
            if (useTrashcan)
            {
                IsDeleted = true;
                IsDefault = false;
                Save();
                return;
            }
            if (!string.IsNullOrEmpty(StorePath) && System.IO.File.Exists(StoreFilePath))
                System.IO.File.Delete(StoreFilePath);
            Delete();
        }

        public override void Save(int depth = 0)
        {
            IsVirtual = string.IsNullOrEmpty(StorePath);
            Modified = DateTime.Now;
            ModifiedBy = Globals.User;
            base.Save(depth);
        }

        public override string ToString() => Name;

        public static File Save(Directory dir, FileInfo fileInfo) => Save(dir, fileInfo, true, false);

        public static File Save(Directory dir, FileInfo fileInfo, string name) => Save(dir, fileInfo, true, false, name);

        /// <summary>
        /// Stores the data of fileInfo as a file of dir (named name, else like fileInfo). A file of
        /// that name, deleted ones included, is given the new data as its next revision when
        /// overwrite is set; otherwise the new one is renamed "name (2).ext"... when rename is set,
        /// else an IOException is thrown.
        /// </summary>
        public static File Save(Directory dir, FileInfo fileInfo, bool overwrite, bool rename, string name = null)
        {
            var file = Prepare(dir, name ?? fileInfo.Name, overwrite, rename);
            file.Content = System.IO.File.ReadAllBytes(fileInfo.FullName);
            file.StorePath = null;
            file.Save();
            return file;
        }

        public static File Save(Directory dir, string storePath, FileInfo fileInfo) => Save(dir, storePath, fileInfo, null, false);

        /// <summary>
        /// Like Save(dir, fileInfo...), but the data is copied into the folder storePath instead of
        /// the database.
        /// </summary>
        public static File Save(Directory dir, string storePath, FileInfo fileInfo, string name, bool overwrite)
        {
            var file = Prepare(dir, name ?? fileInfo.Name, overwrite, !overwrite);
            System.IO.Directory.CreateDirectory(storePath);
            var target = Path.Combine(storePath, file.Name);
            if (Path.GetFullPath(target) != Path.GetFullPath(fileInfo.FullName))
                System.IO.File.Copy(fileInfo.FullName, target, true);
            file.StorePath = storePath;
            file.Content = null;
            file.Save();
            return file;
        }

        static File Prepare(Directory dir, string name, bool overwrite, bool rename)
        {
            var dm = dir.DataManager;
            Func<string, File> find = n => dm.GetEntityWhere<File>("directoryId = " + dir.Id + " AND name = " + dm.ToSql(n));
            var file = find(name);
            if (file != null && !overwrite)
            {
                if (!rename)
                    throw new IOException("The file " + name + " exists already in " + dir.FullPath);
                string baseName = Path.GetFileNameWithoutExtension(name), ext = Path.GetExtension(name);
                int n = 2;
                while (find(name = baseName + " (" + n + ")" + ext) != null) n++;
                file = null;
            }
            if (file == null)
            {
                file = dm.Create<File>(true);
                file.Directory = dir;
                file.Name = name;
                file.Organisation = Globals.Organisation;
                file.Owner = Globals.User;
                file.Created = DateTime.Now;
                file.CreatedBy = Globals.User;
                file.Pos = dir.Files.Count + 1;
            }
            file.Filetype = FileType.GetOrCreate(Path.GetExtension(name));
            file.Revision++;
            return file;
        }
    }
}
