/*
 * Arithmetic on System.Drawing.Size: fitting into an area while keeping the aspect ratio, adding
 * and subtracting, centring, componentwise max and min, and scaling into SizeF.
 */
using System;
using System.Drawing;

namespace Valtevel.Extensions
{
    public static  class ExtendedSize
    {
        public static SizeF MaxScaleF(this Size me, Size maxArea)
        {
            // A zero width or height returns Empty instead of dividing by zero. Example: 200x100
            // fitted into 500x300 takes min(2.5, 3) = 2.5, giving 500x250.
            if (me.Width != 0 && me.Height != 0)
            {
                float scale = Math.Min((float)maxArea.Width / me.Width, (float)maxArea.Height / me.Height);
                return new SizeF(me.Width * scale, me.Height * scale);
            }
            else
            {
                return SizeF.Empty;
            }
        }

        public static Size MaxScale(this Size me, Size maxArea)
        {
            if (me.Width != 0 && me.Height != 0)
            {
                // Integer division truncates each ratio, so only whole multiples result. Example:
                // 200x100 into 500x300 takes min(2, 3) = 2, giving 400x200. An area smaller than
                // the size gives scale 0 and a 0x0 result.
                int scale = Math.Min(maxArea.Width / me.Width, maxArea.Height / me.Height);
                return new Size(me.Width * scale, me.Height * scale);
            }
            else
            {
                return Size.Empty;
            }
        }

        public static Size Add(this Size me, int width, int height)
            => new Size(me.Width + width, me.Height + height);

        public static Size Add(this Size me, Size s)
            => Add(me, s.Width, s.Height);

        public static Size Sub(this Size me, int width, int height)
            => Add(me, -width, -height);

        public static Size Sub(this Size me, Size s)
            => Add(me, -s.Width, -s.Height);

        /// <summary>
        /// Returns the offset that centres element within parent. Integer division rounds toward
        /// zero, for example a parent 101 wide with an element 50 wide gives X = 25. A larger
        /// element gives negative coordinates.
        /// </summary>
        public static Point Center(this Size parent, Size element)
            => new Point((parent.Width - element.Width) / 2, (parent.Height - element.Height) / 2);

        public static Point ToPoint(this Size p)
            => new Point(p.Width, p.Height);

        public static Size Max(this Size me, Size other)
            => new Size(me.Width.Max(other.Width), me.Height.Max(other.Height));
        public static Size Min(this Size me, Size other)
            => new Size(me.Width.Min(other.Width), me.Height.Min(other.Height));

        /// <summary>
        /// Dividing by zero follows float rules, so components become infinity, or NaN for a zero
        /// side.
        /// </summary>
        public static SizeF Div(this Size me, float div)
            => new SizeF(me.Width / div, me.Height / div);

        public static SizeF Mul(this Size me, float mul)
            => new SizeF(me.Width * mul, me.Height * mul);
    }
}
