using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Safari
{
    /// <summary>
    /// One step of an explanation tour: the control to point at, a title, the text and an
    /// optional picture.
    /// </summary>
    public class TourItem
    {
        public Control Control { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }

        public TourItem(Control control, string title, string text, Image image)
        {
            Control = control;
            Title = title;
            Text = text;
            Image = image;
        }

        /// <summary>
        /// Shows this step's explanation at its control.
        /// </summary>
        public void Show() => Globals.Explain(Control, Text);
    }
}
