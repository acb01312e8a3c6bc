/*
 * A WebBrowser control that displays text as an HTML document. SourceCode wraps the text in a
 * non-wrapping code element and loads it at once, while Code stores raw text that SetupView loads
 * unchanged. FormatSql is a separate static helper that puts SQL keywords on their own lines
 * inside a pre block.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System;

namespace Valtevel.Gui.Controls {
    public class PanCodeViewer : WebBrowser {
        public static string FormatSql(string sql) {
            var st = sql;
            if( st != null ) {
                // string.Replace is case-sensitive here, so only upper-case keywords are split.
                st = st.Replace("SELECT", "SELECT\n");
                st = st.Replace("FROM", "\nFROM\n");
                st = st.Replace("WHERE", "\nWHERE\n");
                st = st.Replace("LEFT JOIN", "\n LEFT JOIN");
                st = st.Replace("INNER JOIN", "\n INNER JOIN");
                // Widens the single space after each inserted newline to four, so "FROM " becomes
                // "\nFROM\n    " and joins get indented.
                st = st.Replace("\n ", "\n    ");
            }
            return "<pre>" + st + "</pre>";
        }

        private string _Code { get; set; }
        private string _SourceCode { get; set; }

        [Category("Code")]
        [Obsolete("Use SourceCode!")]
        public string Code {
            get {
                return _Code;
            }
            set {
                _Code = value;
                SetupView( );
            }
        }

        public string SourceCode {
            get {
                return _SourceCode;
            }
            set {
                // The getter returns this wrapped markup, not the value that was assigned.
                _SourceCode = "<code style=\"white-space: nowrap;\">" + value + "</code>";
                DocumentText = _SourceCode;
            }
        }

        public void SetupView( ) {
            var sb = new StringBuilder( );
            sb.Append( Code );

            DocumentText = sb.ToString( );
        }
    }
}
