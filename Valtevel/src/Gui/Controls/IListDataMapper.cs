namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// A data mapper whose property holds a list; PanDataPanel collects these lists.
    /// </summary>
    public interface IListDataMapper : IDataMapper
    {
    }
}
