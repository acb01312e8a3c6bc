/*
 * A DotNetBar ButtonX whose constructor replaces the default shape with a rounded rectangle.
 */
using DevComponents.DotNetBar;

namespace Valtevel.Gui.Controls.Input
{
    /// <summary>
    /// PanButton
    /// </summary>
    public class PanButton : ButtonX
    {
        /// <summary>
        /// PanButton
        /// </summary>
        public PanButton() : base()
        {
            Shape = new RoundRectangleShapeDescriptor();        
        }
    }
}
