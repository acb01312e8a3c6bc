using System;
using System.Windows.Forms;

namespace Valtevel.Extensions
{
    public static class ExtendedControl
    {
        /// <summary>
        /// Runs the action on the control's UI thread, at once when already on it.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Queues the action on the control's UI thread, or runs it at once when already on it.
        /// </summary>
        public static void BeginInvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();
        }

        /// <summary>
        /// The same for a delegate without parameters of another type.
        /// </summary>
        public static void BeginInvokeIfRequired(this Control control, Delegate action)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action.DynamicInvoke();
        }
    }
}
