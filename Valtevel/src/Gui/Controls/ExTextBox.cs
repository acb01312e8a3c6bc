/*
 * A WPF TextBox whose context menu offers one item that turns spell checking on or off, plus two
 * static helpers that turn encoded image bytes or a System.Drawing image into a WPF BitmapSource.
 * When the menu opens, the item is chosen by the current SpellCheck state, gets an icon converted
 * from a resource image, and is handed with the base handler to
 * ExtendedTextBoxBase.InjectIntoDefaultMenu. Clicking it writes the new state to both the shared
 * SpellBox.UseSpellCheck setting and this box.
 */
using System.Windows.Media;
using System.Windows.Controls;
using System.IO;
using System.Windows.Interop;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Valtevel.Gui.Controls
{
    public class ExTextBox : TextBox
    {

        public static BitmapSource LoadImage(byte[] imageData)
        {
            using (MemoryStream ms = new MemoryStream(imageData))
            {
                // OnLoad makes the decoder read all pixel data now, so the returned frame still
                // works after the using block disposes the stream.
                BitmapDecoder bmpDec = BitmapDecoder.Create(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                // Only the first frame is returned; any further frames of a multi-frame image are
                // dropped.
                BitmapFrame frame = bmpDec.Frames[0];
                return frame;
            }
        }

        public static BitmapSource ToBitmapImage(System.Drawing.Image img, bool dispose)
        {
            using (var memory = new MemoryStream())
            {
                img.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the position at the end of the stream, so it is rewound or
                // BitmapImage would read nothing.
                memory.Position = 0;

                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memory;
                // OnLoad makes EndInit read the whole stream at once, which is needed because the
                // stream is disposed when the using block ends.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();

                // Passing true hands ownership of img to this method; the caller must not use the
                // image afterwards.
                if (dispose)
                    img.Dispose();

                return bitmapImage;
            }
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            List<MenuItem> finalItems = new List<MenuItem>();
            if (this.SpellCheck.IsEnabled)
            {
                MenuItem item = new MenuItem();
                item.Header = "Rechtschreibprüfung deaktivieren";
                item.Click += DisableCheck_Click;
                item.Icon = new System.Windows.Controls.Image() { Source = ToBitmapImage(Valtevel.Properties.Resources.Clear_16x16, true) };
                finalItems.Add(item);
            }
            else
            {
                MenuItem item = new MenuItem();
                item.Header = "Rechtschreibprüfung aktivieren";
                item.Click += EnableCheck_Click;
                item.Icon = new System.Windows.Controls.Image() { Source = ToBitmapImage(Valtevel.Properties.Resources.Spellcheck_16x16, true) };
                finalItems.Add(item);
            }
            // The base handler is passed as a delegate so the default TextBox menu handling can be
            // run together with the added item.
            ExtendedTextBoxBase.InjectIntoDefaultMenu(this, e, p => base.OnContextMenuOpening(p), finalItems.ToArray());
        }

        private void EnableCheck_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The shared setting is written first so that SpellBox instances created later start
            // in the same state.
            SpellBox.UseSpellCheck = true;
            this.SpellCheck.IsEnabled = true;
        }

        private void DisableCheck_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SpellBox.UseSpellCheck = false;
            this.SpellCheck.IsEnabled = false;
        }

    }
}
