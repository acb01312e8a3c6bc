/*
 * View mode numbered 0 and 1: by class or by properties.
 */
namespace Valtevel.Gui.Controls
{
    public enum ViewMode
    {
        Class = 0,
        Properties = 1
    }
}
