/*
 * A Windows Forms control that hosts an ExTextBox through ElementHost, exposes its text, selection
 * and layout as WinForms-style properties, and re-raises its WPF events with the SpellBox as
 * sender. It also binds one text property of an IPersistent object through IDataMapper. Init reads
 * the property named by PropertyName and keeps the text as a snapshot. IsDirty and DiffString
 * compare the current text with that snapshot, and Apply writes the text back only when it
 * differs. Each box's spell check starts from the static UseSpellCheck user setting, which the
 * ExTextBox menu can also change.
 */
using System;
using System.Windows.Controls;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows;
using System.Linq;
using Valtevel.Core.Data;

namespace Valtevel.Gui.Controls
{
    [Designer(typeof(System.Windows.Forms.Design.ControlDesigner))]
    public class SpellBox : System.Windows.Forms.Integration.ElementHost, IDataMapper
    {
        /// <summary>
        /// Created once in the constructor; the Child setter below ignores assignments, so this
        /// stays the hosted element.
        /// </summary>
        TextBox box;

        #region Events

        /// <summary>
        /// Each Box* event is raised from the matching handler of the inner box, with this SpellBox
        /// as sender and the original WPF event args, so setting Handled in a handler also affects
        /// the inner box's event.
        /// </summary>
        public event System.Windows.Input.KeyEventHandler BoxPreviewKeyDown;
        public event System.Windows.Input.KeyEventHandler BoxKeyDown;
        public event System.Windows.Input.KeyEventHandler BoxKeyUp;
        public event System.Windows.Input.TextCompositionEventHandler BoxPreviewTextInput;
        public event TextChangedEventHandler BoxTextChanged;
        public event RoutedEventHandler BoxSelectionChanged;
        public event System.Windows.DragEventHandler BoxDragEnter;
        public event System.Windows.DragEventHandler BoxDragOver;
        public event System.Windows.DragEventHandler BoxDrop;
        public event DragEventHandler BoxPreviewDragOver;

        #endregion

        #region Auto Apply

        /// <summary>
        /// Snapshot taken by Init that IsDirty, DiffString and Apply compare with; it stays null
        /// until Init has loaded a value.
        /// </summary>
        private string InitialText { get; set; }
        private string ActiveText { get; set; }
        private IPersistent ActiveObj { get; set; }

        #endregion

        #region Construct and Design

        [DefaultValue(false)]
        public bool NeedCheckBus { get; set; }

        public static bool UseSpellCheck
        {
            // With no user, the result is always true. Otherwise the stored value is created as
            // "true" if missing, and only the exact string "true" counts as enabled.
            get { return Globals.User == null || Globals.User.GetOrCreateProperty("Settings", "SpellBox", "SpellcheckEnabled", "true", true).Value == "true"; }
            // Without a user nothing is stored, so the getter keeps returning true.
            set { if (Globals.User != null) Globals.User.SetProperty("Settings", "SpellBox", "SpellcheckEnabled", (value == true ? "true" : "false")); }
        }

        public SpellBox()
        {
            // pre-fill with extended textbox
            box = new ExTextBox();
            // Assigned through base.Child because the Child property declared here discards
            // assigned values.
            base.Child = box;

            // set spellcheck status
            if (!DesignMode)
                SpellcheckEnabled = SpellBox.UseSpellCheck;

            // create events
            box.TextChanged += Box_TextChanged;
            box.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            // Default WinForms size of 100 by 20 pixels.
            this.Size = new System.Drawing.Size(100, 20);
            NullIfEmpty = false;
            box.PreviewKeyDown += boxPreviewKeyDown;
            box.KeyDown += boxKeyDown;
            box.KeyUp += Box_KeyUp;
            box.PreviewTextInput += boxTextInput;
            box.SelectionChanged += Box_SelectionChanged;
            box.DragEnter += Box_DragEnter;
            box.DragOver += Box_DragOver;
            box.Drop += Box_Drop;
            box.PreviewDragOver += Box_PreviewDragOver;
            box.ContextMenu = new System.Windows.Controls.ContextMenu();
        }

        private void Box_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            BoxKeyUp?.Invoke(this, e);
        }

        private void Box_Drop(object sender, DragEventArgs e)
        {
            BoxDrop?.Invoke(this, e);
        }

        private void Box_DragEnter(object sender, DragEventArgs e)
        {
            BoxDragEnter?.Invoke(this, e);
        }

        private void Box_DragOver(object sender, DragEventArgs e)
        {
            BoxDragOver?.Invoke(this, e);
        }

        private void Box_PreviewDragOver(object sender, DragEventArgs e)
        {
            BoxPreviewDragOver?.Invoke(this, e);
        }

        private void Box_SelectionChanged(object sender, RoutedEventArgs e)
        {
            BoxSelectionChanged?.Invoke(this, e);
        }

        private void boxPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            BoxPreviewKeyDown?.Invoke(this, e);
        }

        private void boxKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            BoxKeyDown?.Invoke(this, e);
        }

        private void boxTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            BoxPreviewTextInput?.Invoke(this, e);
        }


        private void Box_TextChanged(object sender, TextChangedEventArgs e)
        {
            BoxTextChanged?.Invoke(this, e);
        }

        #endregion

        #region Properties

        public override string Text
        {
            get
            {
                return box.Text;
            }
            set
            {
                box.Text = value;
            }
        }

        public override bool AllowDrop
        {
            get
            {
                return box.AllowDrop;
            }
            set
            {
                box.AllowDrop = value;
            }
        }

        /// <summary>
        /// The setter turns on word wrapping and Enter-key newlines together; the getter reports
        /// only AcceptsReturn.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool Multiline
        {
            get
            {
                return box.AcceptsReturn;
            }
            set
            {
                box.TextWrapping = value ? TextWrapping.Wrap : TextWrapping.NoWrap;
                box.AcceptsReturn = value;
            }
        }

        /// <summary>
        /// Hidden from designer serialization, and the setter does nothing, so the hosted box
        /// cannot be swapped from outside.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.UIElement Child
        {
            get
            {
                return base.Child;
            }
            set
            {
            }
        }

        public System.Windows.Thickness TextBoxPadding
        {
            get
            {
                return box.Padding;
            }
            set
            {
                box.Padding = value;
            }
        }

        [Browsable(false)]
        [DefaultValue(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get
            {
                return box.SelectionStart;
            }
            set
            {
                box.SelectionStart = value;
            }
        }

        [Browsable(false)]
        [DefaultValue(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get
            {
                return box.SelectionLength;
            }
            set
            {
                box.SelectionLength = value;
            }
        }

        [System.ComponentModel.Category("Data Mapping")]
        public bool NullIfEmpty { get; set; }

        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyLabel { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyName { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyDescription { get; set; }

        [Browsable(false)]
        public PanDataPanel Owner { get; set; }

        /// <summary>
        /// Sets this box only; unlike the context menu toggle, it leaves the shared UseSpellCheck
        /// setting unchanged.
        /// </summary>
        [Category("Spellcheck")]
        [DefaultValue(false)]
        public bool SpellcheckEnabled
        {
            get
            {
                return box.SpellCheck.IsEnabled;
            }
            set
            {
                box.SpellCheck.IsEnabled = value;
            }
        }
        #endregion

        #region Methods

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Writes the pressed mouse button to debug output only.
            Debug.WriteLine(string.Format("Click: {0}", e.Button));
        }

        public bool ReadOnly
        {
            get
            {
                return box.IsReadOnly;
            }
            set
            {
                box.IsReadOnly = value;
            }
        }

        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                // With NullIfEmpty, "" becomes null, though IsNullOrEmpty below treats both alike
                // anyway. Examples: snapshot null and text "" gives not dirty; snapshot "abc" and
                // text "abc " gives dirty; snapshot "" and text "x" gives dirty.
                string actual = NullIfEmpty ? (TextValue == "" ? null : TextValue) : TextValue;
                string initial = NullIfEmpty ? (InitialText == "" ? null : InitialText) : InitialText;

                // check for null
                if (!string.IsNullOrEmpty(actual) && string.IsNullOrEmpty(initial))
                    return true;
                else if (string.IsNullOrEmpty(actual) && !string.IsNullOrEmpty(initial))
                    return true;
                else if (string.IsNullOrEmpty(actual) && string.IsNullOrEmpty(initial))
                    return false;
                else
                    // actually compare
                    return initial != actual;
            }
        }

        public void Select(int start, int length)
        {
            box.Select(start, length);
        }

        public string TextValue
        {
            get
            {
                return box.Text;
            }
            set
            {
                box.Text = value;
            }
        }

        [Browsable(false)]
        public string DiffString
        {
            get
            {
                string actual = NullIfEmpty ? (TextValue == "" ? "<i>NULL</i>" : TextValue) : TextValue;
                string initial = NullIfEmpty ? (InitialText == "" ? "<i>NULL</i>" : InitialText) : InitialText;
                // Builds one HTML table row of label, old value and new value. For example, label
                // "Name", snapshot "A" and text "B" give
                // "<tr><th>Name</th><td>A</td><td>B</td></tr>". PropertyName is used when
                // PropertyLabel is empty, and with NullIfEmpty an empty value shows as an italic
                // NULL.
                return "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th><td>" + initial + "</td><td>" + actual + "</td></tr>";
            }
        }

        [Browsable(false)]
        public string SelectedText
        {
            get
            {
                return box.SelectedText;
            }
            set
            {
                // A null replacement is turned into "", so assigning null just deletes the
                // selected text.
                box.SelectedText = value == null ? "" : value;
            }
        }

        [Browsable(false)]
        public bool AcceptsTab
        {
            get
            {
                return box.AcceptsTab;
            }
            set
            {
                box.AcceptsTab = value;
            }
        }

        public void ScrollToCaret()
        {
            // Scrolls vertically to the line that holds the selection start; horizontal position
            // is left as it is.
            box.ScrollToLine(box.GetLineIndexFromCharacterIndex(box.SelectionStart));
        }

        public System.Drawing.Point GetPositionFromCharIndex(int index)
        {
            // Uses the bottom-right corner of the character's rectangle in WPF device-independent
            // units relative to the box, truncated toward zero when converted to int.
            System.Windows.Point point = box.GetRectFromCharacterIndex(index).BottomRight;
            return new System.Drawing.Point((int)point.X, (int)point.Y);
        }

        public void Apply(IPersistent obj)
        {
            // Example: with NullIfEmpty on, snapshot "abc" and the box cleared, actual is null,
            // which differs from "abc", so null is written. If the text is unchanged, nothing is
            // written. A null object or an empty PropertyName also skips the write.
            string actual = NullIfEmpty ? (Text == "" ? null : TextValue) : TextValue;
            if (obj != null) if (this.PropertyName != "" && this.PropertyName != null)
                {
                    if (actual != InitialText)
                    {
                        Tools.ClassTools.SetProperty(obj, this.PropertyName, actual);
                    }
                }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Moves focus on to the hosted WPF box so keyboard input reaches it and not the host
            // control.
            box.Focus();
        }

        /// <summary>
        /// Setting Text here raises BoxTextChanged during loading. If Resolve or ToString throws,
        /// an error is shown and the snapshot keeps its earlier value, but Enabled is still set
        /// from ReadOnly. Without an object or a PropertyName, the box is cleared and disabled.
        /// ActiveObj is stored in every case.
        /// </summary>
        public void Init(PanDataPanel owner, IPersistent obj)
        {
            this.Owner = owner;
            if (obj != null && this.PropertyName != "" && this.PropertyName != null)
            {
                try
                {
                    object value = Tools.ClassTools.Resolve(obj, this.PropertyName);
                    Text = value == null ? null : value.ToString();
                    InitialText = Text;
                    ActiveText = Text;
                }
                catch (Exception e)
                {
                    Forms.ErrorForm.ShowError("Unable to init PanTextBox property " + this.PropertyName, e);
                }
                Enabled = !ReadOnly; 
            }
            else
            {
                Text = "";
                Enabled = false;
            }
            ActiveObj = obj;
        }

        /// <summary>
        /// Implemented explicitly so that IDataMapper.Name reads and writes the control's own Name.
        /// </summary>
        string IDataMapper.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        #endregion

    }
}
