/*
 * Returns adjusted copies of a Rectangle, which is a value type, so the original is unchanged.
 * Move and Resize add deltas to the location or size, while SetLocation and SetSize replace them.
 * Each Point or Size overload forwards to its integer form.
 */
using System.Drawing;

namespace Valtevel.Extensions
{
    public static class ExtendedRectangle
    {
        public static Rectangle Move(this Rectangle rectangle, Point p)
            => Move(rectangle, p.X, p.Y);

        public static Rectangle Move(this Rectangle rectangle, int x, int y)
            => new Rectangle(rectangle.X + x, rectangle.Y + y, rectangle.Width, rectangle.Height);

        public static Rectangle SetLocation (this Rectangle rectangle, Point p)
            => SetLocation(rectangle, p.X, p.Y);

        public static Rectangle SetLocation(this Rectangle rectangle, int x, int y)
            => new Rectangle(x, y, rectangle.Width, rectangle.Height);

        public static Rectangle Resize(this Rectangle rectangle, Size s)
            => Resize(rectangle, s.Width, s.Height);

        /// <summary>
        /// Example: (10,10,20,20) resized by (5,-5) gives (10,10,25,15); large negative deltas can
        /// make the size negative.
        /// </summary>
        public static Rectangle Resize(this Rectangle rectangle, int w, int h)
            => new Rectangle(rectangle.X, rectangle.Y, rectangle.Width + w, rectangle.Height + h);

        public static Rectangle SetSize(this Rectangle rectangle, Size s)
            => SetSize(rectangle, s.Width, s.Height);

        public static Rectangle SetSize(this Rectangle rectangle, int w, int h)
            => new Rectangle(rectangle.X, rectangle.Y, w, h);
    }
}
