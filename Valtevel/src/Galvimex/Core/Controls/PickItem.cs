using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Galvimex.Core.Controls
{
    /// <summary>
    /// One tile of a PickControl: an image over a caption, standing for Object. A click toggles
    /// Selected (SelectionChanged follows); a selected tile is drawn highlighted and, with
    /// ShowBorderOnSelection, framed.
    /// </summary>
    public class PickItem : Control
    {
        private bool _selected;

        public PickItem()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
            Size = new Size(120, 110);
            Margin = new Padding(4);
        }

        public object Object { get; set; }

        public Image Image { get; set; }

        public List<string> Tags { get; set; }

        public bool ShowBorderOnSelection { get; set; }

        /// <summary>
        /// Small images are enlarged to fill the image area (otherwise drawn at most at their size).
        /// </summary>
        public bool ImageUpScale { get; set; } = true;

        public event EventHandler SelectionChanged;

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                _selected = value;
                Invalidate();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Focus();
            Selected = !Selected;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var bounds = ClientRectangle;
            if (_selected)
                using (var brush = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
                    g.FillRectangle(brush, bounds);
            int textHeight = Font.Height * 2 + 4;
            var imageArea = new Rectangle(bounds.X + 4, bounds.Y + 4, bounds.Width - 8, bounds.Height - textHeight - 8);
            if (Image != null && imageArea.Width > 0 && imageArea.Height > 0)
            {
                float scale = Math.Min((float)imageArea.Width / Image.Width, (float)imageArea.Height / Image.Height);
                if (!ImageUpScale) scale = Math.Min(scale, 1f);
                var size = new Size((int)(Image.Width * scale), (int)(Image.Height * scale));
                g.DrawImage(Image, new Rectangle(imageArea.X + (imageArea.Width - size.Width) / 2, imageArea.Y + (imageArea.Height - size.Height) / 2, size.Width, size.Height));
            }
            var textArea = new Rectangle(bounds.X + 2, bounds.Bottom - textHeight - 2, bounds.Width - 4, textHeight);
            TextRenderer.DrawText(g, Text, Font, textArea, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            if (_selected && ShowBorderOnSelection)
                using (var pen = new Pen(SystemColors.Highlight, 2))
                    g.DrawRectangle(pen, 1, 1, bounds.Width - 2, bounds.Height - 2);
        }
    }
}
