/*
 * Contract for a tree node identified by a string key.
 */
namespace Valtevel.Gui.Controls.Tree
{
    public interface IKeyNode
    {
        string Key { get; }
    }
}
