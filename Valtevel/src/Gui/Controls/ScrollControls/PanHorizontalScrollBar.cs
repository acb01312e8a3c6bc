/*
 * Draws and drives a horizontal scroll bar in the bottom 20 pixels of the control, over the
 * background and block that PanScrollBar paints. Pressing the block starts a drag that shifts
 * ScrollPosition by the mouse's horizontal travel. Pressing an arrow steps once and starts the
 * shared timer, whose handlers keep stepping. Pressing elsewhere raises a page event without
 * moving the block, and releasing ends the drag and stops the timer.
 */
namespace Valtevel.Gui.Controls.ScrollControls
{
    using Valtevel.Extensions;
    using System;
    using System.Drawing;
    using System.Timers;
    using System.Windows.Forms;

    internal class PanHorizontalScrollBar : PanScrollBar
    {
        /// <summary>
        /// This is separate from the base class's private field of the same name: a press on the
        /// block sets both, the base one for colouring and this one for dragging.
        /// </summary>
        private bool _Clicked;

        private Point _LastPoint;

        public PanHorizontalScrollBar()
        {
        }

        /// <summary>
        /// The block's width reuses ScrollBarBlockHeight, 30 by default, so one property sizes the
        /// block along the scrolling axis in both orientations.
        /// </summary>
        public int ScrollBarBlockWidth
        {
            get => ScrollBarBlockHeight;
        }

        public override int ScrollMinPosition
        {
            get => ScrollLeft.Width;
        }

        public override int ScrollMaxPosition
        {
            // Leaves room for the right arrow and the block's width so the block stops against the
            // arrow: width 200 with a 30-pixel block gives 200 - (20 + 30) = 150.
            get => Size.Width - (ScrollRight.Width + ScrollBarBlockWidth);
        }

        public override Rectangle ScrollArea
        {
            get => new Rectangle(new Point(0, Size.Height - 20), new Size(Size.Width, 20));
        }

        public override RectangleF ScrollBlock
        {
            get => new RectangleF(new PointF(ScrollPosition, Size.Height - 20), new Size(ScrollBarBlockWidth, 20));
        }

        public Rectangle ScrollLeft
        {
            get => new Rectangle(new Point(0, Size.Height - 20), new Size(20, 20));
        }

        public Rectangle ScrollRight
        {
            get => new Rectangle(new Point(Size.Width - 20, Size.Height - 20), new Size(20, 20));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (ScrollBarEnabled)
            {
                using (Image scrollLeft = Properties.Resources.MenuLeft_20x20)
                {
                    e.Graphics.DrawImage(scrollLeft, ScrollLeft);
                }

                using (Image scrollRight = Properties.Resources.MenuRight_20x20)
                {
                    e.Graphics.DrawImage(scrollRight, ScrollRight);
                }
            }
            else
            {
            }
        }

        private EventHandler _ScrollPageLeft;

        public event EventHandler ScrollPageLeft
        {
            add { _ScrollPageLeft += value; }
            remove { _ScrollPageLeft -= value; }
        }

        private EventHandler _ScrollPageRight;

        public event EventHandler ScrollPageRight
        {
            add { _ScrollPageRight += value; }
            remove { _ScrollPageRight -= value; }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (ScrollBarEnabled)
            {
                if (_Clicked)
                {
                    // A move that would put the block outside ScrollMinPosition..ScrollMaxPosition
                    // is dropped whole rather than clamped, while _LastPoint still advances, so a
                    // fast drag can stop short of a bound.
                    float d = e.X - _LastPoint.X;

                    if (((ScrollPosition + d) >= ScrollMinPosition) && ((ScrollPosition + d) <= ScrollMaxPosition))
                    {
                        ScrollPosition += d;
                    }
                }

                _LastPoint = e.Location;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (ScrollBarEnabled)
            {
                // Capture is taken in every branch below so the matching mouse up reaches this
                // control even if the button is released outside it.
                if (ScrollBlock.Contains(e.Location))
                {
                    _Clicked = true;

                    Capture = true;
                }
                else if (ScrollLeft.Contains(e.Location))
                {
                    if ((ScrollPosition - 1) >= ScrollMinPosition)
                    {
                        ScrollPosition = Math.Max(ScrollPosition - ScrollStep, ScrollMinPosition);

                        // The first repeat comes after 1000 ms, and OnTimedUpEvent then shortens
                        // the interval to 100 ms; the Enabled check keeps a second press from
                        // attaching the handler twice.
                        if (!_Timer.Enabled)
                        {
                            _Timer.Interval = 1000;
                            _Timer.Elapsed += OnTimedUpEvent;
                            _Timer.AutoReset = true;
                            _Timer.Enabled = true;
                        }
                    }

                    Capture = true;
                }
                else if (ScrollRight.Contains(e.Location))
                {
                    if ((ScrollPosition + 1) <= ScrollMaxPosition)
                    {
                        ScrollPosition = Math.Min(ScrollPosition + ScrollStep, ScrollMaxPosition);

                        if (!_Timer.Enabled)
                        {
                            _Timer.Interval = 1000;
                            _Timer.Elapsed += OnTimedDownEvent;
                            _Timer.AutoReset = true;
                            _Timer.Enabled = true;
                        }
                    }

                    Capture = true;
                }
                else
                {
                    // Trough presses only raise the page events, and the subscriber decides how
                    // far to move.
                    if (e.X < ScrollBlock.X)
                    {
                        _ScrollPageLeft?.Invoke(this, EventArgs.Empty);
                    }
                    else if (e.X > ScrollBlock.X + ScrollBlock.Width)
                    {
                        _ScrollPageRight?.Invoke(this, EventArgs.Empty);
                    }

                    Capture = true;
                }

                _LastPoint = e.Location;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (ScrollBarEnabled)
            {
                _Clicked = false;

                _LastPoint = e.Location;

                // Both handlers are removed because the press may have attached either one;
                // removing a handler that was never attached has no effect.
                _Timer.Enabled = false;
                _Timer.Elapsed -= OnTimedUpEvent;
                _Timer.Elapsed -= OnTimedDownEvent;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            _Timer.Dispose();
        }
    }
}
