using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Valtevel.Extensions {

	public static class ExtendedForm {

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT {
			public Int32 Left;
			public Int32 Top;
			public Int32 Right;
			public Int32 Bottom;

			public Rectangle ToRectangle() {
				return Rectangle.FromLTRB(Left, Top, Right, Bottom);
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct TITLEBARINFO {
			public const int CCHILDREN_TITLEBAR = 5;
			public uint cbSize;
			public RECT rcTitleBar;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = CCHILDREN_TITLEBAR + 1)]
			public uint[] rgstate;
		}

		[DllImport("User32.dll")]
		private static extern int SetThreadDpiAwarenessContext(int value);

		[DllImport("user32.dll")]
		public static extern bool GetTitleBarInfo(IntPtr hwnd, ref TITLEBARINFO pti);

		/// <summary>
		/// Aktiviert die Form und setzt sie in den Maximiert-Zustand.
		/// </summary>
		public static void ActivateToMax(this Form form) {
			form.Activate();
			form.WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Aktiviert die Form und setzt sie in den Normal-Zustand.
		/// </summary>
		public static void ActivateToNormal(this Form form) {
			form.Activate();
			form.WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Öffnet die Form als Modal mit der DPI-Awareness pro Monitor.
		/// </summary>
		public static void ShowDialogDpiAwarePerMonitor(this Form form) {
			using (ManualResetEvent mre = new ManualResetEvent(false)) {
				Thread t = new Thread((object state) => {
					try {
						// The DPI awareness context is set per thread, so the form runs its own
						// message loop on a new thread.
						try { SetThreadDpiAwarenessContext(-3); } catch (EntryPointNotFoundException) { } // Mono: user32 without the call
						Application.Run(state as Form);
					} finally {
						mre.Set();
					}
				});
				// Windows Forms requires an STA thread.
				t.SetApartmentState(ApartmentState.STA);
				// A foreground thread keeps the process alive while the form is open.
				t.IsBackground = false;
				t.Start(form);
				// Blocks the caller until the form's message loop ends, even if it fails.
				mre.WaitOne();
			}
		}

		/// <summary>
		/// Öffnet die Form als Non-Modal mit der DPI-Awareness pro Monitor.
		/// </summary>
		public static void ShowDpiAwarePerMonitor(this Form form) {
			Thread t = new Thread((object state) => {
				try { SetThreadDpiAwarenessContext(-3); } catch (EntryPointNotFoundException) { } // Mono: user32 without the call
				Application.Run(state as Form);
			});
			t.SetApartmentState(ApartmentState.STA);
			t.IsBackground = false;
			t.Start(form);
		}

		/// <summary>
		/// Fügt die gegeben Action für einen Event im Schließvorgang hinzu. Achtung beim Auslösen, bei Kindformen nutzen: Child.Owner = Mutterform.
		/// </summary>
		public static void CloseAction(this Form form, Action action) {
			FormClosedEventHandler onclose = null;
			onclose = (o, fce) => {
				// Unsubscribes first, so the action runs at most once.
				form.FormClosed -= onclose;
				action?.Invoke();
			};
			form.FormClosed += onclose;
		}

		/// <summary>
		/// Fügt die gegeben Action für einen Event im Schließvorgang hinzu. Achtung beim Auslösen, bei Kindformen nutzen: Child.Owner = Mutterform.
		/// </summary>
		public static void CloseAction(this Form form, Action<object, FormClosedEventArgs> action) {
			FormClosedEventHandler onclose = null;
			onclose = (o, fce) => {
				form.FormClosed -= onclose;
				action?.Invoke(o, fce);
			};
			form.FormClosed += onclose;
		}

		/// <summary>
		/// Gibt das Rechteck des TitleBars (ohne Rahmen) als System.Drawing.Rectangle zurück.
		/// </summary>
		public static Rectangle GetTitleBarRectangle(this Form form) {
			TITLEBARINFO tbi = new TITLEBARINFO();
			// cbSize must be set before the call, or GetTitleBarInfo rejects the structure.
			tbi.cbSize = (uint)Marshal.SizeOf(typeof(TITLEBARINFO));
			GetTitleBarInfo(form.Handle, ref tbi);

			return tbi.rcTitleBar.ToRectangle();
		}
	}
}
