using System.Drawing;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Controls
{
    /// <summary>
    /// A panel with a title bar drawn across its top; the content starts below it.
    /// </summary>
    public class TitlePanel : Panel
    {
        private string _Title = "";

        public TitlePanel()
        {
            this.DoubleBuffered = true;
            this.Padding = new Padding(0, 24, 0, 0);
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var font = new Font(this.Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(_Title, font, Brushes.DimGray, 4, 4);
                e.Graphics.DrawLine(Pens.LightGray, 0, 22, Width, 22);
            }
        }
    }
}
