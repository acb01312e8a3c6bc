using Valtevel.Gui.Forms.Input;
using System.Drawing;
using System.Linq;

namespace Valtevel.Core.Tools
{
    /// <summary>
    /// Adds the screen snip helper to the general image tools.
    /// </summary>
    public class ImageTools : Valtevel.Tools.ImageTools
    {
        /// <summary>
        /// Gets image from screen snip
        /// </summary>
        public static Image GetSnip() => SnippingForm.Snip();
    }
}
