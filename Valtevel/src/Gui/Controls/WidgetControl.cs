using System;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// A dashboard widget. DashboardSplitter calls WidgetSizeChanged while the user resizes it.
    /// </summary>
    public class WidgetControl : UserControl
    {
        public event EventHandler WidgetResized;

        /// <summary>
        /// finished is false while the size is still being dragged.
        /// </summary>
        public virtual void WidgetSizeChanged(bool finished)
        {
            PerformLayout();
            WidgetResized?.Invoke(this, EventArgs.Empty);
        }
    }
}
