/*
 * Classifies Windows Forms key codes as digits, from the top row or the number pad, or as letters.
 */
using System.Windows.Forms;

namespace Valtevel.Extensions {

	public static class ExtendedKeys {

		public static bool IsDigit(this Keys key) {
			switch (key) {
				case Keys.D0:
				case Keys.NumPad0:
				case Keys.D1:
				case Keys.NumPad1:
				case Keys.D2:
				case Keys.NumPad2:
				case Keys.D3:
				case Keys.NumPad3:
				case Keys.D4:
				case Keys.NumPad4:
				case Keys.D5:
				case Keys.NumPad5:
				case Keys.D6:
				case Keys.NumPad6:
				case Keys.D7:
				case Keys.NumPad7:
				case Keys.D8:
				case Keys.NumPad8:
				case Keys.D9:
				case Keys.NumPad9: return true;
			}
			return false;
		}

		public static bool IsAlphanumeric(this Keys key) {
			var v = (int)key;
			// 65 to 90 are Keys.A through Keys.Z. Modifier flags combined into the value push it
			// outside this range.
			return key.IsDigit() || (v >= 65 && v <= 90);
		}
	}
}
