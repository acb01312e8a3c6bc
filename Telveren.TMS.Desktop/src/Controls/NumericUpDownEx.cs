/*
 * A NumericUpDown that by default marks mouse-wheel input as handled instead of stepping the
 * value; setting DisableMouseWheel to false restores normal wheel behaviour.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Controls
{
    class NumericUpDownEx : NumericUpDown
    {
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (DisableMouseWheel)
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }
            else
                base.OnMouseWheel(e);

        }

        [Category("Extended"), DefaultValue(true)]
        public bool DisableMouseWheel
        { get; set; } = true;
    }
}
