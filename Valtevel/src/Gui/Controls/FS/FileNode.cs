using DevComponents.AdvTree;
using File = Valtevel.Core.Model.FileSystem.File;

namespace Valtevel.Gui.Controls.FS
{
    /// <summary>
    /// A stored file in the explorer's file list: name, version, type, size, creation date and
    /// creator, with the file's context menu.
    /// </summary>
    public class FileNode : Node
    {
        public File File { get; private set; }

        public FileNode(File file)
        {
            File = file;
            Text = file.Name;
            Cells.Add(new Cell(file.Revision.ToString()));
            Cells.Add(new Cell(file.Filetype?.ToString()));
            Cells.Add(new Cell(file.Content == null ? "" : (file.Content.Length / 1024.0).ToString("#,##0.0") + " KB"));
            Cells.Add(new Cell(file.Created?.ToString("g")));
            Cells.Add(new Cell(file.CreatedBy?.ToString()));
            ContextMenu = new FileContextMenu(file, this);
        }

        public void Open() => File.Open();
    }
}
