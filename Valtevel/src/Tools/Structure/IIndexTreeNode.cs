/*
 * Tree node with left and right indexes, a parent, children, and a Save whose depth defaults to
 * zero.
 */
using System.Collections.Generic;

namespace Valtevel.Tools.Structure
{
    public interface IIndexTreeNode<T>
    {
        int LeftIndex { get; set; }
        int RightIndex { get; set; }
        T Parent { get; }
        List<T> Children { get; }
        void Save(int depth = 0);
    }
}
