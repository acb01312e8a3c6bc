/*
 * A combo box bound to one property of a persistent object, placed either in a PanDataPanel or as
 * a DataGridView editing control. Init resolves the property and builds Values from a lookup
 * property, a data manager, a declared DB reference, enum names or the object's own data manager.
 * It may then add the current value and a null item. Init either binds the whole list (FullInit)
 * or, in FastMode, binds only the current value (LightInit) and runs FullInit on first focus.
 * Typing goes through OnTextChanged, which filters Values into a new DataSource and can
 * auto-select a single match. Apply writes the selection back to the object, and Affects chains a
 * re-init of a dependent box. The flags m_Initializing, _IgnoreChanges, _textChanging and
 * _keyPressed keep these re-entrant event paths from triggering each other.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Valtevel.Gui.Controls.DataGrid;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Implements IDataGridViewEditingControl so a grid cell (Cell) can host it; when hosted, a
    /// selection change is pushed into Cell.Val and Return/Tab navigate the grid instead of the
    /// panel.
    /// </summary>
    public class PanComboBox : ComboBoxEx, IDataMapper, IDataGridViewEditingControl
    {

        /// <summary>
        /// Static, so it applies to every instance; OnMouseWheel marks wheel events handled while
        /// it is set.
        /// </summary>
        public static bool DisableMouseWheel { get; set; }
        /// <summary>
        /// Static; when true, Init on a box without focus uses LightInit and leaves the full
        /// binding to OnGotFocus.
        /// </summary>
        public static bool FastMode { get; set; } = false;

        /// <summary>
        /// Used only by OnDropDown, which sends WM_SETCURSOR to this control's own handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        private const UInt32 WM_SETCURSOR = 0x0020;

        /// <summary>
        /// The single match that filtering last auto-selected; it is restored when a later
        /// keystroke leaves no match, and it is used to detect that a different single item now
        /// matches.
        /// </summary>
        private object _lastSelectedItem = null;
        /// <summary>
        /// Object from the last Init; Check evaluates Required only when this is non-null.
        /// </summary>
        private Valtevel.Core.Data.IPersistent ActiveObj { get; set; }
        /// <summary>
        /// The current value that Init appended to Values because the lookup list did not contain
        /// it; the next Init removes it again once the property value differs.
        /// </summary>
        private object _toRemove = null;
        /// <summary>
        /// Selection saved by FixPreLayout and restored by FixPostLayout.
        /// </summary>
        private object m_FixComboMistBugItem = null;
        /// <summary>
        /// Selection taken at init time; IsDirty and DiffString compare against it, and
        /// PerformAffection reselects it in a dependent box when it is still available.
        /// </summary>
        private object m_InitialItem = null;
        /// <summary>
        /// Placeholder item created once, when IsNullable is set, and kept at index 0 of Values;
        /// Apply turns it back into null.
        /// </summary>
        private object m_NullItem = null;
        private bool m_ReadOnly = false;
        /// <summary>
        /// Back colour captured on the first Init only, because the HasValue check prevents later
        /// overwrites.
        /// </summary>
        private Color? _BackColor = null;

        /// <summary>
        /// Set when Init forced ReadOnly because the property could not be resolved, so that a
        /// later successful Init can clear it; it is not set when the box was already read-only, so
        /// a user-chosen ReadOnly stays.
        /// </summary>
        private bool _UndoReadOnly = false;

        [System.ComponentModel.Browsable(false)]
        public bool IsInitialized { get; set; } = false;

        [System.ComponentModel.Browsable(false)]
        public Valtevel.Core.Data.IPersistent PersistentObj { get; set; }

        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyLabel { get; set; }

        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyName { get; set; }

        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyDescription { get; set; }

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
        public string LookupDataManager { get; set; }

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
        public virtual string LookupFilter { get; set; }

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
        public virtual string LookupOrderBy { get; set; }

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
        public virtual string LookupProperty { get; set; }

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue(false)]
        public bool ReadOnly { get { return m_ReadOnly; } set { m_ReadOnly = value; this.Enabled = !value; } }

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue(true)]
        public bool AutoSelectItem { get; set; } = true;

        [System.ComponentModel.DefaultValue(false)]
        public bool AutoSort { get; set; } = false;

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
        public PanComboBox Affects { get; set; }

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue(false)]
        public bool IsNullable { get; set; } = true;

        [System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue(true)]
        public bool AutoAddUnknownItems { get; set; } = true;

        [System.ComponentModel.Category("Extended"), System.ComponentModel.DefaultValue(FilterItemsMode.StartsWith)]
        public FilterItemsMode FilterMode { get; set; } = FilterItemsMode.StartsWith;

        [System.ComponentModel.Category("Extended"), System.ComponentModel.DefaultValue(true)]
        public bool SearchAllColumns { get; set; } = true;

        /// <summary>
        /// True whenever the base DropDownColumns is non-empty; filtering then also searches each
        /// comma-separated column when SearchAllColumns is set.
        /// </summary>
        public bool IsMultiColumn { get => !string.IsNullOrEmpty(this.DropDownColumns); }

        [System.ComponentModel.Category("Validation"), System.ComponentModel.DefaultValue(false)]
        public bool Required { get; set; } = false;

        [System.ComponentModel.Category("Validation")]
        public Color ErrorColor { get; set; } = Color.LightYellow;

        
        

        [System.ComponentModel.Browsable(false)]
        public PanDataPanel Owner { get; set; }

        [System.ComponentModel.Browsable(false)]
        public bool IsDirty { get { return m_InitialItem == null ? this.SelectedItem != null : !m_InitialItem.Equals(this.SelectedItem); } }

        [System.ComponentModel.Browsable(false)]
        public string DiffString { get => "<tr><th>" + (!string.IsNullOrEmpty(this.PropertyLabel) ? this.PropertyLabel : this.PropertyName) + "</th><td>" + m_InitialItem?.ToString() + "</td><td>" + this.SelectedItem?.ToString() + "</td></tr>"; }

        /// <summary>
        /// False attaches a handler that marks wheel events handled while the box has no focus;
        /// true detaches it. The same delegate instance is reused, so -= removes exactly what +=
        /// added.
        /// </summary>
        public bool PassiveScrolling
        {
            get
            {
                return _passiveScrolling;
            }
            set
            {
                if (_passiveScrollingHandler == null)
                {
                    _passiveScrollingHandler = new MouseEventHandler((o, e) => {
                        if(!this.Focused)
                        {
                            ((HandledMouseEventArgs)e).Handled = true;
                        }
                    });
                }
                var receiver = _passiveScrollingHandler;

                if (!value)
                {
                    MouseWheel += receiver;
                }
                else
                {
                    MouseWheel -= receiver;
                }
                _passiveScrolling = value;
            }
        }
        private bool _passiveScrolling = true;
        private MouseEventHandler _passiveScrollingHandler = null;

        [System.ComponentModel.Browsable(false)]
        public bool SuppressInit { get; set; } = false;

        private bool m_Initializing = false;

        /// <summary>
        /// The setter rebinds the full Values before selecting, so the value can be found even if
        /// filtering had narrowed DataSource.
        /// </summary>
        public object SelectedObject { get { return SelectedItem; } set { DataSource = Values; SelectedItem = value; } }

        /// <summary>
        /// Records the requested member in PreDisplayMember; at the end of Init the two are
        /// compared and the requested one is applied again.
        /// </summary>
        public new string DisplayMember { get => base.DisplayMember; set { PreDisplayMember = value; base.DisplayMember = value; } }

        [System.ComponentModel.Browsable(false)]
        public IList Values { get; set; }

        [System.ComponentModel.Browsable(false)]
        private string PreDisplayMember { get; set; }

        /// <summary>
        /// Sets IsNullable to false, overriding the property initializer, and sets DisplayMember to
        /// empty so PreDisplayMember starts as "".
        /// </summary>
        public PanComboBox()
            : base()
        {
            IsNullable = false;
            DisplayMember = "";
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {


        }

        /// <summary>
        /// Accepts every key, so the grid passes Return, Tab and the arrow keys to this control,
        /// where OnKeyDown handles them.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys k, bool b)
        {
            return true;
        }

        /// <summary>
        /// Returns the selected item itself rather than formatted text, or null if reading the
        /// selection throws.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts ctx)
        {
            try
            {
                return SelectedItem;
            }
            catch
            {
                return null;
            }
        }

        public void PrepareEditingControlForEdit(bool b)
        {


        }

        public DataGridView EditingControlDataGridView { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue { get; set; }

        public int EditingControlRowIndex { get; set; }

        public Cursor EditingPanelCursor { get; set; }

        public bool RepositionEditingControlOnValueChange{get { return false; }}

        /// <summary>
        /// Grid cell hosting this control, if any; its presence changes what
        /// OnSelectedIndexChanged, OnKeyDown and Init do.
        /// </summary>
        public PanDataGridViewComboBoxCell Cell { get; set; }

        /// <summary>
        /// The text as the user typed it before auto-completion replaced it; Backspace restores it.
        /// </summary>
        public string UserInput { get; set; }

        /// <summary>
        /// Uses AutoAddUnknownItems as setValue.
        /// </summary>
        public void Init(Valtevel.Gui.Controls.PanDataPanel owner, Valtevel.Core.Data.IPersistent obj)
        {
            Init(owner, obj, AutoAddUnknownItems);
        }

        /// <summary>
        /// setValue true selects the object's current value and adds it to Values if it is missing;
        /// with false, as PerformAffection passes, the value is selected only if Values already
        /// holds it.
        /// </summary>
        public void Init(Valtevel.Gui.Controls.PanDataPanel owner, Valtevel.Core.Data.IPersistent obj, bool setValue)
        {
            
            // With SuppressInit set, nothing runs and all state stays as it was.
            if (!SuppressInit)
            {
                // Cancels a deferred FullInit left by an earlier LightInit; LightInit installs a
                // new one if it runs again below.
                _FullInitAction = null;
                try
                {
                    IsInitialized = false;
                    Sorted = false;
                    // While true, OnTextChanged skips filtering and OnSelectedValueChanged skips
                    // the Affects chain, so the DataSource and selection changes made here do not
                    // cascade.
                    m_Initializing = true;
                    ActiveObj = obj;
                    if (!_BackColor.HasValue)
                    {
                        _BackColor = this.BackColor;
                    }
                    if (obj != null && !string.IsNullOrEmpty(PropertyName))
                    {
                        try
                        {
                            // If the property cannot be resolved, access is null, so propInfo and
                            // value stay null and the read-only branch below handles it.
                            var access = ClassTools.ResolvePropertyAccess(obj, PropertyName);
                            var propInfo = access?.PropertyInfo;
                            var value = access?.GetValue();

                            var filter = LookupFilter;

                            var persistentType = obj.GetType();
                            // The type metadata is needed only for the DbReferences branch below.
                            var metaType = Core.Data.PersistentObject.Types[persistentType];

                            // Clears a ReadOnly that an earlier Init forced because the property
                            // was unresolvable.
                            if (_UndoReadOnly && ReadOnly)
                            {
                                ReadOnly = false;
                            }

                            // The property is unresolvable, so the box gets no values and becomes
                            // read-only; _UndoReadOnly is recorded only if the box was editable
                            // before.
                            if (propInfo == null)
                            {
                                if (!ReadOnly)
                                {
                                    _UndoReadOnly = true;
                                }
                                Values = null;
                                ReadOnly = true;
                            }
                            else if (!string.IsNullOrEmpty(LookupProperty))
                            {
                                // Rebuilt on every Init from an enumerable on obj, so the list
                                // follows the object's current state; a result that is not
                                // enumerable gives an empty list, and an exception shows an error
                                // and makes the box read-only.
                                try
                                {
                                    List<object> list = new List<object>();
                                    var current = ClassTools.Resolve(obj, LookupProperty) as IEnumerable;
                                    if (current != null)
                                    {
                                        list.AddRange(current.OfType<object>());
                                    }
                                    Values = list;
                                }
                                catch (Exception ex)
                                {
                                    ErrorForm.ShowError(ex);
                                    this.ReadOnly = true;
                                }

                            }
                            else if (Values == null)
                            {
                                if (!string.IsNullOrEmpty(LookupDataManager))
                                {
                                    Values = (IList)ClassTools.GenericInvoke(Valtevel.Core.Data.DataManager.GetInstance(LookupDataManager), "GetOrdered", propInfo.PropertyType, filter, LookupOrderBy);
                                }
                                else if (value is Core.Data.IPersistent)
                                { 
                                    Values = (IList)ClassTools.GenericInvoke(((Core.Data.IPersistent)value).DataManager, "GetOrdered", propInfo.PropertyType, filter, LookupOrderBy);
                                }
                                else if(metaType.DbReferences.ContainsKey(propInfo) && metaType.DbReferences[propInfo].DataManager != null)
                                {
                                    var dm = Core.Data.DataManager.GetInstance(metaType.DbReferences[propInfo].DataManager);

                                    Values = (IList)ClassTools.GenericInvoke(dm, "GetOrdered", propInfo.PropertyType, filter, LookupOrderBy);
                                }
                                else if ((Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType).IsEnum)
                                {
                                    // For enums, Values holds names (strings) rather than enum
                                    // values, using the underlying type of a nullable enum; this
                                    // is why the code below and in LightInit/FullInit compares and
                                    // selects by name.
                                    Values = Enum.GetNames(Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType).ToList();
                                }
                                else
                                {
                                    Values = (IList)ClassTools.GenericInvoke(obj.DataManager, "GetOrdered", propInfo.PropertyType, filter, LookupOrderBy);
                                }
                            }

                            // The value that was appended earlier is no longer current, so it is
                            // taken out; setting DataSource to null forces a rebind. The
                            // comparison is by reference.
                            if (_toRemove != null && _toRemove != value)
                            {
                                Values?.Remove(_toRemove);
                                _toRemove = null;
                                DataSource = null;
                            }

                            // Appends a current value the list lacks. For an enum the name is
                            // checked too: if the property holds Active and Values contains
                            // "Active", nothing is added.
                            if (setValue && value != null && !Values.Contains(value) && (!value.GetType().IsEnum || !Values.Contains(Enum.GetName(value.GetType(), value))))
                            {
                                Values?.Add(value);
                                _toRemove = value;
                                DataSource = null;
                            }

                            if (IsNullable)
                            {
                                // Created once from the element type that
                                // ClassTools.GetGenericType derives from Values' type; its
                                // ToString is called right away so a failure is reported here and
                                // not later during display.
                                if (m_NullItem == null)
                                {
                                    var type = ClassTools.GetGenericType(Values.GetType(), 0);
                                    m_NullItem = ClassTools.NewInstance(type);
                                    try
                                    {
                                        m_NullItem.ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorForm.ShowError("Error", ex);
                                    }
                                }
                                // Removing before inserting keeps exactly one null item at index 0
                                // however often Init runs; a null property value then selects that
                                // item.
                                Values?.Remove(m_NullItem);
                                Values?.Insert(0, m_NullItem);
                                if (value == null)
                                {
                                    value = m_NullItem;
                                }
                            }

                            // Copies, clears and refills Values in place ordered by ToString, so
                            // the null item takes the position its text gives it rather than
                            // staying first.
                            if(AutoSort && Values != null)
                            {
                                var old = new List<object>();
                                foreach (var value2 in Values)
                                {
                                    old.Add(value2);
                                }
                                Values.Clear();
                                foreach (var value2 in old.OrderBy(o => o.ToString()))
                                {
                                    Values.Add(value2);
                                }
                            }


                            // Without focus in FastMode, only the current value is bound; the full
                            // list is bound when the box gets focus.
                            if (FastMode && !Focused)
                            {
                                LightInit(setValue, value);
                            }
                            else
                            {
                                FullInit(setValue, value, false);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures while resolving or loading are shown to the user and not
                            // thrown; the outer catch wraps any other failure with the property
                            // name.
                            Forms.ErrorForm.ShowError("Unable to init PanComboBox property " + PropertyName, ex);
                        }
                    }
                    else if (Cell == null)
                    {
                        SelectedItem = null;
                        Enabled = false;
                    }

                    PersistentObj = obj;
                    // Applies the DisplayMember requested through the property again. If the base
                    // still reports a different member and the list is non-empty, that member is
                    // adopted as the requested one.
                    if (DisplayMember != PreDisplayMember)
                    {
                        DisplayMember = PreDisplayMember;
                        if (DisplayMember != PreDisplayMember && Values != null && Values.Count > 0)
                        {
                            PreDisplayMember = DisplayMember;
                        }
                    }

                    m_Initializing = false;
                    IsInitialized = true;
                }
                catch (Exception ex)
                {
                    throw new Exception("PanComboBox.Init failed for Property " + PropertyName + "!", ex);
                }
            }
        }

        /// <summary>
        /// Closure set by LightInit and run once by OnGotFocus; null means the full list is bound.
        /// </summary>
        private Action _FullInitAction { get; set; }

        private bool _FullInitPerformed { get => _FullInitAction == null; }

        /// <summary>
        /// True during a deferred FullInit, so the rebinding on focus neither filters text nor
        /// raises selection handling or the Affects chain.
        /// </summary>
        private bool _IgnoreChanges { get; set; }

        /// <summary>
        /// Binds the full list before base focus handling, so it is in place when the user starts
        /// typing or opens the drop-down.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            _FullInitAction?.Invoke();

            base.OnGotFocus(e);
        }

        /// <summary>
        /// Binds a one-item list (empty for null) instead of Values and captures setValue and value
        /// for the deferred FullInit. The selection and m_InitialItem set here are set again when
        /// that FullInit runs.
        /// </summary>
        public void LightInit(bool setValue, object value)
        {
            _FullInitAction = () => FullInit(setValue, value, true);
            DataSource = (value == null) ? new List<object>() : new List<object>() { value };

            DroppedDown = false;
            // Enum values are selected by name because the list holds names; for example, value
            // Active selects the string "Active".
            if (setValue || Values.Contains(value))
            {
                if (value is Enum)
                {
                    SelectedItem = value.ToString();
                }
                else
                {
                    SelectedItem = value;
                }
                m_InitialItem = SelectedItem;
                if (value != null)
                {
                    _keyPressed = true;
                    // The shown text is the DisplayMember resolved on the value, or its ToString
                    // when no member is set.
                    Text = string.IsNullOrEmpty(DisplayMember) ? value.ToString() : ClassTools.Resolve(value, DisplayMember) as string;
                }
            }
            // With a LookupProperty the box is enabled only if that property yielded items.
            if (!string.IsNullOrEmpty(this.LookupProperty))
            {
                this.Enabled = !ReadOnly && Values.Count > 0;
            }
            else
            {
                Enabled = !ReadOnly;
            }
        }

        

        /// <summary>
        /// isCompleting is true only when run deferred from OnGotFocus, where it sets
        /// _IgnoreChanges for the duration. Any exception, including the count check below, is
        /// shown instead of thrown.
        /// </summary>
        public void FullInit(bool setValue, object value, bool isCompleting)
        {
            try
            {
                _IgnoreChanges = isCompleting;
                _FullInitAction = null;
                DataSource = Values;
                // A mismatch between bound items and Values is treated as fatal unless it happens
                // inside a text change, where DataSource is a filtered list.
                if (Values != null && Items.Count != Values.Count)
                {
                    if(!_textChanging)
                    {
                        throw new Exception("Fatal Error: Items.Count != Values.Count! Check if you have a NULL-String in your display list.");
                    }
                }

                DroppedDown = false;
                if (setValue || Values.Contains(value))
                {
                    if (value is Enum)
                    {
                        SelectedItem = value.ToString();
                    }
                    else
                    {
                        SelectedItem = value;
                    }
                    m_InitialItem = SelectedItem;
                    if (value != null)
                    {
                        _keyPressed = true;
                        Text = string.IsNullOrEmpty(DisplayMember) ? value.ToString() : ClassTools.Resolve(value, DisplayMember) as string;
                    }
                }
                if (!string.IsNullOrEmpty(this.LookupProperty))
                {
                    this.Enabled = !ReadOnly && Values.Count > 0;
                }
                else
                {
                    Enabled = !ReadOnly;
                }
                _IgnoreChanges = false;
            }
            catch (Exception ex)
            {
                Forms.ErrorForm.ShowError("Unable to init PanComboBox property " + PropertyName, ex);
            }
        }

        public void Check()
        {
            var valid = true;

            if (ActiveObj != null)
            {
                valid = valid && (!Required || !string.IsNullOrEmpty(Text));
            }

            if(_BackColor != null)
            {
            }
        }

        /// <summary>
        /// Clearing Values makes Init reload it from its source; the panel used is the enclosing
        /// DataPanel, not Owner.
        /// </summary>
        public void RefreshData()
        {
            Values = null;
            Init(this.DataPanel, this.PersistentObj);
        }

        /// <summary>
        /// Writes the selection back through PropertyName, turning the null item into null; nothing
        /// is written when PropertyName is empty or obj is null.
        /// </summary>
        public void Apply(Core.Data.IPersistent obj)
        {
            var item = SelectedItem;
            if(!string.IsNullOrEmpty(PropertyName) && obj != null)
            {
                if (item == m_NullItem)
                {
                    ClassTools.SetProperty(obj, PropertyName, null);
                }
                else
                {
                    ClassTools.SetProperty(obj, PropertyName, item);
                }
            }
        }


        /// <summary>
        /// Walks up the parent chain to the nearest PanDataPanel; null if there is none.
        /// </summary>
        public PanDataPanel DataPanel { 
            get {
                var o = Parent;
                for(; !(o is PanDataPanel) && o != null; o = o.Parent)
                {
                }
                return o is PanDataPanel ? (PanDataPanel)o : null;
            }   
        }

        /// <summary>
        /// If reading the base text throws, the selection is cleared and "" is returned. The setter
        /// assigns only when the text differs and ignores exceptions.
        /// </summary>
        public override string Text
        {
            get
            {
                try
                {
                    return base.Text;
                }
                catch
                {
                    SelectedItem = null;
                    return "";
                }
            }
            set
            {
                try
                {
                    if (base.Text != value)
                    {
                        base.Text = value;
                    }
                } catch { }
            }
        }

        /// <summary>
        /// Behaves like a keystroke: it records the current text as user input and runs the
        /// filtering in OnTextChanged.
        /// </summary>
        public void UpdateDropDownList()
        {
            _keyPressed = true;
            UserInput = Text;
            OnTextChanged(new EventArgs());
        }
        private bool _keyPressed = false;
        private bool _textChanging = false;
        private bool _TextChanged = false;
        /// <summary>
        /// Filters the drop-down list as the user types. Before that, StackTrace(2) skips this
        /// method and its caller; if the next frame is the SelectedItem setter and this call is not
        /// nested, the item being selected is saved as fallback and restored at the end if
        /// filtering left nothing selected.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            var st = new StackTrace(2);
            object fallback = null;
            if (st.GetFrames()[0].GetMethod().Name == "set_SelectedItem" && !_TextChanged) 
            {
                fallback = SelectedItem;
            }
            // Marks that a text change is in progress, so nested invocations do not capture a
            // fallback.
            _TextChanged = true;

            
            
            // Setting DataSource, SelectedItem or Text below raises TextChanged again;
            // _textChanging makes those nested calls skip the filtering. Init and deferred
            // FullInit are excluded the same way.
            if (!_textChanging && !m_Initializing && !_IgnoreChanges)
            {
                _textChanging = true;
                try
                {

                base.OnTextChanged(e);
                                
                // Filtering runs only after a real keystroke; OnKeyDown sets _keyPressed for
                // typing keys and clears it for the arrow keys, so browsing with arrows does not
                // filter.
                if (_keyPressed && FilterMode != FilterItemsMode.Disabled && Values != null)
                {
                    var dropDown = _keyPressed;

                    var list = new List<object>();

                    
                    /* This prevents Background worker stuff, asynchronous graph browsing, etc. to break the combobox */
                    var currentText = Text;

                    // Lowercasing both sides makes matching case-insensitive.
                    var lower = Text.ToLower();
                    foreach (var value in Values)
                    {
                        if (string.IsNullOrEmpty(currentText))
                        {
                            list.Add(value);
                        }
                        else
                        {
                            var found = false;

                            string sValue;

                            // In multi-column mode the first column whose text matches adds the
                            // item and stops the column loop; items with no match fall through to
                            // the DisplayMember/ToString test.
                            if (IsMultiColumn && SearchAllColumns)
                            {
                                foreach (var column in DropDownColumns.Split(','))
                                {
                                    var act = ClassTools.Resolve(value, column.Trim());
                                    sValue = act != null ? act.ToString().ToLower() : "";

                                    if (FilterMode == FilterItemsMode.Contains && sValue.Contains(lower))
                                    {
                                        list.Add(value);
                                        found = true;
                                        break;
                                    }
                                    else if (FilterMode == FilterItemsMode.StartsWith && sValue.StartsWith(lower))
                                    {
                                        list.Add(value);
                                        found = true;
                                        break;
                                    }
                                }
                            }
                            
                            // For example, with StartsWith and typed text "ber", items Berlin,
                            // Bern and Oslo give the list Berlin, Bern; with Contains, "ern" gives
                            // only Bern.
                            if (!found)
                            {
                                if (!string.IsNullOrEmpty(DisplayMember))
                                {
                                    sValue = ((value != null ? ClassTools.Resolve(value, DisplayMember) : ""))?.ToString()?.ToLower() ?? "";
                                }
                                else
                                {
                                    sValue = (value != null && value.ToString() != null) ? value.ToString().ToLower() : "";
                                }

                                if (FilterMode == FilterItemsMode.Contains && sValue.Contains(lower))
                                {
                                    list.Add(value);
                                }
                                else if (FilterMode == FilterItemsMode.StartsWith && sValue.StartsWith(lower))
                                {
                                    list.Add(value);
                                }
                            }
                        }
                    }

                    // Empty text clears the selection but leaves DataSource as it was.
                    if (string.IsNullOrEmpty(currentText))
                    {
                        SelectedItem = null;
                    }
                    else
                    {
                        // The box is rebound to the matches and opened only for more than one
                        // match, in single-column mode, and not during a programmatic SelectedItem
                        // assignment. The typed text is then written back through
                        // AccessibilityObject.Value and the caret moved to the end.
                        if (list.Count > 0)
                        {
                            SuspendLayout();
                            DataSource = list;

                            if(list.Count > 1 && fallback == null)
                            {
                                DroppedDown = !IsMultiColumn && dropDown;
                            }
                            ResumeLayout();
                            SelectedItem = null;
                            AccessibilityObject.Value = currentText;
                            SelectionStart = Text.Length + 1;
                        }



                        // A single match is selected if nothing was auto-selected yet or it is the
                        // same item as before. If a different single item now matches, the text
                        // reverts to what the user typed and the selection is cleared.
                        if (AutoSelectItem && list.Count == 1)
                        {
                            if (_lastSelectedItem == null || _lastSelectedItem == list[0])
                            {
                                UserInput = Text;
                                _lastSelectedItem = list[0];
                                SelectedItem = list[0];
                            }
                            else
                            {
                                Text = UserInput;
                                _lastSelectedItem = null;
                                SelectedItem = null;

                            }
                        }
                        else if (AutoSelectItem && list.Count == 0 && _lastSelectedItem != null)
                        {
                            Text = _lastSelectedItem.ToString();
                            SelectedItem = _lastSelectedItem;
                        }
                        else if (AutoSelectItem)
                        {
                            _lastSelectedItem = null;
                        }

                    }
                    Cursor = Cursors.Default;
                }

                // Puts the caret past the end of the text; a failure is wrapped with a hint about
                // the item's ToString.
                try
                {
                    base.SelectionStart = Text.Length + 1;
                }
                catch (Exception ex)
                {
                    throw new Exception("Check if ToString() of the assigned object might cause a null reference exception", ex);
                }
                base.SelectionLength = 0;
                }
                finally
                {
                    // Cleared even on exceptions, or later text changes would never filter again.
                    _textChanging = false;
                }
            }

            // Restores the item a programmatic SelectedItem assignment asked for, if filtering
            // cleared it.
            if (fallback != null && SelectedItem == null)
            {
                SelectedItem = fallback;
            }
            // Both flags are reset after every change, so each filter run needs a fresh keystroke.
            _TextChanged = false;
            _keyPressed = false;
        }


        public T GetSelectedObject<T>()
        {
            // The cast throws if the selection is not a T.
            return (T)SelectedObject;
        }

        /// <summary>
        /// Reads the bound Items, which after typing may be only the filtered subset of Values.
        /// </summary>
        public IEnumerable<T> GetObjects<T>()
        {
            return this.Items.Cast<T>();
        }

        /// <summary>
        /// Closes the list and raises SelectionChangeCommitted as if the user had confirmed a
        /// choice.
        /// </summary>
        public void EndEdit()
        {
            DroppedDown = false;
            OnSelectionChangeCommitted(new EventArgs());
        }

        /// <summary>
        /// Rebinds a copy of the full Values and clears the selection, the text and the typing
        /// state; it does nothing while Values is null.
        /// </summary>
        public void Reset()
        {
            if (Values != null)
            {
                var list = new List<object>();
                foreach(var value in Values)
                {
                    list.Add(value);
                }
                DataSource = list;
                SelectedItem = null;
                Text = "";
                UserInput = null;
                _lastSelectedItem = null;
            }
        }

        /// <summary>
        /// Skipped during a deferred FullInit. For a grid cell, a persistent selection is stored as
        /// its primary key and anything else as the item itself.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!_IgnoreChanges)
            {
                base.OnSelectedIndexChanged(e);
                if (Cell != null && SelectedItem != null)
                {
                    Core.Data.IPersistent per = SelectedItem as Core.Data.IPersistent;
                    if (per != null)
                    {
                        Cell.Val = per.PrimaryKey;
                    }
                    else
                    {
                        Cell.Val = SelectedItem;
                    }
                }
                Check();
            }
        }


        /// <summary>
        /// Call before a layout operation and FixPostLayout after it; the saved selection is put
        /// back if it changed, compared by reference.
        /// </summary>
        public void FixPreLayout()
        {
            m_FixComboMistBugItem = SelectedItem;
        }

        public void FixPostLayout()
        {
            if (SelectedItem != m_FixComboMistBugItem)
            {
                SelectedItem = m_FixComboMistBugItem;
            }
        }


        /// <summary>
        /// Return ends editing. In a grid it moves according to the grid's OnEnterKey setting. In a
        /// panel it first picks the first filtered item if text was typed and nothing is selected,
        /// then runs the Affects chain and moves focus to the next control. The key is suppressed
        /// either way.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                string lower = Text.ToLower();
                Text = Text; /* Adjust position of cursor */

                if (Cell != null)
                {
                    EndEdit();
                    var dgv = Cell.DataGridView as PanDataGridView;
                    if (dgv != null)
                    {
                        if (dgv.OnEnterKey == PanDataGridView.EnterBehaviour.NextRow)
                        {
                            dgv.SelectNextRow();
                        }
                        else if (dgv.OnEnterKey == PanDataGridView.EnterBehaviour.NextCell)
                        {
                            dgv.SelectNextCell();
                        }
                        else if (dgv.OnEnterKey == PanDataGridView.EnterBehaviour.FirstWritableCellNextRow)
                        {
                            dgv.SelectFirstWritableCellNextRow();
                        }
                    }
                }
                else if (DataPanel != null)
                {
                    if(!string.IsNullOrEmpty(Text) && SelectedItem == null && DataSource is IList list && list.Count > 0 && AutoSelectItem)
                    {
                        SelectedItem = list[0];
                    }
                    EndEdit();
                    PerformAffection();
                    DataPanel.SelectNextControl(this, true, true, true, true);
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                _keyPressed = false;
            }
            else if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Delete)
            {
                if (SelectedItem != null)
                {
                    Reset();
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                // One character or less left means a full reset. A null UserInput compares false
                // here, so that case falls through to the later branches.
                if (string.IsNullOrEmpty(Text) || Text.Length == 1 || UserInput?.Length <= 1)
                {
                    Reset();
                }
                else if (SelectedItem != null && UserInput != null && SelectionLength == 0)
                {
                    Text = UserInput;
                    SelectionStart = UserInput.Length + 1;
                    SelectionLength = 0;
                    UserInput = null;
                    _lastSelectedItem = null;
                    _keyPressed = true;
                }
                else if(!string.IsNullOrEmpty(UserInput) || SelectedItem != null)
                {
                    Reset();
                }
                _keyPressed = true;
            }
            else if (char.IsLetterOrDigit((char)e.KeyCode) || e.KeyCode == Keys.NumPad0)
            {
                _keyPressed = true;
            }
            else if(e.KeyCode == Keys.Tab)
            {
                _keyPressed = true;



                    if (Cell != null && Cell.DataGridView is PanDataGridView && Cell.DataGridView is PanDataGridView dgv)
                    {
                        EndEdit();
                        if (e.Shift)
                        {
                            dgv.SelectPrevCell();
                        }
                        else
                        {
                            dgv.SelectNextCell();
                        }
                    }
                

            }
            else
            {
                _keyPressed = true;
            }
        }
        

        /// <summary>
        /// Same as the parameterless overload but targets the given box, and does nothing while
        /// this box is initializing; the chain then continues through box's own Affects.
        /// </summary>
        public void PerformAffection(PanComboBox box)
        {
            if (box != null && !m_Initializing)
            {
                // Applying first lets the dependent Init see the new value on the object. Init
                // with setValue false keeps the dependent's value only if its new list holds it;
                // otherwise its sole item is chosen, or it is cleared.
                Apply(PersistentObj);
                box.Init(this.Owner, PersistentObj, false);
                if (box.Values.Contains(box.m_InitialItem))
                {
                    box.SelectedItem = box.m_InitialItem;
                }
                else if (box.Values.Count == 1)
                {
                    box.SelectedItem = box.Values[0];
                }
                else
                {
                    box.SelectedItem = null;
                    box.Text = "";
                }

                if (box.Affects != null)
                {
                    box.PerformAffection();
                }
            }
        }

        /// <summary>
        /// Has no m_Initializing check itself; OnSelectedValueChanged checks it before calling,
        /// while OnKeyDown, ProcessCmdKey and OnLeave do not.
        /// </summary>
        public void PerformAffection()
        {
            if (Affects != null)
            {
                Apply(PersistentObj);
                Affects.Init(this.Owner, PersistentObj, false);
                if (Affects.Values.Contains(Affects.m_InitialItem))
                {
                    Affects.SelectedItem = Affects.m_InitialItem;
                }
                else if (Affects.Values.Count == 1)
                {
                    Affects.SelectedItem = Affects.Values[0];
                }
                else
                {
                    Affects.SelectedItem = null;
                    Affects.Text = "";
                }

                if (Affects.Affects != null)
                {
                    Affects.PerformAffection();
                }
            }
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            // Outside Init and deferred FullInit, every change of the selected value refreshes the
            // dependent box.
            if (!_IgnoreChanges)
            {
                base.OnSelectedValueChanged(e);
                if (Affects != null && !m_Initializing)
                {
                    PerformAffection();
                }
            }


            
        }


        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel input is swallowed when disabled for all instances or when the box lacks
            // focus, so scrolling a form over the box leaves its value unchanged.
            if (DisableMouseWheel || !Focused)
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }
            else
            {
                base.OnMouseWheel(e);
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            try
            {
                // Errors from sending the message are ignored.
                SendMessage(base.Handle, WM_SETCURSOR, IntPtr.Zero, IntPtr.Zero);
            }
            catch { }
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab gets the same auto-pick of the first filtered item and the same Affects refresh
            // as leaving the control, before base key handling.
            if (keyData == Keys.Tab)
            {
                if (!string.IsNullOrEmpty(Text) && SelectedItem == null && DataSource is IList list && list.Count > 0 && AutoSelectItem)
                {
                    SelectedItem = list[0];
                }
                if (Affects != null)
                {
                    PerformAffection();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Typed text without a selection takes the first filtered item when AutoSelectItem is
            // set; then dependents are refreshed before base leave handling.
            if (!string.IsNullOrEmpty(Text) && SelectedItem == null && DataSource is IList list && list.Count > 0 && AutoSelectItem)
            {
                SelectedItem = list[0];
            }
            if (Affects != null)
            {
                PerformAffection();
            }
            base.OnLeave(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                base.OnHandleCreated(e);
            }
            catch (Exception ex)
            {
                // Rewraps a handle-creation failure with a hint naming the type of the first bound
                // item.
                throw new Exception("Check if " + (((List<object>)DataSource).Any() ? ((List<object>)DataSource).First().GetType().Name : "") + ".ToString() might cause a null reference exception", ex);
            }
        }


        /// <summary>
        /// Maps the IDataMapper name onto the control's Name.
        /// </summary>
        string IDataMapper.Name { get => base.Name; 
            set => base.Name = value; 
        }
    }
}
