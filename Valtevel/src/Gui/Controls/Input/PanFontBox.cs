/*
 * Shows a font as a sample string inside a dashed border and lets the user pick a new one from a
 * FontDialog on click, binding it to a property of an IPersistent object as the FontConverter's
 * string form. Init reads the stored string, remembers it as the initial value and parses it into
 * ValueFont. OnClick replaces ValueFont and raises Changed, and Apply writes the current string
 * back. IsDirty and DiffString compare the remembered string with the one regenerated from
 * ValueFont, so they reflect changes since the last Init.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls.Input
{
    public class PanFontBox : Panel, IDataMapper
    {
        [System.ComponentModel.Browsable(false)]
        public string RepresentationStr
        {
            // Regenerated from ValueFont on every read rather than kept as text; null when there
            // is no font.
            get => ValueFont != null ? Converter.ConvertToString(ValueFont) : null;
            set
            {
                // A string the converter rejects leaves ValueFont null instead of throwing.
                try
                {
                    ValueFont = Converter.ConvertFromString(value) as System.Drawing.Font;
                }
                catch
                {
                    ValueFont = null;
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public Font ValueFont { get; set; }

        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyName { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyDescription { get; set; }

        [System.ComponentModel.Browsable(false)]
        private bool _ReadOnly { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public bool ReadOnly
        {
            get => _ReadOnly;
            set
            {
                _ReadOnly = value;
                // The hand cursor marks the panel as clickable while it is editable.
                Cursor = ReadOnly ? Cursors.Default : Cursors.Hand;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsDirty { get => InitialRepresentationStr != RepresentationStr; }
        [System.ComponentModel.Browsable(false)]
        public string DiffString
        {
            get
            {
                // One HTML table row holding the property name, the initial string and the current
                // string.
                return "<tr>" +
                    "<th>" + PropertyName + "</th>" +
                    "<td>" + InitialRepresentationStr + "</td>" +
                    "<td>" + RepresentationStr + "</td>" +
                    "</tr>";
            }
        }

        [System.ComponentModel.Browsable(false)]
        private FontConverter Converter { get; } = new FontConverter();
        [System.ComponentModel.Browsable(false)]
        private string InitialRepresentationStr = null;

        public PanFontBox()
        {
            // Repaints on every resize because the sample is centred and the border follows Width
            // and Height.
            ResizeRedraw = true;
            BackColor = Color.Transparent;
        }

        public void Apply(IPersistent obj)
        {
            if (!string.IsNullOrEmpty(PropertyName))
            {
                // Writes null when no font is set.
                obj.SetProperty(PropertyName, RepresentationStr);
            }
        }
        public void Init(PanDataPanel owner, IPersistent obj)
        {
            if (obj != null && !string.IsNullOrEmpty(PropertyName))
            {
                try
                {
                    // The stored value must be a string; any other type throws a cast error, which
                    // the catch below reports.
                    var value = (string)obj.Resolve(PropertyName);
                    if (value != null)
                    {
                        InitialRepresentationStr = value;
                        // An unparseable string is still kept as the initial value while ValueFont
                        // becomes null, so RepresentationStr is null and IsDirty reports true.
                        RepresentationStr = value;
                    }
                    else
                    {
                        InitialRepresentationStr = null;
                        ValueFont = null;
                    }

                    Invalidate();
                }
                catch (Exception ex)
                {
                    Forms.ErrorForm.ShowError($"Unable to init PanCheckBox-Property {PropertyName}", ex);
                }

                // The box becomes editable once bound, even if loading failed; without an object
                // or a PropertyName it stays read-only.
                ReadOnly = false;
            }
            else
            {
                ReadOnly = true;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The designer has no bound value, so the sample uses the control's own Font.
            if (DesignMode)
            {
                using (var f = new System.Drawing.Font(Font.FontFamily, Font.Size, Font.Style))
                {
                    var str = "AaBbYyZz";

                    e.Graphics.DrawString(str, f, ReadOnly ? Brushes.Gray : Brushes.Black,
                        Size.Center(e.Graphics.MeasureString(str, f).ToCeilingSize()).Max(0));
                }
            }
            else if (ValueFont != null)
            {
                // Draws with a fresh copy built from family, size and style that is disposed after
                // painting, so the bound font itself is not disposed here.
                using (var f = new System.Drawing.Font(ValueFont.FontFamily, ValueFont.Size, ValueFont.Style))
                {
                    // On the first of April a different sample string is drawn.
                    var str = DateTime.Today.Day == 1 && DateTime.Today.Month == 4 ? "April April" : "AaBbYyZz";

                    e.Graphics.DrawString(str, f, ReadOnly ? Brushes.Gray : Brushes.Black, Size.Center(e.Graphics.MeasureString(str, f).ToCeilingSize()).Max(0));

                }
            }

            // Dashes of 3 pixels drawn and 3 skipped.
            var dashValues = new float[] { 3, 3, 3, 3 };
            using (var pen = new Pen(Color.Black, 1))
            {
                pen.DashPattern = dashValues;
                // The right and bottom edges sit at Width - 1 and Height - 1, the last pixel that
                // is still inside the control, so the whole border stays visible in every mode.
                e.Graphics.DrawLine(pen, 0, 0, Width - 1, 0);
                e.Graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
                e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
                e.Graphics.DrawLine(pen, 0, 0, 0, Height - 1);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            using (var dlg = new FontDialog())
            {
                dlg.ShowColor = false;
                dlg.ShowApply = false;
                dlg.ShowEffects = false;
                dlg.ShowHelp = false;
                // Only face, style and size are offered, and sizes below 4 are refused.
                dlg.MinSize = 4;

                if (DesignMode)
                {
                    dlg.Font = Font;
                }
                else
                {
                    // With no font yet, the dialog opens on the main form's font.
                    dlg.Font = ValueFont ?? Globals.ValtevelForm.Font;
                }

                // Cancelling the dialog leaves ValueFont unchanged and raises no event.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var newFont = dlg.Font;
                    if (newFont != ValueFont)
                    {
                        ValueFont = newFont;
                        OnChange();
                    }
                }
            }
        }

        private EventHandler _Changed { get; set; }
        public event EventHandler Changed
        {
            // Handlers are combined into one multicast delegate that OnChange invokes.
            add { _Changed = (EventHandler)Delegate.Combine(_Changed, value); }
            remove { _Changed = (EventHandler)Delegate.Remove(_Changed, value); }
        }
        private void OnChange()
        {
            // Handlers run before the repaint and already see the new ValueFont.
            _Changed?.Invoke(this, EventArgs.Empty);

            Invalidate();
        }

        /// <summary>
        /// Explicit IDataMapper member that forwards to the control's Name.
        /// </summary>
        string IDataMapper.Name { get => Name; set => Name = value; }
    }
}
