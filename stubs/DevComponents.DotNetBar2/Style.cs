// Stand-in for DevComponents DotNetBar (outside code no registry serves): enums, delegates and style values, kept as plain values.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;

namespace DevComponents.DotNetBar
{
    /// <summary>Text markup in control texts (b, i, font, br...): drawn as the plain text, br as a new line; Text stays as set.</summary>
    internal static class Markup
    {
        private static readonly Regex Tag = new Regex(@"</?(b|i|u|s|font|br|p|div|span|a|expand|symbol)\b[^<>]*>", RegexOptions.IgnoreCase);
        public static string Plain(string text) => text == null || text.IndexOf('<') < 0 ? text : Tag.Replace(text, m => m.Groups[1].Value.ToLowerInvariant() == "br" ? Environment.NewLine : "");
    }

    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, DoubleLine, Etched, RaisedInner, Raised, Sunken, Bump }
    public enum eButtonColor { Flat, BlueOrb, BlueWithBackground, Office2007WithBackground, Orange, OrangeWithBackground }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eCollapseDirection { BottomToTop, TopToBottom, LeftToRight, RightToLeft }
    public enum eColorSchemePart { None, BarBackground, BarBackground2, BarDockedBorder, ItemBackground, ItemCheckedBackground, ItemCheckedBackground2, ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder, ItemPressedText, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Office2010, Windows7, StyleManagerControlled, Metro, VS2010, Office2013, OfficeMobile2014 }
    public enum eEventSource { Code, Mouse, Keyboard }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePopupAnimation { ManagerControlled, SystemDefault, None }
    public enum eShortcut { None, F2, AltDown }
    public enum eSplitterStyle { Office2003, Mozilla, Office2007, Office2010 }
    public enum eStyle { Office2007Blue, Metro, OfficeMobile2014 }
    public enum eStyleBorderType { None, Solid, Dash, Dot }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eTabCloseButtonPosition { Left, Right }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineNoNavigationBox }
    public enum eTabStripStyle { Flat, Office2003, VS2005, Office2007Dock, Office2010, Office2010Backstage, SimulatedTheme, StyleManagerControlled, Dotnet4, Metro, VS2008Document, VS2010 }
    public enum eTooltipColor { Default, Lemon }
    public enum eVerticalItemsAlignment { Top, Middle, Bottom }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);
    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);
    public class CheckBoxChangeEventArgs : EventArgs { public eEventSource EventSource { get; set; } }
    public class ExpandedChangeEventArgs : CancelEventArgs
    {
        public ExpandedChangeEventArgs(eEventSource source, bool newExpandedValue) { EventSource = source; NewExpandedValue = newExpandedValue; }
        public eEventSource EventSource { get; }
        public bool NewExpandedValue { get; }
    }

    /// <summary>Colour of a style: a colour and the scheme part it may come from.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Style of panels and tabs (Style, TitleStyle): kept as values; the panels paint BackColor1/2, Border and ForeColor.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public Font Font { get; set; }
        public int GradientAngle { get; set; }
        public eCornerType CornerType { get; set; }
    }

    /// <summary>Element style (nodes, cells, backgrounds): kept as values; the tree paints BackColor and TextColor.</summary>
    public class ElementStyle
    {
        public ElementStyle() { }
        public ElementStyle(Color backColor, Color textColor) { BackColor = backColor; TextColor = textColor; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Class { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MaximumWidth { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }
    }

    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor() { }
        public RoundRectangleShapeDescriptor(int cornerSize) { TopLeft = TopRight = BottomLeft = BottomRight = cornerSize; }
        public int TopLeft { get; set; }
        public int TopRight { get; set; }
        public int BottomLeft { get; set; }
        public int BottomRight { get; set; }
    }

    public class ColorItem
    {
        public ColorItem(string name, string text, Color color) { Name = name; Text = text; Color = color; }
        public string Name { get; set; }
        public string Text { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>Application style manager: the chosen style and colours are kept as values.</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        { HeaderText = headerText; FooterText = footerText; BodyText = bodyText; BodyImage = bodyImage; FooterImage = footerImage; Color = color; }
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
    }

    /// <summary>Shows a SuperTooltipInfo as a plain tooltip (header and body text).</summary>
    public class SuperTooltip : Component
    {
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        public void SetSuperTooltip(System.Windows.Forms.Control control, SuperTooltipInfo info)
        {
            tip.SetToolTip(control, info == null ? null : string.Join(Environment.NewLine, new[] { info.HeaderText, info.BodyText, info.FooterText }).Trim());
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { CanvasColor = canvasColor; BaseColor = baseColor; }
        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}
