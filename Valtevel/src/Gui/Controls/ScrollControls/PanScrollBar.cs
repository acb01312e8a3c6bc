/*
 * Holds the state and behaviour shared by the horizontal and vertical bars: the scroll position
 * and its change event, block painting with hover and press colouring, and the auto-repeat timer
 * handlers. Subclasses supply the geometry through the abstract bounds and rectangles and call the
 * base paint and mouse handlers first. While an arrow is held, they attach OnTimedUpEvent or
 * OnTimedDownEvent to _Timer.
 */
namespace Valtevel.Gui.Controls.ScrollControls
{
    using Valtevel.Extensions;
    using System;
    using System.Drawing;
    using System.Timers;
    using System.Windows.Forms;

    public abstract class PanScrollBar : Panel
    {
        private bool _ScrollBarEnabled { get; set; } = true;
        /// <summary>
        /// The start value 20 equals ScrollMinPosition in both subclasses, so the block begins
        /// against the top or left arrow.
        /// </summary>
        private float _ScrollPosition { get; set; } = 20;

        public float ScrollStep { get; set; } = 1;
        public int ScrollBarSize { get; set; } = 20;
        public int ScrollBarBlockHeight { get; set; } = 30;
        public Color ScrollBarBlockColor { get; set; } = Color.FromArgb(205, 205, 205);

        public abstract int ScrollMinPosition { get; }
        public abstract int ScrollMaxPosition { get; }

        public abstract Rectangle ScrollArea { get; }
        public abstract RectangleF ScrollBlock { get; }

        /// <summary>
        /// The subclasses attach this to arrow presses; as a System.Timers.Timer, it raises Elapsed
        /// on a thread-pool thread, not the UI thread.
        /// </summary>
        protected System.Timers.Timer _Timer = new System.Timers.Timer();

        protected bool _TimerTickDown;
        protected bool _TimerTickUp;

        private bool _Clicked;

        public PanScrollBar()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);

            DoubleBuffered = true;
        }

        public bool ScrollBarEnabled
        {
            get { return _ScrollBarEnabled; }
            set
            {
                _ScrollBarEnabled = value;
                // Disabling also hides the control, and the paint and mouse handlers check the
                // flag as well.
                Visible = value;
                Invalidate();
            }
        }
        public float ScrollPosition
        {
            get { return _ScrollPosition; }
            set
            {
                float oldPosition = _ScrollPosition;
                // The event fires on every set, even with no change, and reports the move in
                // steps: with ScrollStep 2, going from 20 to 26 gives Change 3. The division is
                // float, so a ScrollStep of 0 yields infinity or NaN instead of throwing.
                _ScrollPosition = value;
                Invalidate();
                if (_ScrollPositionChanged != null)
                    _ScrollPositionChanged(this, new ScrollEventArgs { Change = (_ScrollPosition - oldPosition) / ScrollStep });
            }
        }

        private EventHandler<ScrollEventArgs> _ScrollPositionChanged;
        public event EventHandler<ScrollEventArgs> ScrollPositionChanged
        {
            add { _ScrollPositionChanged += value; }
            remove { _ScrollPositionChanged -= value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (ScrollBarEnabled)
            {
                // The background strip is painted first and the block over it; subclasses paint
                // their arrows or marks after calling this.
                using (SolidBrush backgroundColorBrush = new SolidBrush(Color.FromArgb(240, 240, 240)))
                {
                    e.Graphics.FillRectangle(backgroundColorBrush, ScrollArea);
                }

                using (SolidBrush blockColorBrush = new SolidBrush(ScrollBarBlockColor))
                {
                    e.Graphics.FillRectangle(blockColorBrush, ScrollBlock);
                }
            }
        }

        /// <summary>
        /// Attached while an up or left arrow is held. The subclass starts the timer at 1000 ms,
        /// and this drops it to 100 ms so stepping speeds up after the first tick. The step is
        /// handed to ExtendedAction.BeginInvokeIfRequired with this control instead of being set on
        /// the timer thread.
        /// </summary>
        public void OnTimedUpEvent(Object source, ElapsedEventArgs e)
        {
            ((System.Timers.Timer)source).Interval = 100;

            // The bound is checked one pixel ahead and not by ScrollStep, so the result is held
            // at ScrollMinPosition when a step above 1 would pass it.
            if ((ScrollPosition - 1) >= ScrollMinPosition)
            {
                ExtendedAction.BeginInvokeIfRequired(new Action(() => ScrollPosition = Math.Max(ScrollPosition - ScrollStep, ScrollMinPosition)), this);
            }
        }

        /// <summary>
        /// Mirrors OnTimedUpEvent for the down or right arrow, stepping by ScrollStep and held at
        /// ScrollMaxPosition by Math.Min.
        /// </summary>
        public void OnTimedDownEvent(Object source, ElapsedEventArgs e)
        {
            ((System.Timers.Timer)source).Interval = 100;

            if ((ScrollPosition + 1) <= ScrollMaxPosition)
            {
                ExtendedAction.BeginInvokeIfRequired(new Action(() => ScrollPosition = Math.Min(ScrollPosition + ScrollStep, ScrollMaxPosition)), this);
            }
        }

        /// <summary>
        /// Moves the block without going through ScrollPosition, so ScrollPositionChanged is not
        /// raised and listeners are not told of the move.
        /// </summary>
        public void ChangeScrollBlockPosition(float position)
        {
            _ScrollPosition = position;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (ScrollBarEnabled)
            {
                // Hover colouring (168 grey over the block, 205 elsewhere) is skipped while
                // dragging, so the pressed colour from OnMouseDown stays until the first move
                // after release.
                if (!_Clicked)
                {
                    if (ScrollBlock.Contains(e.Location))
                    {
                        if (ScrollBarBlockColor != Color.FromArgb(168, 168, 168))
                        {
                            ScrollBarBlockColor = Color.FromArgb(168, 168, 168);
                            Invalidate();
                        }
                    }
                    else
                    {
                        if (ScrollBarBlockColor != Color.FromArgb(205, 205, 205))
                        {
                            ScrollBarBlockColor = Color.FromArgb(205, 205, 205);
                            Invalidate();
                        }
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (ScrollBarEnabled)
            {
                if (ScrollBlock.Contains(e.Location))
                {
                    _Clicked = true;

                    if (ScrollBarBlockColor != Color.FromArgb(120, 120, 120))
                    {
                        ScrollBarBlockColor = Color.FromArgb(120, 120, 120);
                        Invalidate();
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (ScrollBarEnabled)
            {
                _Clicked = false;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving during a drag keeps the pressed colour. These handlers overwrite
            // ScrollBarBlockColor, so a colour set from outside lasts only until the next hover
            // change.
            if (!_Clicked)
            {
                if (ScrollBarBlockColor != Color.FromArgb(205, 205, 205))
                {
                    ScrollBarBlockColor = Color.FromArgb(205, 205, 205);
                    Invalidate();
                }
            }
        }

        public class ScrollEventArgs : EventArgs
        {
            public float Change { get; set; }
        }

        /// <summary>
        /// Carries the key of the clicked mark in PanVerticalScrollBar, which is the line position
        /// passed to SetMarkAtPosition.
        /// </summary>
        public class ScrollMarkEventArgs : EventArgs
        {
            public int linePosition { get; set; }
        }
    }
}
