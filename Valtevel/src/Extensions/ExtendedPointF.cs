using System;
using System.Drawing;

namespace Valtevel.Extensions
{
    public static class ExtendedPointF
    {
        /// <summary>
        /// round the point to the next greatest point
        /// </summary>
        public static Point ToCeilingPoint(this PointF point)
            => new Point((int)Math.Ceiling(point.X), (int)Math.Ceiling(point.Y));

        /// <summary>
        /// round the point to the next smallest point
        /// </summary>
        public static Point ToFloorPoint(this PointF point)
            => new Point((int)Math.Floor(point.X), (int)Math.Floor(point.Y));

        /// <summary>
        /// round the point to the next nearest point
        /// </summary>
        public static Point ToRoundPoint(this PointF point)
            => new Point((int)ExtendedNumbers.Round(point.X), (int)ExtendedNumbers.Round(point.Y));
    }
}
