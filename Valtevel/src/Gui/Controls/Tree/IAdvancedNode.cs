/*
 * Tree node checks for whether it may be dragged to a destination or may accept a dragged node.
 */
namespace Valtevel.Gui.Controls.Tree
{
    public interface IAdvancedNode
    {
        bool AllowDrag(DevComponents.AdvTree.Node destination);

        bool AllowDrop(DevComponents.AdvTree.Node draggedNode);
    }
}
