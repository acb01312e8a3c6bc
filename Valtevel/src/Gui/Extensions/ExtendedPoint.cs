using System;
using System.Drawing;

namespace Valtevel.Extensions
{
    /// <summary>
    /// Point arithmetic used for layout: offsets, differences, scaling and component-wise limits.
    /// </summary>
    public static class ExtendedPoint
    {
        public static Point Add(this Point me, int x, int y) => new Point(me.X + x, me.Y + y);
        public static Point Add(this Point me, Point p) => new Point(me.X + p.X, me.Y + p.Y);
        public static Point Subtract(this Point me, Point p) => new Point(me.X - p.X, me.Y - p.Y);
        public static PointF Mul(this Point me, float factor) => new PointF(me.X * factor, me.Y * factor);
        /// <summary>Component-wise maximum, e.g. (-3, 5).Max(0, 0) is (0, 5).</summary>
        public static Point Max(this Point me, int x, int y) => new Point(Math.Max(me.X, x), Math.Max(me.Y, y));
        public static Point Max(this Point me, int v) => me.Max(v, v);
        public static Point Min(this Point me, Point p) => new Point(Math.Min(me.X, p.X), Math.Min(me.Y, p.Y));
    }
}
