/*
 * Attaches to a control, shows a tooltip beside it while the mouse is over it, and paints its text
 * black or red from CheckInput. The base CheckInput always returns false, so IsValid and
 * DoColoring report success only when a subclass overrides it. The constructor subscribes to the
 * passed control's mouse events but does not set Control, so Control must be assigned before the
 * mouse enters it or IsValid and DoColoring are used, since all of them read Control and its
 * Parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Controls
{
    class Validator
    {


        [Browsable(false)]
        public delegate void CheckTextDel(EventArgsOnCheck eventArgs, ValidatingTextbox textBox);
        [Browsable(false)]
        public event CheckTextDel OnCheckInput
        {
            add
            {
                this._OnCheckInput += value;
            }
            remove
            {
                this._OnCheckInput -= value;
            }
        }
        [Browsable(false)]
        private CheckTextDel _OnCheckInput = null;
        public class EventArgsOnCheck
        {
            public string Aspirant { get; private set; }
            public bool OK { get; set; }
            public bool IsEvent { get; private set; }
            public EventArgsOnCheck(string aspirant, bool isEvent)
            {
                this.Aspirant = aspirant;
                this.OK = true;
                this.IsEvent = isEvent;
            }
        }
        [Browsable(false)]
        public ToolTip ToolTip { get; set; }
        [Browsable(false)]
        public delegate object ParseFunc(string aspirant, ValidatingTextbox textBox);
        public Control Control { get; set; }
        [Browsable(false)]
        public ParseFunc ForceParse
        { get; set; } = null;
        [Browsable(false)]
        public bool IsValid
        { get => this.CheckInput(this.Control.Text, null); }
        public string ToolTipText { get; set; } = "";
        /// <summary>
        /// Zero initial delay with animation and fading off makes the tooltip appear at once on
        /// mouse enter.
        /// </summary>
        public Validator(Control c)
        {
            this.ToolTip = new ToolTip();
            this.ToolTip.InitialDelay = 0;
            this.ToolTip.UseAnimation = false;
            this.ToolTip.UseFading = false;
            c.MouseEnter += new EventHandler(this.C_MouseEnter);
            c.MouseLeave += new EventHandler(this.C_MouseLeave);
        }
        private void C_MouseLeave(object sender, EventArgs e)
        {
            this.ToolTip.Hide(this.Control.Parent);
        }

        private void C_MouseEnter(object sender, EventArgs e)
        {
            // Positions the tip in the parent's coordinates, 10 px right of the control's right
            // edge at its top, e.g. Location (20, 30) and Width 100 give (130, 30).
            this.ToolTip.Show(this.ToolTipText, this.Control.Parent, new Point(this.Control.Location.X + this.Control.Width + 10, this.Control.Location.Y));
        }
        /// <summary>
        /// With no override this returns false, so DoColoring always paints the text red.
        /// </summary>
        public virtual bool CheckInput(object input, EventArgs args = null)
        {
            return false;
        }
        public bool DoColoring(EventArgs args = null)
        {
            bool ok = this.CheckInput(this.Control.Text, args);
            this.Control.ForeColor = ok ? Color.Black : Color.Red;
            this.Control.Refresh();
            return ok;
        }


    }
}
