/*
 * A numeric up-down that enforces its own limits instead of the base ones: the constructor opens
 * the base range to the full decimal range and the hidden Minimum and Maximum carry the real
 * bounds. Every text change runs CheckInput (range plus any OnCheckInput handlers) and paints the
 * text black or red. Every value change and leaving the control run ValidateLimits, which warns
 * and reverts to the last accepted value kept in ActivateValue. CheckAllInputs checks such
 * controls across a control tree.
 */
using Valtevel.Gui.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Controls
{
    class ValidatingNumericUpDown : NumericUpDownEx
    {
        public decimal ActivateValue { get; set; }
        /// <summary>
        /// Hides the base limit, which stays at decimal.MaxValue so the base control never clamps.
        /// Both hidden limits start at 0, so until they are set any value other than 0 fails the
        /// checks.
        /// </summary>
        public new decimal Maximum { get; set; }
        public new decimal Minimum { get; set; }
        /// <summary>
        /// When false, this control is counted as valid by CheckAllInputs whatever its value.
        /// </summary>
        public bool CheckAllInputFlag { get; set; } = true;

        /// <summary>
        /// OK starts true and a handler sets it false to reject the value; IsEvent is true when the
        /// check was given event args, as it is from OnTextChanged.
        /// </summary>
        public class EventArgsOnCheck<T>
        {
            public T Aspirant { get; private set; }
            public bool OK { get; set; }
            public bool IsEvent { get; private set; }
            public EventArgsOnCheck(T aspirant, bool isEvent)
            {
                this.Aspirant = aspirant;
                this.OK = true;
                this.IsEvent = isEvent;
            }
        }
        [Browsable(false)]
        public delegate void CheckNumericUpDown<T>(EventArgsOnCheck<T> eventArgs, Control validatingNumericUpDown);
        [Browsable(false)]
        public event CheckNumericUpDown<decimal> OnCheckInput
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
        private CheckNumericUpDown<decimal> _OnCheckInput = null;
        public ValidatingNumericUpDown()
        {
            base.Maximum = decimal.MaxValue;
            base.Minimum = decimal.MinValue;
            this.ActivateValue = this.Value;
        }

        [Browsable(false)]
        public bool IsValid => this.CheckInput(this.Value);

        /// <summary>
        /// Checks the direct ValidatingNumericUpDown children first, stopping at the first failure,
        /// and only if all pass recurses into Panel children; controls inside containers that are
        /// not Panels are not visited.
        /// </summary>
        public static bool CheckAllInputs(Control control)
        {
            bool ok = true;
            foreach (ValidatingNumericUpDown z in control.Controls.OfType<ValidatingNumericUpDown>())
            {
                ok &= z.IsValid || !z.CheckAllInputFlag;
                if (!ok)
                    break;
            }
            if (ok)
            {
                foreach (Panel pan in control.Controls.OfType<Panel>())
                {
                    ok &= ValidatingNumericUpDown.CheckAllInputs(pan);
                    if (!ok)
                        break;
                }
            }
            return ok;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.DoColoring(e);
        }
        /// <summary>
        /// Blank or unparseable text leaves the colour unchanged and returns false.
        /// </summary>
        public bool DoColoring(EventArgs args = null)
        {
            bool ok = false;
            decimal aspirant;
            if (!string.IsNullOrWhiteSpace(this.Text) && decimal.TryParse(this.Text, out aspirant))
            {
                ok = this.CheckInput(aspirant, args);
                this.ForeColor = ok ? Color.Black : Color.Red;
                this.Refresh();
            }
            return ok;
        }
        /// <summary>
        /// The value is set after the limits, so the ValidateLimits run it triggers already sees
        /// the new bounds, e.g. SetMinMax(1, 10, 5) accepts 5 and stores it as ActivateValue.
        /// </summary>
        public void SetMinMax(decimal min, decimal max, decimal? val = null)
        {
            this.Minimum = min;
            this.Maximum = max;
            if (val != null)
                this.Value = val.Value;
        }


        /// <summary>
        /// Handlers run only if the range test passes, and any exception from them makes the result
        /// false.
        /// </summary>
        public virtual bool CheckInput(decimal aspirant, EventArgs args = null)
        {
            bool ok = true;
            try
            {
                ok = aspirant >= this.Minimum && aspirant <= this.Maximum;

                var onCheck = this._OnCheckInput;
                if (ok && onCheck != null)//Event
                {
                    var eventargs = new EventArgsOnCheck<decimal>(aspirant, args != null);
                    // All handlers share one args object; folding OK in after each call means a
                    // later handler setting OK back to true cannot undo an earlier rejection.
                    foreach (CheckNumericUpDown<decimal> handler in onCheck.GetInvocationList())
                    {
                        handler(eventargs, this);
                        ok &= eventargs.OK;
                    }
                }
            }
            catch
            {
                ok = false;
            }
            return ok;
        }
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            this.ValidateLimits();
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.ValidateLimits();
        }

        /// <summary>
        /// Raises an exception only to carry the message to the catch block. Example with limits 1
        /// and 10 and ActivateValue 5: a value of 12 shows the "at most 10" warning, the value
        /// returns to 5 and focus goes back to the control.
        /// </summary>
        public bool ValidateLimits()
        {
            bool ok = true;
            try
            {
                if (this.Value < this.Minimum)
                    throw new Exception("Der Wert muss mindestens " + this.Minimum + " sein!");
                if (this.Value > this.Maximum)
                    throw new Exception("Der Wert darf höchstens " + this.Maximum + " sein!");
                this.ActivateValue = this.Value;
            }
            catch (Exception x)
            {
                WarnForm.Show("Ungültige Eingabe!", x.Message);
                ok = false;
                // Setting Value raises OnValueChanged again, so ValidateLimits runs once more on
                // the restored value.
                this.Value = this.ActivateValue;
                this.Focus();
            }
            return ok;
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // ValidatingNumericUpDown
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
