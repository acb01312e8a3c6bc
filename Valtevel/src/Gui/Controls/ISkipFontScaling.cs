namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Marks a control whose font ControlTools leaves alone when it scales fonts.
    /// </summary>
    public interface ISkipFontScaling
    {
    }
}
