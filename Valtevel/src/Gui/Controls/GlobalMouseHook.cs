using System;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Mouse moves and button releases anywhere in the application, so a drag that leaves the
    /// control that started it can still be followed. Works through an application message filter
    /// (no system hook), which Mono supports too; it is installed while a handler is attached.
    /// </summary>
    public static class GlobalMouseHook
    {
        private static MouseEventHandler _mouseUp;
        private static MouseEventHandler _mouseMove;
        private static Filter _filter;

        public static event MouseEventHandler MouseUp
        {
            add { _mouseUp += value; Update(); }
            remove { _mouseUp -= value; Update(); }
        }

        public static event MouseEventHandler MouseMove
        {
            add { _mouseMove += value; Update(); }
            remove { _mouseMove -= value; Update(); }
        }

        private static void Update()
        {
            bool needed = _mouseUp != null || _mouseMove != null;
            if (needed && _filter == null)
            {
                _filter = new Filter();
                Application.AddMessageFilter(_filter);
            }
            else if (!needed && _filter != null)
            {
                Application.RemoveMessageFilter(_filter);
                _filter = null;
            }
        }

        private class Filter : IMessageFilter
        {
            private const int WM_MOUSEMOVE = 0x0200, WM_LBUTTONUP = 0x0202, WM_RBUTTONUP = 0x0205, WM_MBUTTONUP = 0x0208;

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_MOUSEMOVE || m.Msg == WM_LBUTTONUP || m.Msg == WM_RBUTTONUP || m.Msg == WM_MBUTTONUP)
                {
                    var p = Cursor.Position;
                    var button = m.Msg == WM_LBUTTONUP ? MouseButtons.Left : m.Msg == WM_RBUTTONUP ? MouseButtons.Right : m.Msg == WM_MBUTTONUP ? MouseButtons.Middle : Control.MouseButtons;
                    var args = new MouseEventArgs(button, 0, p.X, p.Y, 0);
                    if (m.Msg == WM_MOUSEMOVE) _mouseMove?.Invoke(null, args);
                    else _mouseUp?.Invoke(null, args);
                }
                return false;
            }
        }
    }
}
