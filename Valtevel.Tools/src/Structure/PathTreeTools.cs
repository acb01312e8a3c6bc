/*
 * Builds slash-separated paths from each node's Key under its parent's TreePath; a root gives "/"
 * + Key because a null parent adds nothing. RecalcSubTree saves only changed paths but visits all
 * children top-down, so each child sees its parent's new path.
 */
namespace Valtevel.Tools.Structure
{
    public class PathTreeTools
    {
        public static string GetTreePath<T>(T node) where T : IPathTreeNode<T> {
            return node.Parent?.TreePath + "/" + node.Key;
        }
        public static void RecalcSubTree<T>(T root) where T : IPathTreeNode<T>
        {
            string path = root.Parent?.TreePath + "/" + root.Key;
            if (root.TreePath != path)
            {
                root.TreePath = path;
                root.Save(0);   
            }
            foreach (T child in root.Children)
            {
                RecalcSubTree(child);
            }
        }
    }
}
