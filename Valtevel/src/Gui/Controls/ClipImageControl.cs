/*
 * Displays BackgroundImage scaled by BGScale, with a clip rectangle kept in image pixel
 * coordinates that the user drags with the mouse. Mouse handlers turn control-pixel drag distances
 * into image pixels and clamp ClipPosition so the clip stays inside the image. OnPaint tiles the
 * static BG pattern, draws the scaled image at the location from Size.Center, then shades
 * everything outside the clip and outlines it. Each ClipPosition assignment repaints and raises
 * PositionChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Extensions;

namespace Valtevel.Gui.Controls
{
  public partial class ClipImageControl : UserControl
  {
    public ClipImageControl()
    {
      InitializeComponent();

      // Every drag step calls Invalidate, so double buffering keeps the repeated repaints from
      // flickering.
      DoubleBuffered = true;
    }
    private Point _ClipPosition { get; set; }
    public Point ClipPosition
    {
      get => _ClipPosition;
      set
      {
        _ClipPosition = value;
        Invalidate();
        // ClipSize changes repaint but do not raise this event.
        _PositionChanged?.Invoke(this, EventArgs.Empty);
      }
    }
    private Size _ClipSize { get; set; }
    public Size ClipSize
    {
      get => _ClipSize;
      set
      {
        _ClipSize = value;
        Invalidate();
      }
    }

    /// <summary>
    /// 缩放比例
    /// </summary>
    public float BGScale
    {
      get
      {
        // Takes the smaller ratio so the whole image fits: a 200x100 control with a 400x100 image
        // gives min(0.5, 1.0) = 0.5. With no image both divisors are 0, so float division yields
        // infinity (NaN if the control is also zero-sized).
        return Math.Min(
          (float)Width / (BackgroundImage?.Size ?? Size.Empty).Width,
          (float)Height / (BackgroundImage?.Size ?? Size.Empty).Height);
      }
    }
    /// <summary>
    /// 缩放尺寸
    /// </summary>
    public Size BGScaledSize => (BackgroundImage?.Size ?? Size.Empty).Mul(BGScale).ToCeilingSize();
    /// <summary>
    /// 缩放裁切尺寸
    /// </summary>
    public Size ClipScaledSize => ClipSize.Mul(BGScale).ToCeilingSize();
    /// <summary>
    /// 缩放裁切坐标
    /// </summary>
    public Point ClipScaledPosition => ClipPosition.Mul(BGScale).ToCeilingPoint();

    /// <summary>
    /// Last mouse location in control pixels; non-null only between a press and its release, which
    /// is what gates dragging in OnMouseMove.
    /// </summary>
    private Point? _MouseDown = null;
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      _MouseDown = e.Location;
    }
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      if (_MouseDown != null)
      {
        // Divides the control-pixel delta by BGScale to get image pixels; at scale 0.5, a 10 px
        // mouse move becomes 20 image pixels.
        var StepPoint = e.Location.Subtract(_MouseDown.Value).Mul(1f / BGScale).ToCeilingPoint();
        // Clamps to [0, image size minus clip size], with the upper bound floored at 0 so a clip
        // larger than the image pins to the origin.
        ClipPosition = ClipPosition.Add(StepPoint).Max(0, 0)
                                  .Min((BackgroundImage?.Size ?? Size.Empty).ToPoint()
                                                                  .Subtract(ClipSize.ToPoint())
                                                                  .Max(0, 0));
        // Resetting the anchor makes each move apply only the delta since the previous event.
        _MouseDown = e.Location;
      }
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);

      if (_MouseDown != null)
      {
        var StepPoint = e.Location.Subtract(_MouseDown.Value).Mul(1f / BGScale).ToCeilingPoint();
        ClipPosition = ClipPosition.Add(StepPoint).Max(0, 0)
                                  .Min((BackgroundImage?.Size ?? Size.Empty).ToPoint()
                                                                  .Subtract(ClipSize.ToPoint())
                                                                  .Max(0, 0));
        // Clearing the anchor stops later moves without a button press from dragging.
        _MouseDown = null;
      }
    }

    /// <summary>
    /// Loaded once and shared by all instances as the tile pattern.
    /// </summary>
    static Image BG { get; } = Properties.Resources.noisy;
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      e.Graphics.Clear(Color.White);
    }
    protected override void OnPaint(PaintEventArgs e)
    {
      var ClipRect = e.ClipRectangle;
      try
      {
        var HBound = ClipRect.Width + ClipRect.X;
        var VBound = ClipRect.Height + ClipRect.Y;
        var BW = BG.Width; var BH = BG.Height;
        int CutBX, CutBW;
        int CutBY, CutBH;
        CutBY = ClipRect.Y;
        while (CutBY < VBound)
        {
          // Tiles line up on multiples of the tile size in control coordinates: with BH = 64 and
          // CutBY = 100, 100 % 64 = 36, so a 28 px strip is drawn from source row 36, and the next
          // row starts at 128 with a full tile.
          CutBH = BH - CutBY % BH;
          CutBX = ClipRect.X;
          while (CutBX < HBound)
          {
            CutBW = BW - CutBX % BW;
            e.Graphics.DrawImage(BG,
              new Rectangle(CutBX, CutBY, CutBW, CutBH),
              new Rectangle(CutBX % BW, CutBY % BH, CutBW, CutBH),
              GraphicsUnit.Pixel);
            CutBX += CutBW;
          }
          CutBY += CutBH;
        }
      }
      catch { }

      var BGImage = BackgroundImage;
      if (BGImage != null)
      {
        var BGSize = BGScaledSize;
        var ClipSize = this.ClipScaledSize;
        var BGBound = new Rectangle(Size.Center(BGSize), BGSize);
        e.Graphics.DrawImage(BGImage, BGBound, new Rectangle(Point.Empty, BGImage.Size), GraphicsUnit.Pixel);

        var ClipBound = new Rectangle(ClipScaledPosition, ClipSize);
        var OtherRects = new List<Rectangle>();
        // Eight rectangles surround the clip (three above, two beside, three below), offset by
        // BGBound into control coordinates and reaching the control edges, so areas outside the
        // image are shaded too.
        OtherRects.Add(new Rectangle(0, 0,
          ClipBound.Left + BGBound.Left,
          ClipBound.Top + BGBound.Top));
        OtherRects.Add(new Rectangle(ClipBound.Left + BGBound.Left, 0,
          ClipBound.Width,
          ClipBound.Top + BGBound.Top));
        OtherRects.Add(new Rectangle(ClipBound.Right + BGBound.Left, 0,
          Width - (ClipBound.Right + BGBound.Left),
          ClipBound.Top + BGBound.Top));

        OtherRects.Add(new Rectangle(0,
          ClipBound.Top + BGBound.Top,
          ClipBound.Left + BGBound.Left,
          ClipBound.Height));
        OtherRects.Add(new Rectangle(ClipBound.Right + BGBound.Left,
          ClipBound.Top + BGBound.Top,
          Width - (ClipBound.Right + BGBound.Left),
          ClipBound.Height));

        OtherRects.Add(new Rectangle(0,
          ClipBound.Bottom + BGBound.Top,
          ClipBound.Left + BGBound.Left,
          Height - (ClipBound.Bottom + BGBound.Top)));
        OtherRects.Add(new Rectangle(ClipBound.Left + BGBound.Left,
          ClipBound.Bottom + BGBound.Top,
          ClipBound.Width,
          Height - (ClipBound.Bottom + BGBound.Top)));
        OtherRects.Add(new Rectangle(ClipBound.Right + BGBound.Left,
          ClipBound.Bottom + BGBound.Top,
          Width - (ClipBound.Right + BGBound.Left),
          Height - (ClipBound.Bottom + BGBound.Top)));

        // Alpha 128 lets the image show through the shading.
        using (var b = new SolidBrush(Color.FromArgb(128, 144, 164, 174)))
        {
          e.Graphics.FillRectangles(b, OtherRects.ToArray());
        }
        using (var p = new Pen(Color.FromArgb(144, 164, 174)))
        {
          e.Graphics.DrawRectangle(p, ClipBound.Move(BGBound.Location));
        }
      }
    }

    private EventHandler _PositionChanged { get; set; }
    public event EventHandler PositionChanged
    {
      // Stores subscribers in a plain delegate property that the ClipPosition setter invokes.
      add { _PositionChanged = (EventHandler)Delegate.Combine(_PositionChanged, value); }
      remove { _PositionChanged = (EventHandler)Delegate.Remove(_PositionChanged, value); }
    }
  }
}
