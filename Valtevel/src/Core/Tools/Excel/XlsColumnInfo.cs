/*
 * Re-exposes the base Excel column description in this namespace, and each constructor forwards
 * its arguments unchanged to the matching base constructor.
 */
namespace Valtevel.Core.Tools.Excel
{
    public class XlsColumnInfo : Valtevel.Tools.Excel.XlsColumnInfo
    {
        public XlsColumnInfo(string attribute, string title) : base(attribute, title) { }

        public XlsColumnInfo(string attribute, string title, bool forceText) : base(attribute, title, forceText) { }
        /// <summary>
        /// Omitting forceText passes false to the base.
        /// </summary>
        public XlsColumnInfo(string attribute, string title, string format, bool forceText = false) : base(attribute, title, format, forceText) { }
    }
}
