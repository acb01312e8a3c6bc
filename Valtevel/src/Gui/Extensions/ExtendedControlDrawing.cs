using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valtevel.Extensions
{
    /// <summary>
    /// Painting pauses and child removal for controls. Drawing is paused with WM_SETREDRAW on
    /// Windows; where there is no user32 (Mono on Linux/macOS) layout is suspended instead.
    /// </summary>
    public static class ExtendedControlDrawing
    {
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static void SuspendDrawing(this Control control)
        {
            if (IsWindows && control.IsHandleCreated)
                SendMessage(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            else
                control.SuspendLayout();
        }

        /// <summary>
        /// Draws again; redraw repaints the control and its children at once.
        /// </summary>
        public static void ResumeDrawing(this Control control, bool redraw = true)
        {
            if (IsWindows && control.IsHandleCreated)
                SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
            else
                control.ResumeLayout(redraw);
            if (redraw)
                control.Refresh();
        }

        /// <summary>
        /// Removes all child controls (they are not disposed, so they can be placed elsewhere).
        /// </summary>
        public static void Clear(this Control control) => control.Controls.Clear();

        /// <summary>
        /// Runs beforeRemove on every child of type T, then removes all child controls.
        /// </summary>
        public static void Clear<T>(this Control control, Action<T> beforeRemove) where T : Control
        {
            foreach (var child in control.Controls.OfType<T>().ToList())
                beforeRemove(child);
            control.Clear();
        }
    }
}
