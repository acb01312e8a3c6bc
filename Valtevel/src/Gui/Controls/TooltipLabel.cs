/*
 * A label that, on each mouse enter, registers its ToolTip text with its own lemon-coloured
 * SuperTooltip. Empty text registers nothing but leaves any earlier registration in place, and the
 * tooltip component is disposed along with the label.
 */
using System;
using DevComponents.DotNetBar;

namespace Valtevel.Gui.Controls
{
    public class TooltipLabel : LabelX
    {
        public String ToolTip { get; set; }

        private SuperTooltip Tip { get; set; } = new SuperTooltip();

        public TooltipLabel()
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!String.IsNullOrEmpty(ToolTip))
            {
                Tip.SetSuperTooltip(this, new DevComponents.DotNetBar.SuperTooltipInfo(null, null, ToolTip, null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Tip?.Dispose();
            Tip = null;
        }
    }
}
