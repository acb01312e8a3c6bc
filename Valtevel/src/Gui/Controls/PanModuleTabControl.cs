namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Tab control inside a module panel; module search and form layout leave its contents alone.
    /// </summary>
    public class PanModuleTabControl : PanTabControl
    {
    }
}
