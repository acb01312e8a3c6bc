// Stand-in for DevComponents Editors and Schedule (outside code no registry serves): the input controls are the plain
// WinForms inputs with the members the project calls; style members are kept as values.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    public class ComboItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() => Text;
    }

    /// <summary>Whole-number input; Value, MinValue and MaxValue are ints over the up-down's decimal range.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public string DisplayFormat { get; set; }
        public bool ShowUpDown { get; set; } = true;
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        public new int Value { get { return (int)base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
    }

    /// <summary>IP address typed as text.</summary>
    public class IpAddressInput : TextBox, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
        public bool AutoOverwrite { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public eDotNetBarStyle Style { get; set; }
        public string Value { get { return Text; } set { Text = value; } }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DayPaintEventArgs : EventArgs
    {
        public DayPaintEventArgs(Graphics graphics, Rectangle bounds, DateTime date) { Graphics = graphics; Bounds = bounds; Date = date; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public DateTime Date { get; }
        public bool RenderParts { get; set; } = true;
    }
    public delegate void DayPaintEventHandler(object sender, DayPaintEventArgs e);

    /// <summary>Settings of the drop-down calendar, kept as values.</summary>
    public class MonthCalendarAdv
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public Size CalendarDimensions { get; set; } = new Size(1, 1);
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public event DayPaintEventHandler PaintLabel;
    }

    /// <summary>Date input on DateTimePicker. It starts empty, and a value before MinDate (e.g. DateTime.MinValue) empties it:
    /// Value then reads DateTime.MinValue and ValueObject null. Picking a date fills it.</summary>
    public class DateTimeInput : DateTimePicker, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
        private bool empty = true;
        public DateTimeInput() { CustomFormat = " "; Format = DateTimePickerFormat.Custom; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Editors.InputButtonSettings ButtonDropDown { get; } = new Editors.InputButtonSettings();
        public MonthCalendarAdv MonthCalendar { get; } = new MonthCalendarAdv();
        public DotNetBar.eDotNetBarStyle Style { get; set; }
        public bool IsPopupCalendarOpen { get; set; }
        public object ValueObject { get { return empty ? null : (object)base.Value; } set { if (value is DateTime d) Value = d; else Value = DateTime.MinValue; } }
        public new DateTime Value
        {
            get { return empty ? DateTime.MinValue : base.Value; }
            set
            {
                bool wasEmpty = empty, same = base.Value == value;
                empty = value < MinDate || value > MaxDate;
                Format = empty ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
                if (!empty) base.Value = value;
                if (wasEmpty != empty && (empty || same)) OnValueChanged(EventArgs.Empty);
            }
        }
        protected override void OnValueChanged(EventArgs eventargs) { if (empty && Focused) { empty = false; Format = DateTimePickerFormat.Short; } base.OnValueChanged(eventargs); }
        protected override void OnCloseUp(EventArgs eventargs) { base.OnCloseUp(eventargs); if (empty) { empty = false; Format = DateTimePickerFormat.Short; OnValueChanged(EventArgs.Empty); } }
    }
}

namespace DevComponents.DotNetBar.Schedule
{
    /// <summary>Calendar view host: a scrollable user control the project's scheduler draws into.</summary>
    public class CalendarView : UserControl { }
}

// Namespaces the project imports without using a type from them.
namespace DevComponents.DotNetBar.Keyboard { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Rendering { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Tabs { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.SuperGrid { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.SuperGrid.Style { internal class NamespaceMarker { } }
namespace DevComponents.Editors.Gallery { internal class NamespaceMarker { } }
