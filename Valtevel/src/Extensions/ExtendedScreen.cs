/*
 * Looks up the DPI of a WinForms Screen. It finds the monitor at a point one pixel inside the
 * screen's top-left corner, then asks Shcore for that monitor's DPI of the requested type,
 * Effective by default.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valtevel.Extensions
{
    public static class ExtendedScreen
    {
        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd145062(v=vs.85).aspx
        [DllImport("User32.dll")]
        static extern IntPtr MonitorFromPoint([In]System.Drawing.Point pt, [In]uint dwFlags);

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dn280511(v=vs.85).aspx
        [DllImport("Shcore.dll")]
        static extern IntPtr GetDpiForMonitor([In]IntPtr hmonitor, [In]DpiType dpiType, out uint dpiX, out uint dpiY);

        public static Size GetDpi(this Screen screen, DpiType dpiType = DpiType.Effective)
        {
            uint dpiX, dpiY;

            var pnt = new System.Drawing.Point(screen.Bounds.Left + 1, screen.Bounds.Top + 1);
            // If the point lies on no monitor, the nearest one is used, so a handle is returned.
            var mon = MonitorFromPoint(pnt, 2/*MONITOR_DEFAULTTONEAREST*/);
            var result = GetDpiForMonitor(mon, dpiType, out dpiX, out dpiY);
            return new Size((int)dpiX, (int)dpiY);
        }
    }
}
