/*
 * Shows or hides a control with the Win32 AnimateWindow call, picking hide or show from the
 * current Visible state and a direction flag from an angle, then flips Visible to match.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using HWnd = System.IntPtr;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;

namespace Valtevel.Core.Tools
{
	public static partial class ControlTools
	{
		public static class Animator
		{
			// animation constants
			public const int AW_ROLL = 0;
			public const int AW_CENTER = 0x00000010;
			public const int AW_SLIDE = 0x00040000;
			public const int AW_HIDE = 0x00010000;
			public const int AW_ACTIVATE = 0x00020000;

			[DllImport("user32.dll", EntryPoint = "AnimateWindow")]
			private static extern bool AnimateWindow(HWnd handle, int msec, int flags);

			static private int[] directions = new int[] {
				1, 5, 4, 6, 2, 10, 8, 9
			};

			public static bool Animate(Control control, int flags, int ms, int angle = 180)
			{
				bool rv = true;
				if (control.Visible)
				{
					flags |= AW_HIDE;
					angle += 180;
				}
				// The angle picks one of eight 45-degree slots. The default 180 gives index 4, and
				// on a visible control it becomes 360, giving index 0. A negative angle yields a
				// negative index and throws.
				flags |= directions[(angle % 360) / 45];

				AnimateWindow(control.Handle, ms, flags);
				control.Visible = !control.Visible;
				return rv;
			}
		}
	}
}
