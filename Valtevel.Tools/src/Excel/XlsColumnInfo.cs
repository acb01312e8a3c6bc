/*
 * Describes spreadsheet columns as plain data: a header title, an attribute string, an optional
 * format and a force-text flag; two subclasses pass a null attribute, one adding a fixed value.
 */
namespace Valtevel.Tools.Excel
{
    public class XlsColumnInfo
    {
        public string Title { get; set; }
        public string Attribute { get; set; }
        public string Format { get; set; }
        public bool ForceText { get; set; } = false;

        public XlsColumnInfo(string attribute, string title)
        {
            Title = title;
            Attribute = attribute;
            Format = null;
        }

        public XlsColumnInfo(string attribute, string title, bool forceText)
        {
            Title = title;
            Attribute = attribute;
            Format = null;
            ForceText = forceText;
        }

        /// <summary>
        /// Only this constructor sets Format; the other two leave it null.
        /// </summary>
        public XlsColumnInfo(string attribute, string title, string format, bool forceText = false)
        {
            Title = title;
            Attribute = attribute;
            Format = format;
            ForceText = forceText;
        }
    }

    public class XlsEmptyColumn : XlsColumnInfo
    {
        /// <summary>
        /// Attribute and format stay null and ForceText stays false.
        /// </summary>
        public XlsEmptyColumn(string title) : base(null, title)
        {

        }
    }

    public class XlsFixedColumnInfo : XlsColumnInfo
    {
        public string Value { get; set; }

        /// <summary>
        /// Value is stored separately; the attribute is null.
        /// </summary>
        public XlsFixedColumnInfo(string value, string title) : base(null, title)
        {
            Value = value;
        }
    }
}
