using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Controls
{
    /// <summary>
    /// A text box whose input is judged by its OnCheckInput handlers (like ValidatingNumericUpDown):
    /// invalid text is shown red, and CheckAllInputs/CheckIfIsDirty look at every box of a form.
    /// </summary>
    public class ValidatingTextbox : TextBox, Valtevel.Gui.Controls.IDataMapper
    {
        // Bound like the framework's boxes: a PanDataPanel fills it from PropertyName and writes it back on Apply.
        public string PropertyName { get; set; }
        public string PropertyDescription { get; set; }
        [Browsable(false)]
        public bool IsDirty => ActivateValue != null && ActivateValue != Text;
        [Browsable(false)]
        public string DiffString => "<tr><th>" + PropertyName + "</th><td>" + ActivateValue + "</td><td>" + Text + "</td></tr>";

        public void Init(Valtevel.Gui.Controls.PanDataPanel owner, Valtevel.Core.Data.IPersistent obj)
        {
            if (obj != null && !string.IsNullOrEmpty(PropertyName))
                Text = ActivateValue = Convert.ToString(Valtevel.Tools.ClassTools.Resolve(obj, PropertyName));
        }

        public void Apply(Valtevel.Core.Data.IPersistent obj)
        {
            if (obj != null && !string.IsNullOrEmpty(PropertyName) && IsValid)
                Valtevel.Tools.ClassTools.SetProperty(obj, PropertyName, Text);
        }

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
        public delegate void CheckTextDel(EventArgsOnCheck eventArgs, ValidatingTextbox textBox);
        [Browsable(false)]
        public event CheckTextDel OnCheckInput;

        private readonly ToolTip toolTip = new ToolTip();
        public string ToolTipText { get => toolTip.GetToolTip(this); set => toolTip.SetToolTip(this, value); }

        /// <summary>
        /// The text last accepted as the box's own value (set while Globals.Loading).
        /// </summary>
        public string ActivateValue { get; set; }

        [Browsable(false)]
        public bool IsValid => this.CheckInput(this.Text);

        /// <summary>
        /// A handler that cannot parse the text counts as a failure.
        /// </summary>
        public bool CheckInput(string aspirant, EventArgs args = null)
        {
            var eventArgs = new EventArgsOnCheck(aspirant, args != null);
            try
            {
                OnCheckInput?.Invoke(eventArgs, this);
            }
            catch (Exception)
            {
                eventArgs.OK = false;
            }
            return eventArgs.OK;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Valtevel.Globals.Loading)
                ActivateValue = Text;
            this.DoColoring(e);
        }

        public bool DoColoring(EventArgs args = null)
        {
            bool ok = this.CheckInput(this.Text, args);
            this.ForeColor = ok ? Color.Black : Color.Red;
            this.Refresh();
            return ok;
        }

        /// <summary>
        /// Disabled boxes are not checked; containers are searched through.
        /// </summary>
        public static bool CheckAllInputs(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is ValidatingTextbox box ? box.Enabled && !box.IsValid : !CheckAllInputs(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when any box's text differs from its last accepted value.
        /// </summary>
        public static bool CheckIfIsDirty(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is ValidatingTextbox box ? box.ActivateValue != null && box.ActivateValue != box.Text : CheckIfIsDirty(c))
                    return true;
            }
            return false;
        }
    }
}
