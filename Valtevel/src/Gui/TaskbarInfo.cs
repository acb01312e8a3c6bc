using System;
using System.Runtime.InteropServices;

namespace Valtevel.Gui
{
    /// <summary>
    /// Progress state and flashing of a window's taskbar button (Windows taskbar API). Where that
    /// API does not exist (Mono on Linux/macOS) the calls do nothing.
    /// </summary>
    public static class TaskbarInfo
    {
        public enum States
        {
            NoProgress = 0,
            Marquee = 0x1,
            Normal = 0x2,
            Error = 0x4,
            Paused = 0x8
        }

        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        [ComImport, Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            void HrInit();
            void AddTab(IntPtr hwnd);
            void DeleteTab(IntPtr hwnd);
            void ActivateTab(IntPtr hwnd);
            void SetActiveAlt(IntPtr hwnd);
            void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fullscreen);
            void SetProgressValue(IntPtr hwnd, ulong completed, ulong total);
            void SetProgressState(IntPtr hwnd, States state);
        }

        [ComImport, Guid("56fdf344-fd6d-11d0-958a-006097c9a090"), ClassInterface(ClassInterfaceType.None)]
        private class TaskbarInstance
        {
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        private static ITaskbarList3 _taskbar;

        public static void SetState(IntPtr windowHandle, States state)
        {
            if (!IsWindows) return;
            if (_taskbar == null)
            {
                _taskbar = (ITaskbarList3)new TaskbarInstance();
                _taskbar.HrInit();
            }
            _taskbar.SetProgressState(windowHandle, state);
        }

        /// <summary>
        /// Flashes the taskbar button until the window comes to the foreground.
        /// </summary>
        public static void FlashUntilFocusing(IntPtr windowHandle)
        {
            if (!IsWindows) return;
            const uint FLASHW_ALL = 3, FLASHW_TIMERNOFG = 12;
            var info = new FLASHWINFO { hwnd = windowHandle, dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG, uCount = uint.MaxValue, dwTimeout = 0 };
            info.cbSize = (uint)Marshal.SizeOf(info);
            FlashWindowEx(ref info);
        }
    }
}
