/*
 * Converts SizeF to Size by ceiling, rounding or floor per component. Example: 2.1 becomes 3 with
 * ceiling and 2 with floor, while -2.5 becomes -2 and -3.
 */
using System;
using System.Drawing;

namespace Valtevel.Extensions
{
    public static class ExtendedSizeF
    {
        public static Size ToCeilingSize(this SizeF size)
            => new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));

        public static Size ToRoundSize(this SizeF size)
            => new Size((int)ExtendedNumbers.Round(size.Width), (int)ExtendedNumbers.Round(size.Height));

        public static Size ToFloorSize(this SizeF size)
            => new Size((int)Math.Floor(size.Width), (int)Math.Floor(size.Height));
    }
}
