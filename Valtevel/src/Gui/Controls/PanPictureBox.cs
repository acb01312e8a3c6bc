/*
 * Shows an image that doubles as an editable data field and, when zoom is enabled, as a hover
 * magnifier. Entering the control with AutoZoom on saves the current Image and SizeMode and has
 * InitZoom build BaseImage from MasterImage or Image. Each mouse move then has Zoom copy the part
 * of BaseImage under the pointer into ZoomImage, which is shown as Image until leaving restores
 * the saved image and mode. The wheel and the plus and minus keys change ZoomFactor and rebuild
 * BaseImage. Init, drag-drop, double-click and Apply move an image between the control and a named
 * property of an IPersistent object, tracking IsDirty.
 */
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Gui.Forms;
using Valtevel.Properties;
using Valtevel.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class PanPictureBox : PictureBox, IDataMapper
    {
        /// <summary>
        /// When true, OnPaint draws OverlayImage, tinted and semi-transparent, on top of the normal
        /// picture.
        /// </summary>
        public bool ShowOverlayImage { get; set; } = false;

        /// <summary>
        /// Source for the magnifier, set on mouse enter to MasterImage when present and otherwise
        /// to the displayed Image; MinZoom and MaxZoom are measured against it.
        /// </summary>
        protected Image OrigImage { get; set; }
        /// <summary>
        /// OrigImage scaled by ZoomFactor, built by InitZoom and disposed and cleared on mouse
        /// enter and leave; Zoom does nothing while it is null.
        /// </summary>
        protected Image BaseImage { get; set; }
        /// <summary>
        /// Control-sized bitmap holding the magnified window last drawn by Zoom; it is assigned to
        /// Image while hovering.
        /// </summary>
        protected Image ZoomImage { get; set; }

        /// <summary>
        /// Last pointer position passed to Zoom, reused by ZoomIn and ZoomOut so the rebuilt view
        /// stays under the same point.
        /// </summary>
        public int PosX { get; set; }
        public int PosY { get; set; }

        public Image OverlayImage { get; set; }
        /// <summary>
        /// When set, the magnifier zooms this image instead of the displayed Image.
        /// </summary>
        public Image MasterImage { get; set; }

        [Category("Pan")]
        [DefaultValue(false)]
        public bool AutoZoom
        {
            get
            {
                // Reports false whenever zoom is not possible, even if _AutoZoom is still set.
                return IsZoomPossible && (_AutoZoom);
            }
            set
            {
                _AutoZoom = value;
                ZoomMenuItem.Checked = value;
            }
        }
        private bool _AutoZoom = false;

        private bool _IsZoomPossible { get; set; }
        [Category("Pan")]
        [DefaultValue(false)]
        public bool IsZoomPossible
        {
            get
            {
                return _IsZoomPossible;
            }
            set
            {
                _IsZoomPossible = value;
                // Turning zoom off also clears _AutoZoom, so setting IsZoomPossible back to true
                // does not turn AutoZoom on by itself.
                _AutoZoom = value ? _AutoZoom : false;
                ZoomMenuItem.Visible = value;
            }
        }

        [Category("Pan")]
        [DefaultValue(true)]
        public bool CanMaximize {
            get
            {
                return _CanMaximize;
            }
            set
            {
                _CanMaximize = value;
                NewWindowMenuItem.Visible = value;
            } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripMenuItem ZoomMenuItem { get; private set; } = new ToolStripMenuItem("Lupe");

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripMenuItem NewWindowMenuItem { get; private set; } = new ToolStripMenuItem("Im neuen Fenster öffnen");

        [Category("Pan")]
        public double ZoomStep { get; set; } = 0.5;
        private bool _CanMaximize { get; set; } = true;

        [Category("Pan")]
        [DefaultValue(false)]
        public double ZoomFactor { get; set; } = 1;

        /// <summary>
        /// SizeMode saved on mouse enter and restored on leave, because zooming switches to Normal
        /// so the control-sized ZoomImage is shown at 1:1.
        /// </summary>
        private PictureBoxSizeMode _preMode;
        /// <summary>
        /// Image shown before hovering, put back on mouse leave in place of ZoomImage.
        /// </summary>
        private Image _preImage;
        /// <summary>
        /// Image this control loaded from a file itself; only this one is disposed when another
        /// file replaces it, and Apply clears it once the image has been handed to the data object.
        /// </summary>
        private Image _loadedImage;

        public PanPictureBox()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ZoomMenuItem.Checked = true;

            ZoomMenuItem.Click += new EventHandler(ToggleAutoZoom);
            ZoomMenuItem.Visible = IsZoomPossible;
            ZoomMenuItem.Image = Resources.ZoomIn_16x16;

            ContextMenuStrip.Items.Add(ZoomMenuItem);

            // Opens the current Image in a modal maximized gallery with its own zoom, maximize and
            // toolbar options turned off; the using block disposes the form after the dialog
            // closes.
            NewWindowMenuItem.Click += (sender, e) =>
            {
                using (var galleryForm = new PictureGalleryForm(Image.AsList(), null))
                {
                    galleryForm.WindowState = FormWindowState.Maximized;
                    galleryForm.CanMaximize = false;
                    galleryForm.IsZoomPossible = false;
                    galleryForm.AutoZoom = false;
                    galleryForm.ShowToolBar = false;
                    galleryForm.ShowDialog();
                }
            };

            NewWindowMenuItem.Visible = CanMaximize;
            NewWindowMenuItem.Image = Resources.OpenInNew_16x16;

            ContextMenuStrip.Items.Add(NewWindowMenuItem);
            AllowDrop = true;
        }

        public double MinZoom
        {
            get
            {
                // Smallest factor at which OrigImage still covers the control in both directions,
                // e.g. a 200x100 control and a 400x400 image give max(0.5, 0.25) = 0.5.
                return OrigImage != null ? Math.Max((double)Width / OrigImage.Width, (double)Height / OrigImage.Height) : 0;
            }
        }

        public double MaxZoom
        {
            get
            {
                // Integer division truncates: the same 200x100 control and 400x400 image give
                // min(1600 / 400, 800 / 400) = min(4, 2) = 2, and the result is never below 2.
                var max = OrigImage != null ? Math.Min(Width * 8 / OrigImage.Width, Height * 8 / OrigImage.Height) : 0;
                return Math.Max(2, max);
            }
        }

        [Category("Data Mapping")]
        public string PropertyName
        {
            get; set;
        }

        [Category("Data Mapping")]
        public string PropertyDescription
        {
            get; set;
        }

        private bool _ReadOnly { get; set; } = true;

        public bool ReadOnly
        {
            get => _ReadOnly;
            set
            {
                _ReadOnly = value;
                // The hand cursor marks that the picture can be replaced by double-click or
                // drag-drop.
                Cursor = value ? Cursors.Default : Cursors.Hand;
            }
        }

        public bool IsDirty { get; set; } = false;

        public string DiffString => "";

        /// <summary>
        /// Paints only the plain PictureBox content, without the overlay that the OnPaint override
        /// adds.
        /// </summary>
        protected void PictureBoxOnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                base.OnPaint(pe);

                // The overlay is drawn after base.OnPaint so it sits on top of the picture.
                if(ShowOverlayImage)
                {
                    Graphics g = pe.Graphics;

                    g.InterpolationMode = InterpolationMode.High;

                    // Keeps red, halves green and blue and scales alpha to 0.6, giving a
                    // translucent reddish tint.
                    float[][] matrixItems = {
                        new float[] {1, 0, 0, 0, 0},
                        new float[] {0, 0.5f, 0, 0, 0},
                        new float[] {0, 0, 0.5f, 0, 0},
                        new float[] {0, 0, 0, (float)0.60, 0},//to adjust the transparency value
                        new float[] {0, 0, 0, 0, 1}};
                    ColorMatrix colorMatrix = new ColorMatrix(matrixItems);

                    ImageAttributes imageAtt = new ImageAttributes();
                    imageAtt.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                    //draw Image
                    if (BaseImage != null)
                    {
                        // Same offset formula as Zoom, so the overlay, stretched to BaseImage
                        // size, moves with the magnified picture under the pointer.
                        var scaleX = 1 / ((float)Width / (BaseImage.Width - Width));
                        var scaleY = 1 / ((float)Height / (BaseImage.Height - Height));

                        var posX = (int)ExtendedNumbers.Round((-PosX * scaleX));
                        var posY = (int)ExtendedNumbers.Round((-PosY * scaleY));

                        g.DrawImage(OverlayImage, new Rectangle(posX, posY, BaseImage.Width, BaseImage.Height), 0, 0, OverlayImage.Width, OverlayImage.Height, GraphicsUnit.Pixel, imageAtt);
                    }
                    else if (Image != null)
                    {
                        // Fits the overlay to the control: scale to the control width, shrink
                        // further if still too tall, then center; e.g. a 400x400 image in a
                        // 200x100 control becomes 200x200, then 100x100 at (50, 0).
                        var origHeight = Image.Height;
                        var scaleX = (float)1.00;
                        var scaleY = (float)1.00;

                        var origWidth = Image.Width;
                        scaleX = (float)Width / Image.Width;
                        origWidth = (int)(origWidth * scaleX); // same scaling as for scaleY
                        origHeight = (int)(origHeight * scaleX);
                        scaleY = (float)Height / origHeight;
                        if (scaleY < (float)1.00)
                        {  // if scaleY < 1, image taller than picture => shrink to fit the height
                            origHeight = (int)(origHeight * scaleY);
                            origWidth = (int)(origWidth * scaleY);
                        }
                        var posX = (int)((Width - origWidth) / 2);
                        var posY = (int)((Height - origHeight) / 2);

                        g.DrawImage(OverlayImage, new Rectangle(posX, posY, origWidth, origHeight), 0, 0, OverlayImage.Width, OverlayImage.Height, GraphicsUnit.Pixel, imageAtt);
                    }
                    else if (ZoomImage != null)
                    {
                        // ZoomImage is made at control size, so while the control has not been
                        // resized both factors come out 0 and the overlay is drawn at the origin
                        // at ZoomImage size.
                        var scaleX = 1 / ((float)Width / (ZoomImage.Width - Width));
                        var scaleY = 1 / ((float)Height / (ZoomImage.Height - Height));

                        var posX = (int)ExtendedNumbers.Round((-PosX * scaleX));
                        var posY = (int)ExtendedNumbers.Round((-PosY * scaleY));

                        g.DrawImage(OverlayImage, new Rectangle(posX, posY, ZoomImage.Width, ZoomImage.Height), 0, 0, OverlayImage.Width, OverlayImage.Height, GraphicsUnit.Pixel, imageAtt);
                    }
                    else
                    {
                        // With no picture at all, the overlay alone is fitted and centered the
                        // same way; a null OverlayImage throws here or in DrawImage and the catch
                        // leaves the base picture as drawn.
                        var origHeight = OverlayImage.Height;
                        var scaleX = (float)1.00;
                        var scaleY = (float)1.00;

                        var origWidth = OverlayImage.Width;
                        scaleX = (float)Width / OverlayImage.Width;
                        origWidth = (int)(origWidth * scaleX); // same scaling as for scaleY
                        origHeight = (int)(origHeight * scaleX);
                        scaleY = (float)Height / origHeight;
                        if (scaleY < (float)1.00)
                        {  // if scaleY < 1, image taller than picture => shrink to fit the height
                            origHeight = (int)(origHeight * scaleY);
                            origWidth = (int)(origWidth * scaleY);
                        }
                        var posX = (int)((Width - origWidth) / 2);
                        var posY = (int)((Height - origHeight) / 2);

                        g.DrawImage(OverlayImage, new Rectangle(posX, posY, origWidth, origHeight), 0, 0, OverlayImage.Width, OverlayImage.Height, GraphicsUnit.Pixel, imageAtt);
                    }
                }
            }
            catch { }
        }
        public void ToggleAutoZoom(object sender, EventArgs e)
        {
            // Reads through the AutoZoom getter, so while IsZoomPossible is false each toggle sets
            // _AutoZoom to true instead of flipping it.
            AutoZoom = !AutoZoom;
        }

        public void InitZoom()
        {
            // Needs OrigImage, which only OnMouseEnter sets here; before that this does nothing.
            if (OrigImage != null)
            {
                if (BaseImage != null)
                {
                    // The previous BaseImage is disposed because a new scaled copy is made on
                    // every zoom change.
                    BaseImage.Dispose();
                    BaseImage = null;
                }
                BaseImage = ImageTools.ScaleImage(OrigImage, ZoomFactor, Width, Height, false);
            }
        }
        public void DisposeImage()
        {
            // Disposes whatever is displayed, whoever supplied it.
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }
        }

        public void Zoom()
        {
            Zoom(PosX, PosY);
        }

        public void Zoom(int xPos, int yPos)
        {
            // Acts only with zoom on and a BaseImage, i.e. after OnMouseEnter or a zoom change has
            // built one.
            if (AutoZoom && BaseImage != null)
            {
                PosX = xPos;
                PosY = yPos;

                if (ZoomImage != null)
                {
                    // The old ZoomImage is disposed because a new control-sized bitmap is drawn on
                    // every call.
                    ZoomImage.Dispose();
                }
                ZoomImage = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(ZoomImage))
                {
                    int mouse_x = xPos;
                    int mouse_y = yPos;

                    // ratio of original_image_size to picture_size
                    var scaleX = 1 / ((float)Width / (BaseImage.Width - Width));
                    // Maps pointer positions 0..Width onto offsets 0..-(BaseImage.Width - Width):
                    // with Width 200 and BaseImage.Width 600 the factor is 2, so x = 100 draws
                    // from -200 and shows the middle 200 columns; the same holds vertically.
                    var scaleY = 1 / ((float)Height / (BaseImage.Height - Height));

                    var posX = (int)ExtendedNumbers.Round((-mouse_x * scaleX));
                    var posY = (int)ExtendedNumbers.Round((-mouse_y * scaleY));

                    g.DrawImage(BaseImage, posX, posY);
                }

                // Showing ZoomImage and refreshing repaints at once, overlay included.
                Image = ZoomImage;
                Refresh();
            }
        }

        public void ZoomIn()
        {
            // Example: ZoomFactor 1, ZoomStep 0.5 and MaxZoom 2 give 1.5, then 2, after which
            // further calls stop; BaseImage is rebuilt and redrawn at the last pointer position.
            if (ZoomFactor < MaxZoom)
            {
                ZoomFactor += ZoomStep;
                ZoomFactor = Math.Min(ZoomFactor, MaxZoom);
                InitZoom();
                Zoom();
            }
        }
        public void ZoomOut()
        {
            // Also runs when ZoomFactor equals MinZoom; the clamp then keeps it at MinZoom and
            // only the rebuild happens.
            if (ZoomFactor >= MinZoom)
            {
                ZoomFactor -= ZoomStep;
                ZoomFactor = Math.Max(ZoomFactor, MinZoom);
                InitZoom();
                Zoom();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            try
            {
                // A positive delta zooms in and a negative one zooms out; any zoom error is
                // swallowed.
                if (e.Delta > 0)
                {
                    ZoomIn();
                }
                else if (e.Delta < 0)
                {
                    ZoomOut();
                }
            }
            catch { }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Saved before the try so the catch can restore the mode if building the zoom fails.
            _preMode = SizeMode;

            try
            {
                if (AutoZoom && Image != null)
                {
                    if (ZoomImage != null)
                    {
                        ZoomImage.Dispose();
                    }
                    if (BaseImage != null)
                    {
                        BaseImage.Dispose();
                        BaseImage = null;
                    }
                    _preImage = Image;
                    OrigImage = MasterImage == null ? Image : MasterImage;
                    InitZoom();
                    // Normal mode shows the control-sized ZoomImage without scaling.
                    SizeMode = PictureBoxSizeMode.Normal;
                }
            }
            catch
            {
                SizeMode = _preMode;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            try
            {
                // Restores only while AutoZoom is still on, putting back the image and mode saved
                // on enter and clearing BaseImage so mouse moves stop zooming.
                if (AutoZoom && Image != null)
                {
                    if (ZoomImage != null)
                    {
                        ZoomImage.Dispose();
                    }
                    if (BaseImage != null)
                    {
                        BaseImage.Dispose();
                        BaseImage = null;
                    }
                    Image = _preImage;
                    SizeMode = _preMode;
                }
            }
            catch { }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keypad plus and minus zoom the same way as the wheel.
            if (e.KeyCode == Keys.Add)
            {
                ZoomIn();
            }
            else if (e.KeyCode == Keys.Subtract)
            {
                ZoomOut();
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Called on every move; Zoom ignores it unless AutoZoom is on and a BaseImage exists.
            Zoom(e.X, e.Y);
        }

        public void Init(PanDataPanel owner, IPersistent obj)
        {
            // Without a PropertyName the control keeps whatever it currently shows.
            if (!String.IsNullOrWhiteSpace(PropertyName))
            {
                IsDirty = false;

                try
                {
                    // A failed lookup or a value that is not an Image goes to the catch, which
                    // shows an info icon zoomed to fit instead.
                    Image = obj != null ? (Image)ClassTools.Resolve(obj, PropertyName) : null;
                }
                catch
                {
                    SizeMode = PictureBoxSizeMode.Zoom;
                    Image = Resources.Info_32x32;
                }
            }
        }
        protected override void OnDragEnter(System.Windows.Forms.DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            // Copy is offered only when editable; otherwise the drop is refused.
            drgevent.Effect = ReadOnly ? DragDropEffects.None : DragDropEffects.Copy;
        }

        protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);

            if (!ReadOnly)
            {
                try
                {
                    string[] files = (string[])drgevent.Data.GetData(DataFormats.FileDrop);
                    // Only the first dropped file is used; missing file-drop data or an unreadable
                    // file throws, and the catch reports it.
                    string file = files[0];

                    var oldImage = Image;
                    Image = ImageTools.FromFile(file);
                    // Disposes the previous image only if this control loaded it itself; images
                    // set from outside, such as by Init, are left to their owner.
                    if (oldImage != null && oldImage == _loadedImage)
                    {
                        oldImage.Dispose();
                    }
                    _loadedImage = Image;

                    Invalidate();
                    // Stays set until Apply or Init resets it.
                    IsDirty = true;
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError(Globals.Translator.Translate("Error while dropping image!"), ex);
                }
            }
        }

        public void PickFile()
        {
            try
            {
                var file = Globals.PickFile(null, "png", null, null);

                // An empty or null path leaves the image and IsDirty unchanged.
                if (!string.IsNullOrEmpty(file))
                {
                    var oldImage = Image;
                    Image = ImageTools.FromFile(file);
                    // Same ownership rule as in OnDragDrop.
                    if (oldImage != null && oldImage == _loadedImage)
                    {
                        oldImage.Dispose();
                    }
                    _loadedImage = Image;

                    Invalidate();
                    IsDirty = true;
                }
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(Globals.Translator.Translate("Error while setting image!"), ex);
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            if (!ReadOnly)
            {
                PickFile();
            }
        }

        public void Apply(IPersistent obj)
        {
            if (!ReadOnly && obj != null)
            {
                IsDirty = false;
                // Writes the current Image to the named property whether or not IsDirty is set.
                ClassTools.SetProperty(obj, PropertyName, Image);
                // The image now belongs to obj, so a later file load must not dispose it.
                _loadedImage = null;
            }
        }

        /// <summary>
        /// Explicit interface member mapping IDataMapper.Name onto the control's Name.
        /// </summary>
        string IDataMapper.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }
    }
}
