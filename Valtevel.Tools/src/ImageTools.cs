/*
 * Static helpers for System.Drawing images: loading from files, URLs, streams, byte arrays and
 * base64; encoding back to bytes, base64 and data URLs; scaling, cropping, rotating, overlaying
 * and recoloring; histograms, average colours, EXIF reading and printing. The From* loaders go
 * through FromStream or a Bitmap constructor followed by CopyImage. The returned image therefore
 * owns its pixels and keeps its property items, and the source stream or file can be released.
 * Encoding funnels through GetBytes, which picks a codec via GetEncoder. Methods with a dispose
 * flag dispose the input only after the result is built; without it the caller still owns both
 * images.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Web;
using System.IO;
using System.Media;
using System.Security;
using System.Security.Cryptography;

namespace Valtevel.Tools
{
    public class ImageTools
    {
        /// <summary>
        /// Copies the rest of the stream, from its current position, into a new MemoryStream
        /// rewound to 0. A seekable source is put back at its earlier position so it can be read
        /// again. A non-seekable one is left at its end.
        /// </summary>
        private static MemoryStream CopyToMS(Stream stream)
        {
            long? position = stream.CanSeek ? stream.Position : null as long?;

            var output = new MemoryStream();
            stream.CopyTo(output);
            output.Position = 0;

            if (position.HasValue)
            {
                stream.Position = position.Value;
            }

            return output;
        }


        /// <summary>
        /// Rotates the image in place by a quarter turn only when it is strictly taller than wide;
        /// square or wide images are unchanged. rotateLeft true applies Rotate90FlipNone and false
        /// applies Rotate270FlipNone; either way width and height swap.
        /// </summary>
        public static void ForceLandscape(System.Drawing.Image image, bool rotateLeft = true)
        {
            if (image.Height > image.Width)
            {
                image.RotateFlip(rotateLeft ? System.Drawing.RotateFlipType.Rotate90FlipNone : System.Drawing.RotateFlipType.Rotate270FlipNone);
            }
        }
        /// <summary>
        /// Mirror of ForceLandscape: rotates in place only when strictly wider than tall, with the
        /// same mapping of rotateLeft to rotation type.
        /// </summary>
        public static void ForcePortrait(System.Drawing.Image image, bool rotateLeft = true)
        {
            if (image.Width > image.Height)
            {
                image.RotateFlip(rotateLeft ? System.Drawing.RotateFlipType.Rotate90FlipNone : System.Drawing.RotateFlipType.Rotate270FlipNone);
            }
        }
        /// <summary>
        /// Multiplies both sides by scale, then enlarges the result, keeping its aspect ratio, so
        /// that width and height each reach at least the given minimums. Only a scale of exactly 0
        /// is rejected.
        /// </summary>
        public static System.Drawing.Image ScaleImage(System.Drawing.Image image, double scale, int minWidth, int minHeight, bool disposeSource = false)
        {
            if (scale == 0)
            {
                throw new ArgumentOutOfRangeException("invalid value for scale: values lower or equal to 0 are not allowed");
            }

            double scaledWidthNoConstraints = ((double)image.Width) * scale;
            double scaledHeightNoConstraints = ((double)image.Height) * scale;
            double futureWidth = scaledWidthNoConstraints;

            //make sure results are valid
            if (futureWidth <= minWidth)
            {
                // Example: a 100x50 image at scale 0.5 gives 50x25. With minWidth 80 the height
                // becomes 25*80/50 = 40 and the width 80. With minHeight 40 the next check
                // multiplies the width by 40/40, leaving 80x40.
                scaledHeightNoConstraints *= (((double)minWidth) / futureWidth);
                futureWidth = minWidth;
            }
            // Runs after the width adjustment, so it sees the already enlarged height. Raising the
            // height here only grows the width, so the width minimum stays satisfied.
            if (scaledHeightNoConstraints <= minHeight)
            {
                futureWidth *= (((double)minHeight) / scaledHeightNoConstraints);
                scaledHeightNoConstraints = minHeight;
            }


            // Fractional sizes are truncated, e.g. 80.9 becomes 80. No InterpolationMode is set
            // here, unlike in the max-size ScaleImage and ResizeImage.
            System.Drawing.Bitmap futureImage = new System.Drawing.Bitmap((int)futureWidth, (int)scaledHeightNoConstraints);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(futureImage))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.DrawImage(image, 0, 0, (int)futureWidth, (int)scaledHeightNoConstraints);
            }

            // Disposed only after drawing, because DrawImage still reads the source.
            if (disposeSource)
            {
                image.Dispose();
            }

            return futureImage;
        }

        /// <summary>
        /// Works on a copy of r and shrinks its width and height so it does not run past the right
        /// or bottom edge; X and Y are not adjusted. Example: for a 100x80 image and r = (60, 50,
        /// 60, 60) the region becomes (60, 50, 40, 30).
        /// </summary>
        public static System.Drawing.Image GetSubImage(System.Drawing.Image img, System.Drawing.Rectangle r, bool disposeSource = false)
        {
            System.Drawing.Rectangle b = new System.Drawing.Rectangle(r.X, r.Y, r.Width, r.Height);

            if (b.X + b.Width > img.Width)
            {
                b.Width = img.Width - b.X;
            }
            if (b.Y + b.Height > img.Height)
            {
                b.Height = img.Height - b.Y;
            }

            System.Drawing.Image ret;
            // A Bitmap is cloned directly. Any other Image, such as a metafile, is first
            // rasterized into a temporary Bitmap, which is disposed once the clone exists.
            System.Drawing.Bitmap im = img as System.Drawing.Bitmap;
            if (im != null)
            {
                ret = im.Clone(b, im.PixelFormat);
            }
            else
            {
                using (System.Drawing.Bitmap tmp = new System.Drawing.Bitmap(img))
                {
                    ret = tmp.Clone(b, tmp.PixelFormat);
                }
            }

            if (disposeSource)
            {
                img.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// Region from (x, y) to the bottom-right corner of the image.
        /// </summary>
        public static System.Drawing.Image GetSubImage(System.Drawing.Image img, int x, int y)
        {
            int w = img.Width - x;
            int h = img.Height - y;
            return GetSubImage(img, new System.Drawing.Rectangle(x, y, w, h));
        }

        public static System.Drawing.Image GetSubImage(System.Drawing.Image img, int x, int y, int width, int height)
        {
            return GetSubImage(img, new System.Drawing.Rectangle(x, y, width, height));
        }

        /// <summary>
        /// Composites overlayImage onto underlyingImage: both are stretched to the underlying
        /// image's size and drawn in that order. Only transparent parts of the overlay let the
        /// underlying image show through. The result takes the underlying image's resolution, and
        /// neither input is disposed.
        /// </summary>
        public static System.Drawing.Image OverlayImage(System.Drawing.Image overlayImage, System.Drawing.Image underlyingImage)
        {
            System.Drawing.Bitmap futureImage = new System.Drawing.Bitmap(underlyingImage.Width, underlyingImage.Height);
            futureImage.SetResolution(underlyingImage.HorizontalResolution, underlyingImage.VerticalResolution);

            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(futureImage))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.DrawImage(underlyingImage, 0, 0, futureImage.Width, futureImage.Height);
                g.DrawImage(overlayImage, 0, 0, futureImage.Width, futureImage.Height);
            }
            return futureImage;
        }



        /// <summary>
        /// Fits the image into 16x16 with the aspect-preserving ScaleImage overload, then wraps
        /// that bitmap's HICON in an Icon. A 32x16 image thus becomes a 16x8 bitmap, not a square
        /// icon.
        /// </summary>
        public static System.Drawing.Icon ImageToIcon(System.Drawing.Image image, bool disposeSource = false)
        {
            IntPtr intPtr = ((System.Drawing.Bitmap)ImageTools.ScaleImage(image, 16, 16)).GetHicon();
            System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(intPtr);

            if (disposeSource)
            {
                image.Dispose();
            }

            return icon;
        }

        /// <summary>
        /// Rebuilds the icon from its handle, converts it to a bitmap and fits it into width x
        /// height with the aspect-preserving ScaleImage. Any exception along the way returns
        /// defaultImage instead.
        /// </summary>
        public static System.Drawing.Image Icon2Image(System.Drawing.Icon icon, System.Drawing.Image defaultImage, int width, int height)
        {
            System.Drawing.Image ret = null;
            try
            {
                ret = ImageTools.ScaleImage(System.Drawing.Icon.FromHandle(icon.Handle).ToBitmap(), width, height);
            }
            catch
            {
                ret = defaultImage;
            }
            return ret;

        }


        /// <summary>
        /// Fits the image inside maxWidth x maxHeight while keeping its aspect ratio; images
        /// smaller than the box are enlarged too. A null image returns null. Drawing happens inside
        /// a lock on the image, so callers that lock the same instance wait for each other.
        /// </summary>
        public static System.Drawing.Image ScaleImage(System.Drawing.Image image, int maxWidth, int maxHeight, bool disposeSource = false)
        {
            System.Drawing.Image ret = null;

            if (image != null)
            {
                lock (image)
                {
                    //Ratios
                    double ratioX = (double)maxWidth / image.Width;
                    double ratioY = (double)maxHeight / image.Height;

                    // Use whichever multiplier is smaller
                    double ratio = Math.Min(ratioX, ratioY);

                    // now we can get the new height and width
                    int newWidth = (int)Math.Round(image.Width * ratio, MidpointRounding.AwayFromZero);
                    int newHeight = (int)Math.Round(image.Height * ratio, MidpointRounding.AwayFromZero);
                    // Example: 400x300 into 200x200 gives ratios 0.5 and 0.667; the smaller, 0.5,
                    // yields 200x150. Rounding away from zero turns a midpoint such as 12.5 into
                    // 13.
                    ret = new System.Drawing.Bitmap(newWidth, newHeight); ;

                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(ret))
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                        g.DrawImage(image, 0, 0, newWidth, newHeight);
                    }
                }

                // Disposal happens outside the lock, after the result is complete.
                if (disposeSource)
                {
                    image.Dispose();
                }
            }

            return ret;
        }

        /// <summary>
        /// Stretches to exactly width x height, ignoring aspect ratio, with bicubic interpolation,
        /// and carries over the source DPI.
        /// </summary>
        public static System.Drawing.Image ResizeImage(System.Drawing.Image image, int width, int height, bool disposeSource = false)
        {
            System.Drawing.Bitmap futureImage = new System.Drawing.Bitmap(width, height);
            futureImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(futureImage))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.DrawImage(image, 0, 0, width, height);
            }

            if (disposeSource)
            {
                image.Dispose();
            }

            return futureImage;
        }

        /// <summary>
        /// Copies the width x height region starting at (x0, y0) by drawing it into a new bitmap.
        /// Unlike GetSubImage it does not clamp the region to the source size.
        /// </summary>
        [Obsolete("Use Valtevel.Tools.ImageTools.GetSubImage")]
        public static System.Drawing.Image SubImage(System.Drawing.Image image, int x0, int y0, int width, int height)
        {
            System.Drawing.Bitmap futureImage = new System.Drawing.Bitmap(width, height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(futureImage))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.DrawImage(image, new System.Drawing.Rectangle(0, 0, width, height), new System.Drawing.Rectangle(x0, y0, width, height), System.Drawing.GraphicsUnit.Pixel);
            }
            return futureImage;
        }

        /// <summary>
        /// Decodes base64 and loads through FromStream, whose copy lets the MemoryStream be
        /// disposed right away. Invalid base64 raises FormatException from Convert.
        /// </summary>
        public static System.Drawing.Image FromBase64(string base64String)
        {
            byte[] array = Convert.FromBase64String(base64String);
            using (MemoryStream st = new MemoryStream(array, 0, array.Length))
            {
                return FromStream(st);
            }
        }

        /// <summary>
        /// Encodes through GetBytes, so codec choice and disposal work as described there.
        /// </summary>
        public static string ToBase64(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format, bool disposeSource = false)
        {
            return Convert.ToBase64String(GetBytes(image, format, disposeSource));
        }


        /// <summary>
        /// PrintDocument that carries the image to PrintPage, which receives the document as
        /// sender.
        /// </summary>
        protected class ImagePrintDocument : System.Drawing.Printing.PrintDocument
        {
            public System.Drawing.Image Image { get; set; }
            public ImagePrintDocument(System.Drawing.Image img)
                : base()
            {
                this.Image = img;
            }
        }


        /// <summary>
        /// Shared 1x1 bitmap; being one mutable static instance, disposing or drawing on it affects
        /// every user.
        /// </summary>
        public static System.Drawing.Image NullImage = new System.Drawing.Bitmap(1, 1);



        /// <summary>
        /// Draws a brightness histogram into a new width x height bitmap, one vertical pen line per
        /// column. Each pixel's brightness is the mean of R, G and B weighted by scaleR, scaleG and
        /// scaleB, mapped to a column; only the relative weights matter.
        /// </summary>
        public static System.Drawing.Image GetHistogramm(System.Drawing.Image image, int width, int height, float scaleR, float scaleG, float scaleB, System.Drawing.Color penColor)
        {
            System.Drawing.Image futureImage = new System.Drawing.Bitmap(width, height);

            using (System.Drawing.Bitmap orgImage = new System.Drawing.Bitmap(image))
            {
                int maxHistX = 0;
                int maxDelta = 0;
                using (System.Drawing.Pen p = new System.Drawing.Pen(penColor))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(futureImage))
                    {
                        int[] histogram = new int[width];

                        for (int i = 0; i < width; i++)
                        {
                            histogram[i] = 0;
                        }

                        for (int x = 0; x < orgImage.Width; x++)
                        {
                            for (int y = 0; y < orgImage.Height; y++)
                            {
                                try
                                {
                                    System.Drawing.Color px = orgImage.GetPixel(x, y);
                                    // Maps the weighted mean onto 0..width with rounding. Example:
                                    // width 100, weights 1, 1, 1 and pixel (128, 128, 128) give
                                    // 384*100/768 = 50, column 50. The empty catch skips a pixel
                                    // whenever the lookup or increment throws.
                                    int pos = (int)Math.Round((double)(((scaleR * px.R) + (scaleG * px.G) + (scaleB * px.B)) * width / ((scaleR + scaleG + scaleB) * 256)), MidpointRounding.AwayFromZero);
                                    histogram[pos]++;
                                }
                                catch { }
                            }
                        }

                        for (int i = 0; i < width; i++)
                        {
                            if (histogram[i] > maxHistX)
                            {
                                maxHistX = histogram[i];
                            }
                        }

                        // maxDelta is twice the average number of pixels per column, at least 1; a
                        // column holding that many pixels reaches the top.
                        maxDelta = Math.Max(1, (orgImage.Width * orgImage.Height * 2) / width);

                        for (int i = 0; i < width; i++) // генерация гистограммы
                        {
                            // Bars in the lower half scale against maxDelta; a bar that would
                            // reach the upper half is recomputed relative to the fullest column.
                            // Example: height 100, maxDelta 200: a count of 50 gives y = 75. A
                            // count of 150 gives 25, in the upper half, so with maxHistX 600 it
                            // becomes 50 - 15000/600/2 = 38 with integer division.
                            int y = height - (height * histogram[i]) / maxDelta;
                            if (y < height / 2)
                                y = (height / 2) - (height * histogram[i]) / maxHistX / 2;

                            // Negative y is clamped to 0. Each line runs from y down to the bottom
                            // edge; pixels no line covers keep the state the new bitmap was
                            // created with.
                            g.DrawLine(p, i, (y < 0 ? 0 : y), i, height);
                        }
                    }
                }
            }
            return futureImage;
        }

        /// <summary>
        /// Loads the file, reads all property items ordered by Id and wraps each in Exif, keyed by
        /// its Key; a later item with an equal Key replaces the earlier one. The image is disposed
        /// before returning, which releases the file.
        /// </summary>
        public static Dictionary<string, Exif> GetEXIF(string imageFile)
        {
            Dictionary<string, Exif> exifDict = new Dictionary<string, Exif>();
            using (System.Drawing.Image imageObj = System.Drawing.Image.FromFile(imageFile))
            {
                foreach (System.Drawing.Imaging.PropertyItem key in imageObj.PropertyItems.OrderBy(key => key.Id))
                {
                    Exif x = new Exif(key);
                    exifDict[x.Key] = x;
                }
            }

            return exifDict;
        }
        /// <summary>
        /// Same as the file overload but on an already loaded image, which is neither disposed nor
        /// changed.
        /// </summary>
        public static Dictionary<string, Exif> GetEXIF(System.Drawing.Image img)
        {
            Dictionary<string, Exif> exifDict = new Dictionary<string, Exif>();

            foreach (System.Drawing.Imaging.PropertyItem key in img.PropertyItems.OrderBy(key => key.Id))
            {
                Exif x = new Exif(key);
                exifDict[x.Key] = x;
            }


            return exifDict;
        }

        /// <summary>
        /// Builds a data URL from the raw file bytes, taking the MIME subtype from the extension
        /// without its dot, e.g. photo.jpg gives data:image/jpg;base64,... The bytes are not
        /// decoded or checked. A missing file raises FileNotFoundException.
        /// </summary>
        public static string GetDataURL(string filename)
        {
            if (File.Exists(filename))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("data:image/");
                sb.Append(Path.GetExtension(filename).Replace(".", ""));
                sb.Append(";base64,");
                sb.Append(Convert.ToBase64String(File.ReadAllBytes(filename)));
                return sb.ToString();
            }
            else
            {
                throw new FileNotFoundException("Die Datei \"" + filename + "\" konnte nicht gefunden werden");
            }
        }


        /// <summary>
        /// Always encodes as PNG via GetBytes, so the prefix matches the bytes.
        /// </summary>
        public static string GetDataURL(System.Drawing.Image image, bool dispose = false)
        {
            return "data:image/png;base64," + Convert.ToBase64String(GetBytes(image, System.Drawing.Imaging.ImageFormat.Png, dispose));
        }

        /// <summary>
        /// A null image yields an empty array, and a null format means JPEG. Unlike GetBytes, it
        /// saves without encoder parameters.
        /// </summary>
        [Obsolete("Use Valtevel.Tools.ImageTools.GetBytes")]
        public static byte[] ImageToByteArray(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format = null)
        {
            byte[] bitmap;

            if (image != null)
            {
                if (format == null)
                {
                    format = System.Drawing.Imaging.ImageFormat.Jpeg;
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    image.Save(ms, format);
                    bitmap = ms.ToArray();
                    ms.Close();
                }
            }
            else
            {
                bitmap = new byte[0];
            }

            return bitmap;
        }


        /// <summary>
        /// new Bitmap(img) copies the pixels but not the property items, so each one is set on the
        /// copy. This keeps metadata such as the orientation tag that FromFile reads.
        /// </summary>
        public static System.Drawing.Image CopyImage(System.Drawing.Image img)
        {
            System.Drawing.Image nImg = new System.Drawing.Bitmap(img);
            foreach (System.Drawing.Imaging.PropertyItem property in img.PropertyItems)
            {
                nImg.SetPropertyItem(property);
            }

            return nImg;
        }

        /// <summary>
        /// GDI+ needs the stream behind Image.FromStream to stay open for that image's lifetime.
        /// The decoded image is therefore copied with CopyImage and disposed, leaving a result that
        /// no longer depends on the stream. The stream itself is disposed only when disposeStream
        /// is true.
        /// </summary>
        public static System.Drawing.Image FromStream(Stream stream, bool disposeStream = false)
        {
            System.Drawing.Image ret;
            using (System.Drawing.Image orgImage = System.Drawing.Image.FromStream(stream))
            {
                ret = CopyImage(orgImage);
            }
            
            if (disposeStream)
            {
                stream.Dispose();
            }
            
            return ret;
        }

        /// <summary>
        /// Absolute URIs, after backslashes become slashes, are fetched through FromUrl. Anything
        /// else is opened as a file path and copied, so the file is not held open. Load failures
        /// are rethrown with a message that tells a missing file apart from other errors.
        /// </summary>
        public static System.Drawing.Image FromFile(string fileOrUrl)
        {
            System.Drawing.Image img;
            if (Uri.IsWellFormedUriString(fileOrUrl.Replace("\\", "/"), UriKind.Absolute))
            {
                img = FromUrl(fileOrUrl.Replace("\\", "/"));
            }
            else
            {
                try
                {
                    using (System.Drawing.Bitmap orgImage = new System.Drawing.Bitmap(fileOrUrl))
                    {
                        img = CopyImage(orgImage);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(!File.Exists(fileOrUrl) ? "File '" + fileOrUrl + "' does not exist!" : "Error while loading '" + fileOrUrl + "'.", ex);
                }
            }

            // Property 274 is the EXIF Orientation tag; values 2 to 8 are undone with the matching
            // RotateFlip, e.g. 6 rotates 90 degrees clockwise and swaps width and height. Value 1
            // and any other value leave the image as is; only the first byte of the tag value is
            // read.
            if (Array.IndexOf(img.PropertyIdList, 274) > -1)
            {
                int orientation = img.GetPropertyItem(274).Value[0];
                switch (orientation)
                {
                    case 1:
                        break;
                    case 2:
                        img.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
                        break;
                    case 3:
                        img.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                        break;
                    case 4:
                        img.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
                        break;
                    case 5:
                        img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX);
                        break;
                    case 6:
                        img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                        break;
                    case 7:
                        img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipX);
                        break;
                    case 8:
                        img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                        break;
                }
            }

            return img;
        }

        /// <summary>
        /// Same stream-copy pattern as FromBase64, so the MemoryStream may be disposed on return.
        /// </summary>
        public static System.Drawing.Image FromArray(Byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return FromStream(ms);
            }
        }

        /// <summary>
        /// Encodes with the codec GetEncoder finds for the format, passing Quality 100. When none
        /// is found it falls back to Image.Save with the format alone. The bytes are taken before
        /// the optional disposal of the source.
        /// </summary>
        public static byte[] GetBytes(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format, bool disposeSource = false)
        {
            byte[] ret;

            System.Drawing.Imaging.ImageCodecInfo codecInfo = GetEncoder(format);

            using (MemoryStream ms = new MemoryStream())
            {

                if (codecInfo != null)
                {
                    using (System.Drawing.Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters(1))
                    {

                        using (System.Drawing.Imaging.EncoderParameter enco = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L))
                        {
                            encoderParams.Param[0] = enco;

                            image.Save(ms, codecInfo, encoderParams);
                        }
                    }
                }
                else
                {
                    image.Save(ms, format);
                }


                ret = ms.ToArray();
            }

            if (disposeSource)
            {
                image.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// File.WriteAllBytes replaces any existing file; the image is not disposed.
        /// </summary>
        public static void Save(System.Drawing.Image image, string path, System.Drawing.Imaging.ImageFormat format)
        {
            File.WriteAllBytes(path, GetBytes(image, format, false));
        }


        /// <summary>
        /// A null or empty url returns null. The response is cast to HttpWebResponse, and
        /// FromStream copies the image before the response stream closes.
        /// </summary>
        public static System.Drawing.Image FromUrl(string url)
        {
            System.Drawing.Image img = null;

            if (!String.IsNullOrEmpty(url))
            {
                using (HttpWebResponse webres = (HttpWebResponse)WebRequest.Create(url).GetResponse())
                {
                    using (Stream stream = webres.GetResponseStream())
                    {
                        img = FromStream(stream);
                    }
                }
            }

            return img;
        }

        /// <summary>
        /// Averages R, G and B over every pixel with truncation and returns an opaque colour;
        /// source alpha plays no part. Example: pixels (255, 0, 0) and (0, 0, 0) give (127, 0, 0).
        /// </summary>
        public static System.Drawing.Color GetAvgColor(System.Drawing.Image img)
        {
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(img))
            {
                int count = 0;
                double blurValueR = 0, blurValueG = 0, blurValueB = 0;

                for (int rx = 0; rx < bmp.Width; ++rx)
                {
                    for (int ry = 0; ry < bmp.Height; ++ry)
                    {
                        System.Drawing.Color col = bmp.GetPixel(rx, ry);

                        blurValueR += col.R;
                        blurValueG += col.G;
                        blurValueB += col.B;
                        ++count;
                    }
                }

                return System.Drawing.Color.FromArgb((int)(blurValueR / count), (int)(blurValueG / count), (int)(blurValueB / count));

            }
        }

        /// <summary>
        /// Copies the whole image into a Bitmap just to read one pixel; coordinates outside the
        /// image make GetPixel throw.
        /// </summary>
        public static System.Drawing.Color GetColor(System.Drawing.Image img, int x, int y)
        {
            System.Drawing.Color col;

            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(img))
            {
                col = bmp.GetPixel(x, y);
            }

            return col;

        }

        /// <summary>
        /// New width x height bitmap filled entirely with color.
        /// </summary>
        public static System.Drawing.Image ColorImage(System.Drawing.Color color, int width, int height)
        {
            System.Drawing.Bitmap result = new System.Drawing.Bitmap(width, height);
            using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(result))
            {
                using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(color))
                {
                    gfx.FillRectangle(brush, 0, 0, width, height);
                }
            }

            return result;
        }

        /// <summary>
        /// Prints only when a printer name is given; otherwise nothing happens. Images wider than
        /// tall switch the page to landscape, and PrintPage does the drawing. The document is
        /// disposed after Print returns.
        /// </summary>
        public static void Print(System.Drawing.Image img, string printer)
        {
            using (ImagePrintDocument pd = new ImagePrintDocument(img))
            {
                if (!string.IsNullOrEmpty(printer))
                {
                    pd.PrinterSettings.PrinterName = printer;
                    if (img.Size.Width > img.Size.Height)
                    {
                        pd.DefaultPageSettings.Landscape = true;
                    }

                    pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
                    pd.Print();
                }

            }
        }

        /// <summary>
        /// Stretches the document's image over the page bounds minus a 20-unit margin per side,
        /// without keeping its aspect ratio. For example, bounds 850x1100 give the rectangle (20,
        /// 20, 810, 1060). The sender must be an ImagePrintDocument, as wired up by Print.
        /// </summary>
        protected static void PrintPage(object o, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int offset = 20;
            ImagePrintDocument pd = (ImagePrintDocument)o;
            e.Graphics.DrawImage(pd.Image, new System.Drawing.Rectangle(offset, offset, e.PageBounds.Width - (2 * offset), e.PageBounds.Height - (2 * offset)));
        }

        public static System.Drawing.Image IconForFile(string path, bool large = false)
        {
            return IconManager.IconForFile(path, large);
        }

        /// <summary>
        /// Returns the first entry of ImageCodecInfo.GetImageDecoders whose FormatID equals the
        /// format's Guid, or null when none matches.
        /// </summary>
        public static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo codec = null;
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();

            foreach (System.Drawing.Imaging.ImageCodecInfo codecInfo in codecs)
            {
                if (codecInfo.FormatID == format.Guid)
                {
                    codec = codecInfo;
                    break;
                }
            }

            return codec;
        }

        /// <summary>
        /// Gives every pixel newColor's RGB while keeping the source pixel's alpha, e.g. a pixel
        /// with alpha 128 becomes newColor at alpha 128.
        /// </summary>
        public static System.Drawing.Image ReplaceColor(System.Drawing.Image src, System.Drawing.Color newColor, bool disposeSource = false)
        {
            System.Drawing.Bitmap result = new System.Drawing.Bitmap(src.Width, src.Height);
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(src))
            {
                for (int x = 0; x < result.Width; x++)
                {
                    for (int y = 0; y < result.Height; y++)
                    {
                        result.SetPixel(x, y, System.Drawing.Color.FromArgb(b.GetPixel(x, y).A, newColor));
                    }
                }
            }
            if (disposeSource)
            {
                src.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Crops the centred square of side min(width, height) and paints it through an antialiased
        /// ellipse onto a transparent bitmap. Example: 300x200 gives diameter 200 and a square
        /// taken from (50, 0). A source without alpha gets a 32bpp ARGB result so the corners can
        /// be transparent.
        /// </summary>
        public static System.Drawing.Image ClipToCircle(System.Drawing.Image src, bool disposeSrc = false)
        {
            int diameter = Math.Min(src.Width, src.Height);
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(diameter, diameter, System.Drawing.Image.IsAlphaPixelFormat(src.PixelFormat) ? src.PixelFormat : System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            using (System.Drawing.Image square = ImageTools.GetSubImage(src, (src.Width - diameter) / 2, (src.Height - diameter) / 2, diameter, diameter))
            {
                using (System.Drawing.Brush tb = new System.Drawing.TextureBrush(square))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
                    {
                        using (System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            g.Clear(System.Drawing.Color.Transparent);
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            // The ellipse spans diameter - 1 so its right and bottom edges stay
                            // inside the bitmap. The texture brush tiles from the origin, which
                            // lines it up with the square.
                            p.AddEllipse(0, 0, diameter - 1, diameter - 1);
                            g.FillPath(tb, p);
                        }
                    }
                }
            }

            if (disposeSrc)
            {
                src.Dispose();
            }

            return b;
        }


        /// <summary>
        /// Works on a copy of src, which is never modified or disposed; ImageEffect.None returns
        /// the plain copy. Every pixel is mapped by the chosen effect and each colour channel
        /// clamped to 0..255. Alpha is kept unless the effect sets it. cX and cY are the image
        /// centre, passed only to the Transparency callback.
        /// </summary>
        public static System.Drawing.Image ApplyEffect(System.Drawing.Image src, ImageEffect effect, params object[] param)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(src);

            if (effect != ImageEffect.None)
            {
                System.Drawing.Color c;
                int resR = 0, resG = 0, resB = 0, tr = 0, tg = 0, tb = 0;
                int r, g, b, a;
                int cX = bitmap.Width / 2;
                int cY = bitmap.Height / 2;
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        c = bitmap.GetPixel(x, y);
                        r = c.R;
                        g = c.G;
                        b = c.B;
                        a = c.A;

                        // Example for (100, 100, 100): Sepia gives (135, 120, 93) after
                        // truncation.
                        if (effect == ImageEffect.Sepia)
                        {
                            resR = (int)(0.393 * r + 0.769 * g + 0.189 * b);
                            resG = (int)(0.349 * r + 0.686 * g + 0.168 * b);
                            resB = (int)(0.272 * r + 0.534 * g + 0.131 * b);
                        }
                        else if (effect == ImageEffect.SelectiveSepia)
                        {
                            // Offsetting by 15 and squaring darkens the tones before the sepia
                            // matrix. For example, 100 becomes (115/255) squared times 255 = 51,
                            // and (51, 51, 51) then maps to (68, 61, 47).
                            float tRed = (r + 15) / 255f;
                            float tGreen = (g + 15) / 255f;
                            float tBlue = (b + 15) / 255f;

                            tr = (int)(tRed * tRed * 255);
                            tg = (int)(tGreen * tGreen * 255);
                            tb = (int)(tBlue * tBlue * 255);

                            resR = (int)(0.393 * tr + 0.769 * tg + 0.189 * tb);
                            resG = (int)(0.349 * tr + 0.686 * tg + 0.168 * tb);
                            resB = (int)(0.272 * tr + 0.534 * tg + 0.131 * tb);
                        }
                        else if (effect == ImageEffect.BlackAndWhite)
                        {
                            // Luma weights 0.299, 0.587 and 0.114, with the same value written to
                            // all three channels.
                            resR = (int)(0.299 * r + 0.587 * g + 0.114 * b);
                            resG = (int)(0.299 * r + 0.587 * g + 0.114 * b);
                            resB = (int)(0.299 * r + 0.587 * g + 0.114 * b);
                        }
                        else if (effect == ImageEffect.SimpleBlackAndWhite)
                        {
                            int bw = (r + g + b) / 3;
                            resR = bw;
                            resG = bw;
                            resB = bw;
                        }
                        else if (effect == ImageEffect.Transparency)
                        {
                            // param[0] must be a GetAlphaDelegate; it is called per pixel with its
                            // colour, coordinates and the centre, and returns the new alpha. Alpha
                            // is not clamped below, so a result outside 0..255 makes FromArgb
                            // throw.
                            GetAlphaDelegate getAlpha = (GetAlphaDelegate)param[0];
                            resR = r;
                            resG = g;
                            resB = b;
                            a = getAlpha(System.Drawing.Color.FromArgb(a, r, g, b), x, y, cX, cY);
                        }
                        else if (effect == ImageEffect.SetAlpha)
                        {
                            resR = r;
                            resG = g;
                            resB = b;
                            // param[0] is unboxed as int, so it must be a boxed int, not a byte or
                            // long.
                            a = (int)param[0];
                        }
                        else if (effect == ImageEffect.Polaroid)
                        {
                            resR = (int)(1.438 * r - 0.122 * g - 0.016 * b);
                            resG = (int)(-0.062 * r + 1.378 * g - 0.016 * b);
                            resB = (int)(-0.062 * r - 0.122 * g + 1.483 * b);
                        }
                        r = resR < 0 ? 0 : resR > 255 ? 255 : resR;
                        g = resG < 0 ? 0 : resG > 255 ? 255 : resG;
                        b = resB < 0 ? 0 : resB > 255 ? 255 : resB;
                        bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(a, r, g, b));
                    }
                }
            }


            return bitmap;
        }


        /// <summary>
        /// Returns the centred square crop that ClipToCircle also starts from, without the circular
        /// mask.
        /// </summary>
        public static System.Drawing.Image CreateSquaredImage(System.Drawing.Image src, bool disposeSrc)
        {
            int diameter = Math.Min(src.Width, src.Height);

            System.Drawing.Image sub = ImageTools.GetSubImage(src, (src.Width - diameter) / 2, (src.Height - diameter) / 2, diameter, diameter);

            if (disposeSrc)
            {
                src.Dispose();
            }

            return sub;
        }
    }
}
