using System.ComponentModel;
using System.Windows.Forms;
using Valtevel.Gui.Forms;

namespace Valtevel.Extensions
{
    public static class ExtendedComponent
    {
        /// <summary>
        /// Shows the explanation at the component, see ExplanationForm.ExplainAlways.
        /// </summary>
        public static DialogResult ExplainAlways(this Component component, string explanation) => ExplanationForm.ExplainAlways(component, explanation);
    }
}
