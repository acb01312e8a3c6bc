/*
 * Renumbers trees stored as nested sets: each node's LeftIndex and RightIndex bracket the indices
 * of all its descendants, numbered depth-first from 1. Each node is saved with Save(0) once its
 * indices are set. Roots keep their order by current LeftIndex, and each root starts one past the
 * previous root's RightIndex.
 */
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Tools.Structure
{
    public class IndexTreeTools
    {
        public static void RecalcTree<T>(IEnumerable<T> roots) where T : IIndexTreeNode<T>
        {
            int rn = 1; //RootNode
            foreach (T rk in roots.OrderBy(key => key.LeftIndex))
            {
                RecalcSubTree<T>(rk, rn);
                rn = rk.RightIndex + 1;
            }
        }
        public static void RecalcTree<T>(T root) where T : IIndexTreeNode<T>
        {
            RecalcTree<T>(new List<T>() { root });
        }

        /// <summary>
        /// Same numbering for roots whose children are of a different node type.
        /// </summary>
        public static void RecalcTree<P, C>(IEnumerable<P> roots) where P : IIndexTreeNode<C> where C : IIndexTreeNode<C>
        {
            int rn = 1; //RootNode
            foreach (P rk in roots.OrderBy(key => key.LeftIndex))
            {
                int cn = rn + 1;
                rk.LeftIndex = rn;
                
                foreach (C c in rk.Children)
                {
                    cn = RecalcSubTree<C >(c, cn) + 1;
                }
                rk.RightIndex = cn;
                rk.Save(0);
                rn = rk.RightIndex + 1;
            }
        }
        private static int RecalcSubTree<T>(T root, int left) where T : IIndexTreeNode<T>
        {   
            // Example: a node at left 1 with two leaf children gives the children 2–3 and 4–5 and
            // itself right 6; a leaf at left 1 gets right 2.
            int childLeft = left + 1;
            root.LeftIndex = left;
            foreach (T child in root.Children)
            {
                RecalcSubTree<T>(child, childLeft);
                childLeft = child.RightIndex + 1;
            }
            root.RightIndex = childLeft;
            root.Save(0);
            return root.RightIndex;
        }
    }
}
