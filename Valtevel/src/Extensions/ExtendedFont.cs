/*
 * Derives new Font objects, either bold or resized with the same family and style, and leaves the
 * source font unchanged.
 */
using System;
using System.Drawing;

namespace Valtevel.Extensions {
	public static class ExtendedFont {

		public static Font ToBold(this Font font) {
			return new Font(font, FontStyle.Bold);
		}

		public static Font ToSize(this Font font, Single size) {
			return new Font(font.FontFamily, size, font.Style);
		}
	}
}
