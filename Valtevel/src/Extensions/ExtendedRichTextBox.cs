/*
 * Wraps Win32 calls for a WinForms RichTextBox: reading and setting the scroll position, scrolling
 * to the bottom, showing or hiding the caret, and widening the set of URL schemes the control
 * treats as links. GetScrollPos and GetScrollRange each read a SCROLLINFO per bar and report 0 for
 * a bar whose bit is not set in the window style. ScrollBottom feeds the vertical range into
 * SetScrollPos. Every call uses rtb.Handle, which creates the control's window if it does not
 * exist yet.
 */
using Valtevel.Core.Uri;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valtevel.Extensions
{
    public static class ExtendedRichTextBox
    {
        //Get Constants
        public const Int32 WM_USER = 0x400;
        /// <summary>
        /// 0x400 + 0xDE = 0x4DE for setting the position; the get message below is 0x4DD.
        /// </summary>
        public const Int32 EM_SETSCROLLPOS = WM_USER + 0xDE;
        public const Int32 EM_GETSCROLLPOS = WM_USER + 0xDD;

        //ScrollBar Constraints
        public const int SB_HORZ = 0x0;
        public const int SB_VERT = 0x1;
        public const int SB_CTL = 0x2;

        [DllImport("user32.dll")]
        private static extern bool GetScrollRange(IntPtr hWnd, int nBar, out int lpMinPos, out int lpMaxPos);

        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, int wParam, ref Point lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, string lParam);

        [DllImport("user32.dll")]
        public static extern int ShowCaret(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern int HideCaret(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern Int32 GetWindowLong(IntPtr hWnd, Int32 index);

        // http://msdn.microsoft.com/en-us/library/windows/desktop/bb787537(v=vs.85).aspx
        public struct SCROLLINFO
        {
            /// <summary>
            /// Fields are marshalled in declaration order, so their order must stay as written, and
            /// cbSize must hold the marshalled struct size before each GetScrollInfo call.
            /// </summary>
            public int cbSize;
            public int fMask;
            public int min;
            public int max;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }

        [DllImport("user32")]
        private static extern int GetScrollInfo(IntPtr hwnd, int nBar, ref SCROLLINFO scrollInfo);

        public static void ScrollBottom(this RichTextBox rtb)
        {
            // Scrolls to the bottom and to the left edge at once, because X is fixed at 0.
            rtb.SetScrollPos(new Point(0, rtb.GetScrollRange().Y));
        }

        public static void EnableAdvancedLinkHandling(this RichTextBox rtb, string schemes = null)
        {
            try
            {
                // The scheme list ends with UriArgument.Scheme and then the caller's schemes after
                // a colon; null schemes leave a trailing colon. Any exception is swallowed, so the
                // call never throws.
                SendMessage(rtb.Handle, 1115, 31, "callto:file:ftp:gopher:http:https:mailto:news:notes:nntp:onenote:outlook:prospero:tel:telnet:wais:webcal:" + UriArgument.Scheme + ":" + schemes);
            }
            catch { }
        }

        public static bool VScrollBarVisible(IntPtr handle)
        {
            // Tests a single bit of the returned style value; the vertical and horizontal checks
            // differ only in the mask.
            var wStyle = GetWindowLong(handle, -16);
            return (wStyle & 0x00200000L) != 0;
        }
        public static bool HScrollBarVisible(IntPtr handle)
        {
            var wStyle = GetWindowLong(handle, -16);
            return (wStyle & 0x00100000L) != 0;
        }

        public static Point GetScrollPos(this RichTextBox rtb)
        {
            var hScroll = HScrollBarVisible(rtb.Handle);
            var vScroll = VScrollBarVisible(rtb.Handle);

            // One SCROLLINFO is reused for both bars, so cbSize and fMask are set again before the
            // vertical query. Negative positions are clamped to 0.
            var hscroll = new SCROLLINFO();
            hscroll.cbSize = Marshal.SizeOf(hscroll);
            hscroll.fMask = 0x04;
            GetScrollInfo(rtb.Handle, SB_HORZ, ref hscroll);
            int hpos = Math.Max(0, hscroll.nPos);

            hscroll.cbSize = Marshal.SizeOf(hscroll);
            hscroll.fMask = 0x04;
            GetScrollInfo(rtb.Handle, SB_VERT, ref hscroll);
            int vpos = Math.Max(0, hscroll.nPos);

            return new Point(hScroll ? hpos : 0, vScroll ? vpos : 0);
        }
        public static Point GetScrollRange(this RichTextBox rtb)
        {
            var hScroll = HScrollBarVisible(rtb.Handle);
            var vScroll = VScrollBarVisible(rtb.Handle);

            var hscroll = new SCROLLINFO();
            hscroll.cbSize = Marshal.SizeOf(hscroll);
            hscroll.fMask = 0x01;
            GetScrollInfo(rtb.Handle, SB_HORZ, ref hscroll);
            // The range is max minus the visible client size, clamped at 0. Example: a vertical
            // max of 1200 with a client height of 300 gives 900.
            int hdiff = Math.Max(0, hscroll.max - rtb.ClientSize.Width);

            hscroll.cbSize = Marshal.SizeOf(hscroll);
            hscroll.fMask = 0x01;
            GetScrollInfo(rtb.Handle, SB_VERT, ref hscroll);
            int vdiff = Math.Max(0, hscroll.max - rtb.ClientSize.Height);

            return new Point(hScroll ? hdiff : 0, vScroll ? vdiff : 0);
        }
        public static void SetScrollPos(this RichTextBox rtb, Point point)
        {
            // The point is passed by reference because the message reads it through a pointer.
            SendMessage(rtb.Handle, EM_SETSCROLLPOS, 0, ref point);
        }

        public static void ShowCaret(this RichTextBox rtb)
        {
            // Resolves to the IntPtr extern overload rather than to itself, because the argument
            // is an IntPtr.
            ShowCaret(rtb.Handle);
        }
        public static void HideCaret(this RichTextBox rtb)
        {
            HideCaret(rtb.Handle);
        }
    }
}
