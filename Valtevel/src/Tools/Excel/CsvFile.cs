/*
 * Holds a CSV table in memory as a list of string-array rows and writes it back as quoted text.
 * Rows come from splitting single lines, from reading a file, or from projecting objects through
 * column descriptions. Content is the shared state: Init replaces it with an empty list, AddLine
 * and Load append to it, SetData replaces it, and CsvString, Normalize and Save read it. A leading
 * '=' on a cell is a marker that CsvString writes before the opening quote, giving ="...", and
 * that Normalize strips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Valtevel.Core.Language;

namespace Valtevel.Tools.Excel
{
    public class CsvFile
    {
        /// <summary>
        /// DefaultSeparator, DefaultQuote and DefaultUseQuote are copied only when a constructor
        /// runs, so changing them later leaves existing instances alone; DefaultNewline is read
        /// every time text is built.
        /// </summary>
        public static char DefaultSeparator = ';';
        public static char DefaultQuote = '"';
        public static string DefaultNewline = "\r\n";
        public static bool DefaultUseQuote = true;

        public string Filename { get; set; }
        public char Separator { get; set; }
        public char Quote { get; set; }
        public Boolean UseQuote { get; set; }

        /// <summary>
        /// Each entry is one row; rows are not padded, so they may have different lengths.
        /// </summary>
        public List<string[]> Content { get; set; }

        public CsvFile(string filename = null)
        {
            Filename = filename;            
            Init(DefaultSeparator, DefaultQuote, DefaultUseQuote);
        }

        /// <summary>
        /// Filename stays null here until assigned, and the parameterless Save uses it.
        /// </summary>
        public CsvFile(char separator, char quote)
        {
            Init(separator, quote, DefaultUseQuote);
        }

        /// <summary>
        /// Also discards any rows already in Content.
        /// </summary>
        public void Init(char separator, char quote, Boolean useQuote)
        {
            Separator = separator;
            Quote = quote;
            UseQuote = useQuote;
            Content = new List<string[]>();
        }

        /// <summary>
        /// Plain split with no quote handling: with ';' the line a;b;;c gives the four cells "a",
        /// "b", "" and "c".
        /// </summary>
        public void AddLine(string line)
        {
            string[] arr = line.Split(Separator);
            Content.Add(arr);
        }

        /// <summary>
        /// The whole file is read with the given encoding and divided into lines by
        /// StringTools.Split on newline, with Quote also passed. Each line then goes through
        /// StringTools.ConvertEncoding with toEncoding before its cells are split.
        /// </summary>
        public void Load(string file, Encoding encoding, Encoding toEncoding, string newline)
        {
            string[] data = StringTools.Split(System.IO.File.ReadAllText(file, encoding), newline, Quote);
            foreach (string line in data)
            {
                string cline = StringTools.ConvertEncoding(line, toEncoding, Encoding.Default);
                string[] arr = UseQuote ? StringTools.Split(cline, Separator, Quote, true, true) : line.Split(Separator);
                Content.Add(arr);
            }
        }

        /// <summary>
        /// Lines come from File.ReadAllLines, and ConvertEncoding is always given code page 1252
        /// here, whatever the encoding argument.
        /// </summary>
        public void Load(string file, Encoding encoding)
        {
            string[] data = System.IO.File.ReadAllLines(file, encoding);
            foreach (string line in data)
            {
                string cline = StringTools.ConvertEncoding(line, Encoding.GetEncoding(1252), Encoding.Default);
                string[] arr = UseQuote ? StringTools.Split(cline, Separator, Quote, true, true) : line.Split(Separator);
                Content.Add(arr);
            }
        }

        /// <summary>
        /// Uses the Filename given to the constructor or set later.
        /// </summary>
        public void Save()
        {
            this.Save(Filename);
        }

        /// <summary>
        /// Rebuilt on every read. Example with ';' and '"': the row ["a", "=007"] becomes
        /// "a";="007" followed by DefaultNewline.
        /// </summary>
        public string CsvString
        {
            get
            {
                StringBuilder sb = new StringBuilder("");
                Boolean first = true;
                foreach (string[] row in Content)
                {
                    // Reset for each row so Separator goes between cells but never before a row's
                    // first cell.
                    first = true;
                    foreach (string cell in row)
                    {
                        if (!first)
                        {
                            sb.Append(Separator);
                        }
                        else
                        {
                            first = false;
                        }
                        // The '=' goes outside the quotes and is removed from the quoted text
                        // below.
                        if (cell.StartsWith("="))
                        {
                            sb.Append("=");
                        }
                        // Every field is quoted regardless of UseQuote, and quote characters
                        // inside a field are doubled (a space as quote, as for the clipboard,
                        // is left single).
                        sb.Append(Quote);
                        if (cell.StartsWith("="))
                        {
                            sb.Append(Escape(cell.Substring(1)));
                        }
                        else
                        {
                            sb.Append(Escape(cell));
                        }
                        sb.Append(Quote);
                    }
                    sb.Append(DefaultNewline);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// With '"' as quote, ab"c becomes ab""c.
        /// </summary>
        private string Escape(string cell) => Quote == ' ' ? cell : cell.Replace(Quote.ToString(), new string(Quote, 2));

        /// <summary>
        /// Arrays are changed in place, and only one leading '=' per cell is removed per call.
        /// </summary>
        public void Normalize()
        {
            foreach (string[] row in Content)
            {
                for (int i = 0; i < row.Length; i++)
                {
                    if (row[i].StartsWith("="))
                    {
                        row[i] = row[i].Substring(1);
                    }
                }
            }
        }

        /// <summary>
        /// The table is written in code page 1252, and eof is appended directly after the last
        /// row's newline by AppendAllText, which is called without an encoding argument.
        /// </summary>
        public void Save(string filename, string eof = null)
        {
            System.IO.File.WriteAllText(filename, CsvString, Encoding.GetEncoding(1252));
            if(!string.IsNullOrEmpty(eof))
            {
                System.IO.File.AppendAllText(filename, eof);
            }
        }

        /// <summary>
        /// Unlike the other overload, a non-null eof is preceded by an extra DefaultNewline, and
        /// everything is written in one call with one encoding; an empty eof still adds that
        /// newline.
        /// </summary>
        public void Save(string filename, Encoding encoding, string eof = null)
        {            
            System.IO.File.WriteAllText(filename, CsvString + (eof == null ? "" : DefaultNewline + eof), encoding);
        }
                
        /// <summary>
        /// Replaces Content. The optional header row takes each column's Title, and each data row
        /// has one cell per column, in column order.
        /// </summary>
        public void SetData<T>(IEnumerable<T> data, List<XlsColumnInfo> columns, Boolean writeHeader)
        {
            Content = new List<string[]>();

            if (writeHeader)
            {
                int c = 0;
                string[] arr = new string[columns.Count];
                foreach (XlsColumnInfo colInfo in columns)
                {
                    arr[c] =  colInfo.Title;
                    c++;
                }
                Content.Add(arr);
            }

            foreach (T d in data)
            {
                int c = 0;
                string[] arr = new string[columns.Count];
                foreach (XlsColumnInfo colInfo in columns)
                {
                    var val = ClassTools.Resolve(d, colInfo.Attribute);
                    string tstr;
                    // A Format is used only for non-null values, through a ToString(format) call
                    // made with ClassTools.InvokeMethod; null values become empty cells.
                    if (!string.IsNullOrEmpty(colInfo.Format) && val != null)
                    {
                        tstr = (string)ClassTools.InvokeMethod(val, "ToString", new object[] { colInfo.Format });
                    }
                    else
                    {
                        tstr = val == null ? "" : val.ToString();
                    }

                    // ForceText adds the '=' marker that CsvString writes as ="..." and Normalize
                    // removes.
                    arr[c] = (colInfo.ForceText ? "=" : "") + tstr;
                    c++;
                }
                Content.Add(arr);
            }
        }
    }
}
