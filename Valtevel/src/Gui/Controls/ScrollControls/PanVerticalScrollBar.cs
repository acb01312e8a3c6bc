/*
 * Draws a vertical scroll bar in the rightmost 20 pixels of the control, with up and down arrow
 * squares and optional coloured marks placed by line number. Marks live in two dictionaries keyed
 * by line position, one for rectangles and one for colours; SetMarkAtPosition fills them and
 * ClearMarks empties them. A press is tested against marks first, then the block, the arrows and
 * the trough. A mark raises OnMarkClick, the block starts a drag, an arrow steps once and starts
 * the shared repeat timer, and the trough raises a page event; mouse up or leave stops the timer.
 */
namespace Valtevel.Gui.Controls.ScrollControls
{
    using Valtevel.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using System.Windows.Forms;
    using static PanScrollBar;

    internal class PanVerticalScrollBar : PanScrollBar
    {
        /// <summary>
        /// This is separate from the base class's private field of the same name; this one drives
        /// dragging.
        /// </summary>
        private bool _Clicked;

        private Point _LastPoint;

        public Color ScrollUpBackgroundColor { get; set; } = Color.FromArgb(240, 240, 240);

        public Color ScrollDownBackgroundColor { get; set; } = Color.FromArgb(240, 240, 240);

        public Size ScrollMarkSize = new Size(5, 5);

        /// <summary>
        /// Keyed by line position. SetMarkAtPosition adds to both this and MarkColor, and OnPaint
        /// draws only rectangles whose key also has a colour.
        /// </summary>
        public Dictionary<int, Rectangle> ScrollMarks = new Dictionary<int, Rectangle>();

        public Dictionary<int, Color> MarkColor = new Dictionary<int, Color>();

        public PanVerticalScrollBar()
        {
        }

        public override int ScrollMinPosition
        {
            get => 20;
        }

        public override int ScrollMaxPosition
        {
            // Leaves room for the 20-pixel down arrow and the block's height: a 300-pixel-high
            // control with a 30-pixel block gives 300 - (20 + 30) = 250.
            get => Size.Height - (20 + ScrollBarBlockHeight);
        }

        public override Rectangle ScrollArea
        {
            get => new Rectangle(new Point(Size.Width - 20, 0), new Size(20, Size.Height));
        }

        public override RectangleF ScrollBlock
        {
            get => new RectangleF(new PointF(Size.Width - 20, ScrollPosition), new Size(20, ScrollBarBlockHeight));
        }

        public Rectangle ScrollUp
        {
            get => new Rectangle(new Point(Size.Width - 20, 0), new Size(20, 20));
        }

        public Rectangle ScrollDown
        {
            get => new Rectangle(new Point(Size.Width - 20, Size.Height - 20), new Size(20, 20));
        }

        public int ScrollMarkRight { get => Size.Width - 5; }

        public int ScrollMarkMiddle { get => Size.Width - 12; }

        public int ScrollMarkLeft { get => Size.Width - 20; }

        private Color MarkError => Color.Red;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (ScrollBarEnabled)
            {
                // Marks are drawn over the base background and block but before the arrows, so an
                // arrow square covers any mark inside it.
                foreach (KeyValuePair<int, Rectangle> scrollmark in ScrollMarks)
                {
                    if (MarkColor.TryGetValue(scrollmark.Key, out Color markColor))
                    {
                        using (SolidBrush markColorBrush = new SolidBrush(markColor))
                        {
                            e.Graphics.FillRectangle(markColorBrush, scrollmark.Value);
                        }
                    }
                }

                using (Image scrollUp = Properties.Resources.MenuUp_20x20)
                {
                    using (SolidBrush scrollUpBrush = new SolidBrush(ScrollUpBackgroundColor))
                    {
                        e.Graphics.FillRectangle(scrollUpBrush, ScrollUp);
                    }
                    e.Graphics.DrawImage(scrollUp, ScrollUp);
                }

                using (Image scrollDown = Properties.Resources.MenuDown_20x20)
                {
                    using (SolidBrush scrollDownBrush = new SolidBrush(ScrollDownBackgroundColor))
                    {
                        e.Graphics.FillRectangle(scrollDownBrush, ScrollDown);
                    }
                    e.Graphics.DrawImage(scrollDown, ScrollDown);
                }
            }
        }

        public void SetMarkAtPosition(int linePosition, Color color)
        {
            int position = (int)Math.Round(linePosition * ScrollStep + ScrollMinPosition - ScrollMarkSize.Height / 2, MidpointRounding.AwayFromZero);
            // At ScrollMarkRight, a mark of the default 5-pixel width reaches the control's right
            // edge. Dictionary.Add throws for a line already marked, so ClearMarks must run before
            // re-marking a line.
            ScrollMarks.Add(linePosition, new Rectangle(new Point(ScrollMarkRight, position), ScrollMarkSize));
            MarkColor.Add(linePosition, color);
            Invalidate();
        }

        public void ClearMarks()
        {
            ScrollMarks.Clear();
            MarkColor.Clear();
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (ScrollBarEnabled)
            {
                bool hitTest = false;

                // A drag moves ScrollPosition by the vertical travel since _LastPoint; a move that
                // would cross a bound is dropped whole, not clamped.
                if (_Clicked)
                {
                    float delta = e.Y - _LastPoint.Y;

                    if (((ScrollPosition + delta) >= ScrollMinPosition) && ((ScrollPosition + delta) <= ScrollMaxPosition))
                    {
                        ScrollPosition += delta;
                    }
                }
                else
                {
                    // The cursor becomes a hand over a mark. hitTest stays false during a drag, so
                    // the cursor is reset to the default then.
                    foreach (Rectangle scrollmark in ScrollMarks.Values)
                    {
                        if (scrollmark.Contains(e.Location))
                        {
                            hitTest = true;
                            Cursor = Cursors.Hand;
                            break;
                        }
                    }
                }

                if (!hitTest)
                {
                    Cursor = Cursors.Default;
                }

                _LastPoint = e.Location;
            }
        }

        private EventHandler _ScrollPageUp;

        public event EventHandler ScrollPageUp
        {
            add { _ScrollPageUp += value; }
            remove { _ScrollPageUp -= value; }
        }

        private EventHandler _ScrollPageDown;

        public event EventHandler ScrollPageDown
        {
            add { _ScrollPageDown += value; }
            remove { _ScrollPageDown -= value; }
        }

        private EventHandler<ScrollMarkEventArgs> _OnMarkClick;

        public event EventHandler<ScrollMarkEventArgs> OnMarkClick
        {
            add { _OnMarkClick += value; }
            remove { _OnMarkClick -= value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (ScrollBarEnabled)
            {
                bool hit = false;
                int markKey = 0;
                // Marks take precedence over the block and arrows, and with overlapping marks the
                // first one enumerated wins. base.OnMouseDown has already run, so a mark over the
                // block still gets the pressed colour though no drag starts.
                foreach (KeyValuePair<int, Rectangle> scrollmark in ScrollMarks)
                {
                    if (scrollmark.Value.Contains(e.Location))
                    {
                        markKey = scrollmark.Key;
                        hit = true;
                        break;
                    }
                }

                if (hit)
                {
                    // A mark press takes no capture and starts neither a drag nor the timer.
                    _OnMarkClick?.Invoke(this, new ScrollMarkEventArgs { linePosition = markKey });
                }
                else if (ScrollBlock.Contains(e.Location))
                {
                    _Clicked = true;

                    Capture = true;
                }
                else if (ScrollUp.Contains(e.Location))
                {
                    // The bound is checked one pixel ahead and not by ScrollStep, so the result
                    // is held at ScrollMinPosition when a step above 1 would pass it.
                    if ((ScrollPosition - 1) >= ScrollMinPosition)
                    {
                        ScrollPosition = Math.Max(ScrollPosition - ScrollStep, ScrollMinPosition);

                        // The first repeat comes after 1000 ms, and OnTimedUpEvent then sets 100
                        // ms. Attaching only while the timer is off keeps repeated presses from
                        // adding the handler twice.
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
                else if (ScrollDown.Contains(e.Location))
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
                    // Trough presses raise page events without moving the block, and the
                    // subscriber does the paging.
                    if (e.Y < ScrollBlock.Y)
                    {
                        _ScrollPageUp?.Invoke(this, EventArgs.Empty);
                    }
                    else if (e.Y > ScrollBlock.Y + ScrollBlock.Height)
                    {
                        _ScrollPageDown?.Invoke(this, EventArgs.Empty);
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

                // Both handlers are removed since either may be attached; removing one that is not
                // attached has no effect.
                _Timer.Enabled = false;
                _Timer.Elapsed -= OnTimedUpEvent;
                _Timer.Elapsed -= OnTimedDownEvent;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (ScrollBarEnabled)
            {
                // Leaving the control stops auto-repeat as a release does, but leaves _Clicked and
                // _LastPoint untouched.
                _Timer.Enabled = false;
                _Timer.Elapsed -= OnTimedUpEvent;
                _Timer.Elapsed -= OnTimedDownEvent;
            }
        }
    }
}
