/*
 * Text match mode. The numbers are the reverse of FilterItemsMode (StartsWith is 0 here), so
 * convert between the two by name, not by value.
 */
namespace Valtevel.Gui.Controls
{
    public enum SearchMode
    {
        StartsWith = 0,
        Contains = 1
    }
}
