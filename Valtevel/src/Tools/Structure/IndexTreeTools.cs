/*
 * Renumbers trees in nested-set style and saves each node: LeftIndex precedes and RightIndex
 * follows every descendant's indexes, and root trees follow each other from 1 upward.
 */
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Tools.Structure
{
    public class IndexTreeTools
    {
        public static void RecalcTree<T>(IEnumerable<T> roots) where T : IIndexTreeNode<T>
        {
            int index = 1;
            // OrderBy sorts all roots before the first is renumbered, so the order follows the old
            // LeftIndex values.
            foreach (T root in roots.OrderBy(key => key.LeftIndex))
            {
                RecalcSubTree<T>(root, index);
                index = root.RightIndex + 1;
            }
        }
        /// <summary>
        /// Same numbering for roots whose type differs from their children's.
        /// </summary>
        public static void RecalcTree<P, C>(IEnumerable<P> roots) where P : IIndexTreeNode<C> where C : IIndexTreeNode<C>
        {
            int index = 1;
            foreach (P root in roots.OrderBy(key => key.LeftIndex))
            {
                int childindex = index + 1;
                root.LeftIndex = index;

                foreach (C child in root.Children)
                    childindex = RecalcSubTree<C>(child, childindex) + 1;

                root.RightIndex = childindex;
                root.Save();
                index = root.RightIndex + 1;
            }
        }

        /// <summary>
        /// Returns the node's RightIndex. Example: a root at 1 with two leaf children gets children
        /// 2–3 and 4–5 and right index 6; a leaf always gets left + 1.
        /// </summary>
        private static int RecalcSubTree<T>(T root, int left) where T : IIndexTreeNode<T>
        {
            int index = left + 1;
            root.LeftIndex = left;

            foreach (T child in root.Children)
            {
                RecalcSubTree<T>(child, index);
                index = child.RightIndex + 1;
            }

            root.RightIndex = index;
            root.Save();
            return root.RightIndex;
        }
    }
}
