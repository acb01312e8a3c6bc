using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class PanTextBox : TextBoxX, IDataMapper, IDataGridViewEditingControl
    {
        private string InitialText { get; set; }
        private string ActiveText { get; set; }
        private IPersistent ActiveObj { get; set; }

        private Color? OrigBackColor = null;
        private Color? OrigForeColor = null;

        #region DATA MAPPING PROPERTIES
        [Category("Data Mapping")]
        public string PropertyLabel { get; set; }
        [Category("Data Mapping")]
        public string PropertyName { get; set; }
        [Category("Data Mapping"), DefaultValue(false)]
        public bool NullIfEmpty { get; set; }
        [Category("Data Mapping")]
        public DataType PropertyType { get; set; }
        [Category("Data Mapping")]
        public string PropertyDescription { get; set; }

        [Category("Data Mapping")]
        public string NumberFormat { get; set; }
        [Category("Data Mapping")]
        public string NumberUnit { get; set; }
        [Category("Data Mapping")]
        public string MinValue { get; set; }
        [Category("Data Mapping")]
        public string MaxValue { get; set; }

        [Category("Validation"), DefaultValue(false)]
        public bool Required { get; set; } = false;
        [Category("Validation")]
        public Color ErrorColor { get; set; } = Color.DarkRed;

        [Browsable(false)]
        public PanDataPanel Owner { get; set; }
        #endregion

        #region CONSTRUCTORS
        public PanTextBox() : base()
        {
            NullIfEmpty = false;
        }
        #endregion

        #region DATAGRID_EDIT
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
        }

        public bool EditingControlWantsInputKey(Keys k, bool b)
        {
            return true;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts ctx)
        {
            return Text;
        }

        public void PrepareEditingControlForEdit(bool b)
        {
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public object EditingControlFormattedValue { get; set; }
        public int EditingControlRowIndex { get; set; }
        public Cursor EditingPanelCursor { get; set; }
        public bool RepositionEditingControlOnValueChange { get { return false; } }
        #endregion

        #region UTILS
        public decimal? DecimalValue { get { return Text.TryParseDecimal(); } }
        #endregion

        #region IsValid
        [Browsable(false)]
        public bool IsValid
        {
            set
            {
                BackColor = value ? OrigBackColor.Value : Color.Red;
                ForeColor = value ? OrigForeColor.Value : Color.White;
            }
        }
        #endregion

        #region IsDirty
        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                var val = NullIfEmpty ? TextValue == "" ? null : TextValue : TextValue;
                var valInitial = NullIfEmpty ? InitialText == "" ? null : InitialText : InitialText;

                if (!string.IsNullOrEmpty(val) && string.IsNullOrEmpty(valInitial))
                    return true;

                if (string.IsNullOrEmpty(val) && !string.IsNullOrEmpty(valInitial))
                    return true;

                if (string.IsNullOrEmpty(val) && string.IsNullOrEmpty(valInitial))
                    return false;

                else if (PropertyType == DataType.Double)
                {
                    try
                    {
                        double v1 = double.Parse(val);
                        double v2 = double.Parse(valInitial);
                        return v1 != v2;
                    }
                    catch
                    {
                        return true;
                    }
                }

                else if (PropertyType == DataType.Int)
                {
                    try
                    {
                        int v1 = (int)double.Parse(val);
                        int v2 = (int)double.Parse(valInitial);
                        return v1 != v2;
                    }
                    catch
                    {
                        return true;
                    }
                }

                else
                {
                    return valInitial != val;
                }
            }
        }
        #endregion

        #region DiffString
        [Browsable(false)]
        public string DiffString
        {
            get
            {
                if (UseSystemPasswordChar)
                {
                    return "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th>" +
                        "<td>✱✱✱✱✱✱✱✱</td>" +
                        "<td>✱✱✱✱✱✱✱✱</td>" +
                        "</tr>";
                }

                else
                {
                    var val = NullIfEmpty ? TextValue == "" ? "<i>NULL</i>" : TextValue : TextValue;
                    var valInitial = NullIfEmpty ? InitialText == "" ? "<i>NULL</i>" : InitialText : InitialText;

                    return "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th>" +
                        "<td>" + valInitial + "</td>" +
                        "<td>" + val + "</td>" +
                        "</tr>";
                }
            }
        }
        #endregion

        #region min/max value
        private double? _minValue { get { return MinValue == null ? (double?)null : double.Parse(MinValue); } }
        private double? _maxValue { get { return MaxValue == null ? (double?)null : double.Parse(MaxValue); } }
        #endregion

        /// <summary>
        /// Die Eingabe ohne Einheit
        /// </summary>
        public string TextValue
        {
            get
            {
                var val = Text;
                if (!string.IsNullOrEmpty(NumberUnit))
                {
                    val = val.Replace(NumberUnit, "");
                }

                if ((PropertyType == DataType.Double || PropertyType == DataType.Int) && !string.IsNullOrEmpty(NumberFormat))
                {
                    val = val.Replace(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator, "");
                    if (val == "-")
                    {
                        val = "0";
                    }
                }

                return val;
            }
        }

        #region DATA MAPPING
        public void Init(PanDataPanel owner, IPersistent obj)
        {
            Owner = owner;

            if (!OrigBackColor.HasValue)
                OrigBackColor = BackColor;

            if (!OrigForeColor.HasValue)
                OrigForeColor = ForeColor;

            if (obj != null && PropertyName != "" && PropertyName != null)
            {
                try
                {
                    object propVal = obj.Resolve(PropertyName);
                    if (PropertyType == DataType.Date)
                    {
                        Text = propVal == null ? null : Globals.Translator.FormatDate(DateTime.Parse(propVal.ToString()));
                    }

                    else
                    {
                        Text = propVal == null ? null : propVal.ToString();
                    }

                    InitialText = Text;
                    ActiveText = Text;
                    FormatText();
                }
                catch (Exception ex)
                {
                    Valtevel.Gui.Forms.ErrorForm.ShowError("Unable to init PanTextBox property " + PropertyName, ex);
                }

                Enabled = !ReadOnly;
            }

            else
            {
                Text = "";
                Enabled = false;
            }

            ActiveObj = obj;

            Check();
        }

        public bool Validate()
        {
            bool valid = true;
            try
            {
                if (Text.Trim() != "")
                {
                    if (PropertyType == DataType.Int)
                    {
                        long val = 0;
                        if (!Int64.TryParse(TextValue, out val))
                            throw new Exception("Die Eingabe " + TextValue + " ist keine natürliche Zahl");

                        if (MinValue != null && val < _minValue)
                            throw new Exception("Der Wert muss mindestens " + _minValue.ToString() + " sein!");
                        if (MaxValue != null && val > _maxValue)
                            throw new Exception("Der Wert darf höchstens " + _maxValue.ToString() + " sein!");
                    }

                    else if (PropertyType == DataType.Double)
                    {
                        double val = 0;
                        if (!Double.TryParse(TextValue, out val))
                            throw new Exception("Die Eingabe " + TextValue + " ist keine reele Zahl");

                        if (MinValue != null && val < _minValue)
                            throw new Exception("Der Wert muss mindestens " + _minValue.ToString() + " sein!");
                        if (MaxValue != null && val > _maxValue)
                            throw new Exception("Der Wert darf höchstens " + _maxValue.ToString() + " sein!");
                    }

                    else if (PropertyType == DataType.Text)
                    {
                        if (MinValue != null || MaxValue != null)
                        {
                            double val = 0;
                            if (Text != "" && !Double.TryParse(TextValue, out val))
                                throw new Exception("Die Eingabe " + Text + " ist keine Zahl");

                            if (MinValue != null && val < _minValue)
                                throw new Exception("Der Wert muss mindestens " + _minValue.ToString() + " sein!");
                            if (MaxValue != null && val > _maxValue)
                                throw new Exception("Der Wert darf höchstens " + _maxValue.ToString() + " sein!");
                        }
                    }
                }

                ActiveText = Text;
            }
            catch (Exception ex)
            {
                Valtevel.Gui.Forms.ErrorForm.ShowError("Ungültige Eingabe!", ex);
                valid = false;
                Text = ActiveText;
                this.Focus();
            }

            return valid;
        }

        public void Check()
        {
            bool requiredOk = true;

            if (ActiveObj != null)
            {
                requiredOk = requiredOk && (!Required || !string.IsNullOrEmpty(Text));
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        public void Apply(IPersistent obj)
        {
            var val = NullIfEmpty ? Text == "" ? null : TextValue : TextValue;

            if (obj != null && PropertyName != "" && PropertyName != null)
            {
                if (Validate())
                {
                    obj.SetProperty(PropertyName, val);
                }
            }
        }

        public void AutoSave()
        {
            if (Owner != null && Owner.AutoSave == AutoSaveMode.AutoSave)
            {
                Apply(ActiveObj);
                Owner.Save(false);
            }
        }
        #endregion

        #region NumberFormat
        public void FormatText()
        {
            if (NumberFormat != null && NumberFormat != "" && !string.IsNullOrEmpty(Text))
            {
                try
                {
                    var val = double.Parse(Text);
                    var newVal = (string)val.InvokeMethod("ToString", new object[] { NumberFormat });
                    if (!string.IsNullOrEmpty(NumberUnit))
                    {
                        newVal += NumberUnit;
                    }

                    Text = newVal;
                }
                catch
                {

                }
            }
        }
        #endregion

        #region OVERRIDES
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            FormatText();
            Validate();
            AutoSave();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                if (!Multiline)
                {

                    if (Owner != null)
                    {
                        AutoSave();
                        Owner.SelectNextControl(this, true, true, true, true);
                    }
                }
            }

            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
            {
                SelectAll();
                e.SuppressKeyPress = true;
            }

            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Back)
            {
                e.SuppressKeyPress = true;
                int pos = SelectionStart;
                int length = SelectionLength;
                if (length > 0)
                {
                    Text = Text.Substring(0, pos) + Text.Substring(pos + length);
                    Select(pos, 0);
                }
                else
                {
                    int lastSpace = (Text.Substring(0, pos).TrimEnd().LastIndexOf(' ')).Max(0);
                    if (lastSpace < pos)
                    {
                        Text = Text.Substring(0, lastSpace) + Text.Substring(pos);
                        Select(lastSpace, 0);
                    }
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Check();
        }

        string IDataMapper.Name { get { return base.Name; } set { base.Name = value; } }
        bool IDataMapper.ReadOnly { get { return base.ReadOnly; } set { base.ReadOnly = value; } }
        #endregion

        public enum DataType
        {
            Text = 0,
            Date = 1,
            DateTime = 2,
            Int = 3,
            Double = 4,
            String = Text, // name of another version
        }
    }
}
