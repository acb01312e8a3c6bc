using System.Linq;
using Valtevel.Core.Data;

namespace Valtevel.Core.Model.FileSystem
{
    /// <summary>
    /// A kind of file, known by its extension (Shortname: lower case, with the dot).
    /// </summary>
    [DbTable(Name = "FS_FileTypes", Cachable = true)]
    public class FileType : PersistentObject
    {
        static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".tif", ".tiff", ".ico" };

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Shortname { get; set; }

        [DbColumn]
        public string Name { get; set; }

        public bool IsImage => IsImageExtension(Shortname);

        public static bool IsImageExtension(string extension) => ImageExtensions.Contains(extension?.ToLower());

        public static FileType GetOrCreate(string extension)
        {
            var dm = Globals.DataManager;
            extension = (extension ?? "").ToLower();
            var type = dm.GetEntityWhere<FileType>("shortname = " + dm.ToSql(extension));
            if (type == null)
            {
                type = dm.Create<FileType>(true);
                type.Shortname = extension;
                type.Name = extension.TrimStart('.').ToUpper();
                type.Save();
            }
            return type;
        }

        public override string ToString() => Name;
    }
}
