namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Tree nodes that decide for themselves whether they match a search string.
    /// </summary>
    public interface ISearchNode
    {
        /// <summary>
        /// Compare the node depending on the searchstring
        /// </summary>
        /// <param name="searchString">Search string</param>
        /// <returns>True if matches</returns>
        bool CompareNode(string searchString);
    }
}
