using DevComponents.AdvTree;
using Valtevel.Gui.Controls.Tree;
using Directory = Valtevel.Core.Model.FileSystem.Directory;

namespace Valtevel.Gui.Controls.FS
{
    /// <summary>
    /// A stored directory in the explorer's folder tree; its subdirectories are listed on first
    /// expansion.
    /// </summary>
    public class DirectoryNode : BufferedNode
    {
        public Directory Directory { get; private set; }

        public DirectoryNode(Directory directory)
        {
            Directory = directory;
            Text = directory.Name;
            Image = Properties.Resources.Folder_16x16;
            Resolved = directory.SubDirs.Count == 0;
        }

        protected override void ResolveNode()
        {
            foreach (var dir in Directory.SubDirs)
                Nodes.Add(new DirectoryNode(dir));
        }
    }
}
