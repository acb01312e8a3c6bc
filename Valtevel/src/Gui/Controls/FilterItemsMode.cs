/*
 * How a list filters items: by substring (0), by prefix (1), or not at all (2).
 */
namespace Valtevel.Gui.Controls
{
    public enum FilterItemsMode
    {
        Contains = 0,
        StartsWith = 1,
        Disabled = 2
    }
}
