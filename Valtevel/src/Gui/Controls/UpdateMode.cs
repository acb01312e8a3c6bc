/*
 * Update mode with two numbered choices: Add is 0, Set is 1.
 */
namespace Valtevel.Gui.Controls
{
    public enum UpdateMode
    {
        Add = 0,
        Set = 1
    }
}
