/*
 * Restyles a DotNetBar ExpandableSplitter in a gray and blue scheme and keeps it switching colors
 * on hover.
 */
using DevComponents.DotNetBar;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Extensions {
	public static class ExtendedExpandableSplitter {

		/// <summary>
		/// Ändert die Farbe eines ExpandableSplitter.
		/// </summary>
		public static void FixColor(this ExpandableSplitter es) {
			Color blue = Color.FromArgb(1, 115, 199);
			Color gray = Color.FromArgb(240, 240, 240);

			// At rest, the background, expand and hot colors are all gray, and only the light grip
			// colors are blue.
			es.BackColor = gray;
			es.BackColor2 = gray;
			es.ExpandFillColor = gray;
			es.ExpandLineColor = gray;
			es.HotBackColor = gray;
			es.HotBackColor2 = gray;
			es.HotExpandFillColor = gray;
			es.HotExpandLineColor = gray;

			es.GripDarkColor = gray;
			es.GripLightColor = blue;

			es.HotGripDarkColor = gray;
			es.HotGripLightColor = blue;

			// On mouse enter the scheme inverts: every surface turns blue and the light grips turn
			// gray.
			es.MouseEnter += (_, _0) => {
				es.BackColor = blue;
				es.BackColor2 = blue;
				es.ExpandFillColor = blue;
				es.ExpandLineColor = blue;
				es.HotBackColor = blue;
				es.HotBackColor2 = blue;
				es.HotExpandFillColor = blue;
				es.HotExpandLineColor = blue;

				es.GripDarkColor = blue;
				es.GripLightColor = gray;

				es.HotGripDarkColor = blue;
				es.HotGripLightColor = gray;
			};
			// Restores exactly the resting colors set above. Each call to FixColor adds another
			// pair of handlers.
			es.MouseLeave += (_, _0) => {
				es.BackColor = gray;
				es.BackColor2 = gray;
				es.ExpandFillColor = gray;
				es.ExpandLineColor = gray;
				es.HotBackColor = gray;
				es.HotBackColor2 = gray;
				es.HotExpandFillColor = gray;
				es.HotExpandLineColor = gray;

				es.GripDarkColor = gray;
				es.GripLightColor = blue;

				es.HotGripDarkColor = gray;
				es.HotGripLightColor = blue;
			};
		}
	}
}
