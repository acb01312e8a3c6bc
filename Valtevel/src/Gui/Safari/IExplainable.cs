using System.Collections.Generic;

namespace Valtevel.Gui.Safari
{
    /// <summary>
    /// Objects that give a step list for the explanation tool.
    /// </summary>
    public interface IExplainable
    {
        /// <summary>
        /// This list is for the explanation-tool to show what is expected to be filled.
        /// </summary>
        List<TourItem> Tour { get; }
    }
}
