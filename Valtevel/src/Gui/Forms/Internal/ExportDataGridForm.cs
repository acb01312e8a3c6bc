/*
 * Exports the rows of a PanDataGridView as CSV, Excel, JSON, XML or HTML, to the clipboard or to a
 * file. The constructor puts row counts on the three scope radio buttons. exportButton_Click
 * copies the chosen scope into Rows and Objects and then runs the method for the selected tab.
 * JSON, XML and HTML build a string and pass it to Export; CsvExport and ExcelExport repeat that
 * clipboard-or-file flow because they write through CsvFile.Save or ExcelFile.SaveAs. The static
 * Create methods get the grid and rows as parameters and read no control of the form. The boolean
 * each format method returns decides whether the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.DataGrid;
using Valtevel.Gui.Controls.Input;
using Valtevel.Properties;
using Valtevel.Tools;
using Valtevel.Tools.Excel;
using Valtevel.Tools.HTML;
using Valtevel.Tools.Json;
using Valtevel.Tools.Xml;
using Xml = Valtevel.Tools.Xml.Xml;

namespace Valtevel.Gui.Forms.Internal
{
    public class ExportDataGridForm : PanForm
    {
        private PanPanel panPanel1;
        private PanCheckBox openFileAfterExportCheckBox;
        private PanRadioButton exportVisibleRadioButton;
        private PanRadioButton exportAllRadioButton;
        private PanRadioButton exportSelectionRadioButton;
        private PanLabel panLabel2;
        private DevComponents.DotNetBar.Controls.Line line1;
        private PanRadioButton fileRadioButton;
        private PanRadioButton clipboardRadioButton;
        private PanLabel panLabel1;
        private PanTabControl panTabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem excelTabItem;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;

        private PanTextBox csvQuoteTextBox;
        private PanLabel panLabel4;
        private PanTextBox csvSeparatorTextBox;
        private PanLabel panLabel3;
        private DevComponents.DotNetBar.TabItem csvTabItem;
        private PanPanel bottomPanel;
        private PanButton cancelButton;
        private PanButton exportButton;
        private Panel panel1;
        private PanCheckBox excelShowHeaderCheckBox;
        private PanCheckBox csvShowHeaderCheckBox;
        private PanButton pickFolderButton;
        private PanTextBox fileTextBox;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem jsonTabItem;
        private PanCheckBox jsonBeautifyCheckBox;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem xmlTabItem;
        private PanCheckBox xmlIncludeXSDCheckBox;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem htmlTabItem;
        private PanCheckBox htmlShowBordersCheckBox;
        private Panel panel2;
        /// <summary>
        /// Holds the path box, the folder button and the open-after-export checkbox. The two target
        /// radio buttons switch it on and off.
        /// </summary>
        private Panel targetFilePanel;
        private Panel panel3;

        /// <summary>
        /// Assigned once in the constructor. Every format reads its columns from this grid, and the
        /// scope lists are taken from it.
        /// </summary>
        public PanDataGridView PanDataGridView { get; set; }
        /// <summary>
        /// exportButton_Click replaces this list for the chosen scope. CSV, JSON, XML, HTML and the
        /// Excel clipboard branch read it. It starts empty, so a format method called before any
        /// export click gets no rows.
        /// </summary>
        public List<PanDataGridViewRow> Rows { get; set; } = new List<PanDataGridViewRow>();
        /// <summary>
        /// Only the file branch of ExcelExport reads this list. It must describe the same rows as
        /// Rows for the two outputs to agree.
        /// </summary>
        public List<PersistentObject> Objects { get; set; } = new List<PersistentObject>();

        private System.ComponentModel.IContainer components = null;

        public ExportDataGridForm(PanDataGridView panDataGridView)
        {
            // Must run first, because the radio buttons and text boxes labelled below are created
            // here.
            InitializeComponent();
            PanDataGridView = panDataGridView;

            // This count comes from the grid's Objects collection, while the "all" branch of
            // exportButton_Click reads the grid's rows.
            exportAllRadioButton.Text = $"Alle ({PanDataGridView.Objects.Count} Zeilen)";
            exportVisibleRadioButton.Text = $"Sichtbare ({PanDataGridView.VisibleRowsCount} Zeilen)";
            // Counts distinct rows touched by the selected cells, e.g. three cells spread over two
            // rows give "2 Zeilen".
            exportSelectionRadioButton.Text = $"Ausgewählte ({PanDataGridView.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Distinct().OfType<PanDataGridViewRow>().Count()} Zeilen)";

            // CreateCsv falls back to these same defaults when a box is cleared, so an emptied box
            // gives the shown value.
            csvSeparatorTextBox.Text = CsvFile.DefaultSeparator.ToString();
            csvQuoteTextBox.Text = CsvFile.DefaultQuote.ToString();
        }

        /// <summary>
        /// Returns true once content reaches the clipboard or a file. Returns false when the user
        /// declines to overwrite or neither target is checked.
        /// </summary>
        public bool Export(string content, string filetype)
        {
            var exported = false;
            if (clipboardRadioButton.Checked)
            {
                // Content is copied as plain text. No file is written and the open-after-export
                // option is ignored.
                Clipboard.SetText(content);
                Globals.Success("Daten erfolgreich in Zwischenablage kopiert.");
                exported = true;
            }
            else if (fileRadioButton.Checked)
            {
                // The ".[fileEnding]" placeholder comes from pickFolderButton_Click and becomes
                // the format's extension. A path typed without it is used unchanged.
                var file = fileTextBox.Text.Replace(".[fileEnding]", "." + filetype);
                // Declining the overwrite returns false, which keeps the dialog open.
                if (!File.Exists(file) || Globals.Ask("Datei schon vorhanden.", "Möchten Sie die Datei überschreiben?"))
                {
                    // Any exception from the write propagates before the success message and
                    // before exported is set.
                    FileTools.WriteText(file, content, "UTF-8");
                    Globals.Success("Daten erfolgreich exportiert.");
                    if (openFileAfterExportCheckBox.Checked)
                    {
                        // Runs only after the write returned, so the file exists when it is
                        // opened.
                        SystemTools.Open(file);
                    }

                    exported = true;
                }
            }

            return exported;
        }

        /// <summary>
        /// Same flow as Export, but the file is written by CsvFile.Save with UTF-8.
        /// </summary>
        private bool CsvExport()
        {
            var exported = false;
            // The CSV text is built before the target is checked, so it is also built when neither
            // target radio button is checked.
            var csv = CreateCsv(PanDataGridView, Rows, csvSeparatorTextBox.Text, csvQuoteTextBox.Text, csvShowHeaderCheckBox.Checked);
            if (clipboardRadioButton.Checked)
            {
                Clipboard.SetText(csv.CsvString);
                Globals.Success("Daten erfolgreich in Zwischenablage kopiert.");
                exported = true;
            }
            else if (fileRadioButton.Checked)
            {
                // The extension is always csv here, whatever was typed in place of the
                // placeholder.
                var file = fileTextBox.Text.Replace(".[fileEnding]", ".csv");
                if (!File.Exists(file) || Globals.Ask("Datei schon vorhanden.", "Möchten Sie die Datei überschreiben?"))
                {
                    // Same placeholder rule as Export; a typed path without the placeholder is
                    // used unchanged.
                    csv.Save(file, Encoding.UTF8);
                    Globals.Success("Daten erfolgreich exportiert.");
                    if (openFileAfterExportCheckBox.Checked)
                    {
                        SystemTools.Open(file);
                    }

                    exported = true;
                }
            }

            return exported;
        }

        /// <summary>
        /// Builds CSV text for the given rows. The header has a field for every column, in column
        /// index order, holding the name of a visible column and empty for a hidden one.
        /// </summary>
        public static CsvFile CreateCsv(PanDataGridView panDataGridView, List<PanDataGridViewRow> rows, string separator, string quote, bool showHeader)
        {
            // Only the first character of each box is used, and an empty or whitespace-only box
            // falls back to the CsvFile default. A typed tab is whitespace, so it also gives the
            // default separator.
            var csv = new CsvFile(!string.IsNullOrWhiteSpace(separator) ? separator.First() : CsvFile.DefaultSeparator, !string.IsNullOrWhiteSpace(quote) ? quote.First() : CsvFile.DefaultQuote);
            // Header fields use the column Name, not HeaderText. Example: columns A (visible), B
            // (hidden), C (visible) with separator ';' give the line "A;;C".
            if (showHeader)
            {
                csv.AddLine(panDataGridView.Columns.Cast<DataGridViewColumn>().Select(c => c.Visible ? c.Name : "").Join(csv.Separator.ToString()));
            }

            // Rows are written in list order. Each line has exactly one field per grid column,
            // matching the header's field count.
            foreach (var row in rows)
            {
                // Every cell adds a field, so hidden or null cells become empty fields and the
                // column positions stay fixed.
                csv.AddLine(row.Cells.Cast<DataGridViewCell>().Select(c => c.Visible && c.Value != null ? c.Value.ToString() : "").Join(csv.Separator.ToString()));
            }

            return csv;
        }

        private bool ExcelExport()
        {
            var exported = false;
            if (clipboardRadioButton.Checked)
            {
                // Tab-separated text splits into cells when pasted into a spreadsheet.
                var csv = new CsvFile('\t', ' ');
                // Same header rule as CreateCsv: a visible column gives its Name, a hidden one an
                // empty field.
                if (excelShowHeaderCheckBox.Checked)
                {
                    csv.AddLine(PanDataGridView.Columns.Cast<DataGridViewColumn>().Select(c => c.Visible ? c.Name : "").Join(csv.Separator.ToString()));
                }

                // Rows is enumerated as DataGridViewRow, which is enough here because only Cells
                // is read.
                foreach (DataGridViewRow row in Rows)
                {
                    csv.AddLine(row.Cells.Cast<DataGridViewCell>().Select(c => c.Visible && c.Value != null ? c.Value.ToString() : "").Join(csv.Separator.ToString()));
                }

                Clipboard.SetText(csv.CsvString);
                Globals.Success("Daten erfolgreich in Zwischenablage kopiert.");
                exported = true;
            }
            else if (fileRadioButton.Checked)
            {
                // Declared outside the try so the finally block can close it.
                ExcelFile excel = null;
                try
                {
                    // The extension is fixed to xlsx, whatever format name the user expects.
                    var file = fileTextBox.Text.Replace(".[fileEnding]", ".xlsx");
                    if (!File.Exists(file) || Globals.Ask("Datei schon vorhanden.", "Möchten Sie die Datei überschreiben?"))
                    {
                        // The Excel file is built from Objects, not Rows, so exportButton_Click
                        // must fill both lists for the chosen scope.
                        excel = CreateExcel(PanDataGridView, Objects, excelShowHeaderCheckBox.Checked);
                        // The workbook is built only after the overwrite question is answered, so
                        // declining builds nothing.
                        excel.SaveAs(file);
                        Globals.Success("Daten erfolgreich exportiert.");
                        if (openFileAfterExportCheckBox.Checked)
                        {
                            SystemTools.Open(file);
                        }

                        exported = true;
                    }
                }
                finally
                {
                    // Runs even when SaveAs throws. excel stays null when the user declines to
                    // overwrite.
                    excel?.Close();
                }
            }

            return exported;
        }

        /// <summary>
        /// One Excel column per visible PanColumn, using its Property for the value and its Title
        /// for the header.
        /// </summary>
        public static ExcelFile CreateExcel(PanDataGridView panDataGridView, List<PersistentObject> objects, bool showHeader)
        {
            // Columns come from PanColumns in its own enumeration order. Headers use Title, so
            // they can differ from the Name-based headers of CSV, the clipboard and HTML.
            var excel = new ExcelFile();
            var xlsColumnInfos = new List<XlsColumnInfo>();
            foreach (var column in panDataGridView.PanColumns.Where(c => c.Value.Visible))
            {
                xlsColumnInfos.Add(new XlsColumnInfo(column.Value.Property, column.Value.Title));
            }

            // Rows come from the PersistentObject list through each column's Property, not from
            // cell values.
            excel.SetData(objects, xlsColumnInfos, showHeader);
            return excel;
        }

        private bool JsonExport()
        {
            // Each row becomes one JSON object keyed by column Name. Null cell values become empty
            // strings, so every value is a string.
            var json = new JsonArray();
            foreach (DataGridViewRow row in Rows)
            {
                var jsonObject = new JsonObject();

                // Recomputed for each row. It depends only on the columns, so every object gets
                // the same keys in the same order.
                var columnNames = PanDataGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToList();
                var j = 0;
                foreach (var columnName in columnNames)
                {
                    // The j-th name and the j-th value pair up because both lists keep column
                    // index order and apply the same Visible filter. Changing either filter breaks
                    // the pairing.
                    var values = row.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => c.Value != null ? c.Value.ToString() : "").ToList();
                    // Example: visible columns X and Z with values 1 and null give { "X": "1",
                    // "Z": "" }.
                    jsonObject[columnName] = values[j];
                    j++;
                }

                // JsonArray.New appends the object as the next array element.
                json[JsonArray.New] = jsonObject;
            }

            // Both branches get the same data. The checkbox only chooses between the indented and
            // the compact text.
            return Export(jsonBeautifyCheckBox.Checked ? json.Beautify() : json.JsonString, "json");
        }

        private bool XmlExport()
        {
            // The text goes through Export, so the path placeholder becomes ".xml".
            var xml = CreateXml(PanDataGridView, Rows, xmlIncludeXSDCheckBox.Checked);

            return Export(xml, "xml");
        }

        public static string CreateXml(PanDataGridView panDataGridView, List<PanDataGridViewRow> rows, bool includeXSD)
        {
            var xml = new StringBuilder();

            // Every line ends in CRLF and nested elements are indented with tabs.
            xml.Append("<table>\r\n");
            if (includeXSD)
            {
                // The schema goes right after the opening tag, ahead of all rows.
                xml.Append(panDataGridView.IncludedXsd);
            }

            foreach (var row in rows)
            {
                // Null entries in rows are skipped and add no element.
                if (row == null) continue;
                xml.Append("\t<row>\r\n");
                // Visible columns in column index order. Only the column's Visible flag is
                // checked, not the cell's or the row's.
                foreach (var column in panDataGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible))
                {
                    // Element names are derived from HeaderText, and the same tag text closes the
                    // element.
                    xml.Append("\t\t<" + column.HeaderText.ToTag() + ">");
                    // Xml here is the alias from the using directive. The raw cell value, not its
                    // displayed text, is converted.
                    xml.Append(Xml.ToXml(row.Cells[column.Index].Value));
                    xml.Append("</" + column.HeaderText.ToTag() + ">\r\n");
                }

                xml.Append("\t</row>\r\n");
            }


            // The closing tag is written even when rows is empty, giving a table with no row
            // elements.
            xml.Append("</table>\r\n");

            return xml.ToString();
        }

        private bool HtmlExport()
        {
            // The same flag controls the border style of the table, the header cells, the rows and
            // the data cells.
            var bordered = htmlShowBordersCheckBox.Checked;

            // The table root; each Add below appends a child under it in call order.
            var htmlUl = new HTMLTag("table", false)
            {
                Style = "max-width: 100%; overflow: scroll; max-width: 100%; " + (bordered ? "border: 1px solid black;" : "")
            };

            // The header row comes first and has one th per visible column, holding the column
            // Name.
            var htmlLiTitle = htmlUl.Add("tr", false);
            foreach (var column in PanDataGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible))
            {
                var htmlA2 = htmlLiTitle.Add("th", false);
                htmlA2.Style = bordered ? "border: 1px solid black;" : "";
                htmlA2.ContentText = column.Name;
            }

            // Rows are written in list order after the header row.
            foreach (var row in Rows)
            {
                var htmlLi = htmlUl.Add("tr", false);
                htmlLi.Style = bordered ? "border: 1px solid black;" : "";
                // Every cell of a visible column becomes a td, matching the header row.
                foreach (var cell in row.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible))
                {
                    var htmlA = htmlLi.Add("td", false);
                    htmlA.Style = bordered ? "border: 1px solid black;" : "";

                    var value = cell.Value;
                    // Images are embedded as data URLs at their pixel size. Text alignment is
                    // taken only from a PanImageColumnInfo. NotSet or any other column type leaves
                    // the cell without text-align.
                    var image = value as Image;
                    if (image != null)
                    {
                        // The img tag is added with true and the other tags with false. Its width
                        // and height come from the image's pixel size.
                        var htmlImage = htmlA.Add("img", true);
                        htmlImage["width"] = image.Width.ToString();
                        htmlImage["height"] = image.Height.ToString();
                        htmlImage["src"] = image.GetDataURL();
                        // Only an image column whose Info is a PanImageColumnInfo gives an
                        // alignment; other columns get NotSet.
                        var imageCol = (cell.OwningColumn as PanDataGridViewImageColumn)?.Info as PanImageColumnInfo;
                        var alignment = imageCol?.Alignment ?? DataGridViewContentAlignment.NotSet;
                        if (alignment == DataGridViewContentAlignment.TopLeft
                            || alignment == DataGridViewContentAlignment.MiddleLeft
                            || alignment == DataGridViewContentAlignment.BottomLeft)
                        {
                            htmlA.Style += " text-align: left;";
                        }
                        else if (alignment == DataGridViewContentAlignment.TopCenter
                                 || alignment == DataGridViewContentAlignment.MiddleCenter
                                 || alignment == DataGridViewContentAlignment.BottomCenter)
                        {
                            htmlA.Style += " text-align: center;";
                        }
                        else if (alignment == DataGridViewContentAlignment.TopRight
                                 || alignment == DataGridViewContentAlignment.MiddleRight
                                 || alignment == DataGridViewContentAlignment.BottomRight)
                        {
                            htmlA.Style += " text-align: right;";
                        }
                    }
                    else
                    {
                        // Null values become empty cells, so every row keeps one td per visible
                        // column.
                        htmlA.ContentText = value?.ToString() ?? "";
                    }
                }
            }

            // Sent through Export, so the placeholder becomes ".html".
            return Export(htmlUl.ToString(), "html");
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset in finally, so a throwing export never leaves the form stuck in loading
                // state.
                Loading = true;

                var exported = false;
                // exportVisibleRadioButton is checked in the designer, so one of the three
                // branches normally runs. Otherwise Rows and Objects keep their previous contents.
                if (exportAllRadioButton.Checked)
                {
                    // The cast makes the call use the DataGridView member for Rows.
                    Rows = ((DataGridView) PanDataGridView).Rows.OfType<PanDataGridViewRow>().ToList();
                    // All objects of the grid, in the order of its Objects collection.
                    Objects = PanDataGridView.Objects.Cast<PersistentObject>().ToList();
                }
                else if (exportSelectionRadioButton.Checked)
                {
                    // Distinct rows of the selected cells, matching the count shown on the radio
                    // button.
                    Rows = ((DataGridView) PanDataGridView).SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Distinct().OfType<PanDataGridViewRow>().ToList();
                    // Objects come from the grid's SelectedObjects, while Rows come from the
                    // selected cells.
                    Objects = PanDataGridView.SelectedObjects.Cast<PersistentObject>().ToList();
                }
                else if (exportVisibleRadioButton.Checked)
                {
                    // OfType drops rows that are not PanDataGridViewRow instances.
                    Rows = PanDataGridView.VisibleRows.OfType<PanDataGridViewRow>().ToList();
                    // Objects come from the same visible rows, so Rows and Objects line up one to
                    // one.
                    Objects = PanDataGridView.VisibleRows.OfType<PanDataGridViewRow>().Select(r => r.PersistentObject).ToList();
                }

                // Without a path nothing is exported. exported stays false and the dialog remains
                // open.
                if (fileRadioButton.Checked && string.IsNullOrWhiteSpace(fileTextBox.Text))
                {
                    fileTextBox.ExplainAlways("Bitte geben Sie einen Export-Pfad an.");
                }
                else if (excelTabItem.IsSelected)
                {
                    // The tabs are tested in this order. Only one tab is selected at a time, so
                    // the order does not change which method runs.
                    exported = ExcelExport();
                }
                else if (csvTabItem.IsSelected)
                {
                    exported = CsvExport();
                }
                else if (jsonTabItem.IsSelected)
                {
                    exported = JsonExport();
                }
                else if (xmlTabItem.IsSelected)
                {
                    exported = XmlExport();
                }
                else if (htmlTabItem.IsSelected)
                {
                    exported = HtmlExport();
                }

                // Only a completed export closes the dialog. Clipboard exports always count as
                // completed.
                if (exported)
                {
                    // A cancelled overwrite or a missing path returns false, so the dialog stays
                    // open for another try.
                    Close();
                }
            }
            finally
            {
                // Runs even when a format method throws, so the form leaves the loading state.
                Loading = false;
            }
        }

        private void pickFolderButton_Click(object sender, EventArgs e)
        {
            // A blank or empty result from the dialog leaves the current path unchanged.
            var folder = Globals.ChooseDirectory(null, "Ordner wählen");
            if (!string.IsNullOrWhiteSpace(folder))
            {
                // The placeholder is replaced with the extension of the chosen format at export
                // time.
                fileTextBox.Text = folder + @"\export.[fileEnding]";
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes without exporting and without touching Rows or Objects.
            Close();
        }

        private void fileRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // targetFilePanel starts disabled because the clipboard target is checked by default.
            targetFilePanel.Enabled = true;
        }

        private void clipboardRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Runs whenever the clipboard button's Checked state changes, in either direction, and
            // always sets Enabled to false.
            targetFilePanel.Enabled = false;
        }

        #region Generated Code

        /// <summary>
        /// components holds the tab items created with this.components in InitializeComponent, so
        /// disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting state: the clipboard target and the visible scope are checked, the
        /// file panel is disabled, the tab control starts at index 0, every option checkbox is
        /// checked, and the separator and quote boxes accept one character. The tab items are added
        /// to the tab control in the order CSV, Excel, JSON, XML, HTML.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportDataGridForm));
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.targetFilePanel = new System.Windows.Forms.Panel();
            this.fileTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.openFileAfterExportCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.pickFolderButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.clipboardRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.fileRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.exportAllRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.exportSelectionRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.exportVisibleRadioButton = new Valtevel.Gui.Controls.Input.PanRadioButton();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.panLabel2 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panTabControl1 = new Valtevel.Gui.Controls.PanTabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.csvShowHeaderCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.csvQuoteTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.panLabel4 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.csvSeparatorTextBox = new Valtevel.Gui.Controls.PanTextBox();
            this.panLabel3 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.csvTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.htmlShowBordersCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.htmlTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.excelShowHeaderCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.excelTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.xmlIncludeXSDCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.xmlTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.jsonBeautifyCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.jsonTabItem = new DevComponents.DotNetBar.TabItem(this.components);
            this.bottomPanel = new Valtevel.Gui.Controls.PanPanel();
            this.cancelButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.exportButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.panPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.targetFilePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).BeginInit();
            this.panTabControl1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPanel1
            // 
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panPanel1.Controls.Add(this.panel2);
            this.panPanel1.Controls.Add(this.panel3);
            this.panPanel1.Controls.Add(this.panTabControl1);
            this.panPanel1.Controls.Add(this.bottomPanel);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPanel1.Location = new System.Drawing.Point(0, 0);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(554, 361);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 0;
            this.panPanel1.Transparent = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.targetFilePanel);
            this.panel2.Controls.Add(this.panLabel1);
            this.panel2.Controls.Add(this.clipboardRadioButton);
            this.panel2.Controls.Add(this.fileRadioButton);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.line1);
            this.panel2.Controls.Add(this.panLabel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(554, 193);
            this.panel2.TabIndex = 32;
            // 
            // targetFilePanel
            // 
            this.targetFilePanel.Controls.Add(this.fileTextBox);
            this.targetFilePanel.Controls.Add(this.openFileAfterExportCheckBox);
            this.targetFilePanel.Controls.Add(this.pickFolderButton);
            this.targetFilePanel.Enabled = false;
            this.targetFilePanel.Location = new System.Drawing.Point(71, 74);
            this.targetFilePanel.Name = "targetFilePanel";
            this.targetFilePanel.Size = new System.Drawing.Size(471, 20);
            this.targetFilePanel.TabIndex = 29;
            // 
            // fileTextBox
            // 
            this.fileTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.fileTextBox.Border.Class = "TextBoxBorder";
            this.fileTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fileTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.fileTextBox.EditingControlDataGridView = null;
            this.fileTextBox.EditingControlFormattedValue = null;
            this.fileTextBox.EditingControlRowIndex = 0;
            this.fileTextBox.EditingControlValueChanged = false;
            this.fileTextBox.EditingPanelCursor = null;
            this.fileTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.fileTextBox.ForeColor = System.Drawing.Color.Black;
            this.fileTextBox.Location = new System.Drawing.Point(0, 0);
            this.fileTextBox.MaxValue = null;
            this.fileTextBox.MinValue = null;
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.NullIfEmpty = false;
            this.fileTextBox.NumberFormat = null;
            this.fileTextBox.NumberUnit = null;
            this.fileTextBox.Owner = null;
            this.fileTextBox.PreventEnterBeep = true;
            this.fileTextBox.PropertyDescription = null;
            this.fileTextBox.PropertyLabel = null;
            this.fileTextBox.PropertyName = null;
            this.fileTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.fileTextBox.Size = new System.Drawing.Size(319, 20);
            this.fileTextBox.TabIndex = 27;
            // 
            // openFileAfterExportCheckBox
            // 
            // 
            // 
            // 
            this.openFileAfterExportCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.openFileAfterExportCheckBox.FilterOnFalse = null;
            this.openFileAfterExportCheckBox.FilterOnTrue = null;
            this.openFileAfterExportCheckBox.HelpText = null;
            this.openFileAfterExportCheckBox.Location = new System.Drawing.Point(351, 0);
            this.openFileAfterExportCheckBox.Name = "openFileAfterExportCheckBox";
            this.openFileAfterExportCheckBox.Owner = null;
            this.openFileAfterExportCheckBox.PropertyDescription = null;
            this.openFileAfterExportCheckBox.PropertyLabel = null;
            this.openFileAfterExportCheckBox.PropertyName = null;
            this.openFileAfterExportCheckBox.Size = new System.Drawing.Size(120, 20);
            this.openFileAfterExportCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.openFileAfterExportCheckBox.TabIndex = 15;
            this.openFileAfterExportCheckBox.Text = "Nach Export öffnen";
            this.openFileAfterExportCheckBox.UserProperties = null;
            // 
            // pickFolderButton
            // 
            this.pickFolderButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.pickFolderButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.pickFolderButton.Image = global::Valtevel.Properties.Resources.Folder_16x16;
            this.pickFolderButton.Location = new System.Drawing.Point(325, 0);
            this.pickFolderButton.Name = "pickFolderButton";
            this.pickFolderButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.pickFolderButton.Size = new System.Drawing.Size(20, 20);
            this.pickFolderButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pickFolderButton.TabIndex = 28;
            this.pickFolderButton.Click += new System.EventHandler(this.pickFolderButton_Click);
            // 
            // panLabel1
            // 
            // 
            // 
            // 
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Location = new System.Drawing.Point(15, 14);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(51, 28);
            this.panLabel1.TabIndex = 5;
            this.panLabel1.Text = "Ausgabe";
            // 
            // clipboardRadioButton
            // 
            this.clipboardRadioButton.Assembly = null;
            this.clipboardRadioButton.Checked = true;
            this.clipboardRadioButton.IsNullable = false;
            this.clipboardRadioButton.Location = new System.Drawing.Point(15, 48);
            this.clipboardRadioButton.Name = "clipboardRadioButton";
            this.clipboardRadioButton.Owner = null;
            this.clipboardRadioButton.PersistentObject = null;
            this.clipboardRadioButton.PropertyDescription = null;
            this.clipboardRadioButton.PropertyLabel = null;
            this.clipboardRadioButton.PropertyName = null;
            this.clipboardRadioButton.ReadOnly = false;
            this.clipboardRadioButton.Size = new System.Drawing.Size(123, 20);
            this.clipboardRadioButton.StaticType = null;
            this.clipboardRadioButton.TabIndex = 6;
            this.clipboardRadioButton.TabStop = true;
            this.clipboardRadioButton.Text = "Zwischenablage";
            this.clipboardRadioButton.UseVisualStyleBackColor = true;
            this.clipboardRadioButton.Value = null;
            this.clipboardRadioButton.CheckedChanged += new System.EventHandler(this.clipboardRadioButton_CheckedChanged);
            // 
            // fileRadioButton
            // 
            this.fileRadioButton.Assembly = null;
            this.fileRadioButton.IsNullable = false;
            this.fileRadioButton.Location = new System.Drawing.Point(15, 74);
            this.fileRadioButton.Name = "fileRadioButton";
            this.fileRadioButton.Owner = null;
            this.fileRadioButton.PersistentObject = null;
            this.fileRadioButton.PropertyDescription = null;
            this.fileRadioButton.PropertyLabel = null;
            this.fileRadioButton.PropertyName = null;
            this.fileRadioButton.ReadOnly = false;
            this.fileRadioButton.Size = new System.Drawing.Size(50, 20);
            this.fileRadioButton.StaticType = null;
            this.fileRadioButton.TabIndex = 7;
            this.fileRadioButton.Text = "Datei";
            this.fileRadioButton.UseVisualStyleBackColor = true;
            this.fileRadioButton.Value = null;
            this.fileRadioButton.CheckedChanged += new System.EventHandler(this.fileRadioButton_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.exportAllRadioButton);
            this.panel1.Controls.Add(this.exportSelectionRadioButton);
            this.panel1.Controls.Add(this.exportVisibleRadioButton);
            this.panel1.Location = new System.Drawing.Point(15, 162);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 24);
            this.panel1.TabIndex = 23;
            // 
            // exportAllRadioButton
            // 
            this.exportAllRadioButton.Assembly = null;
            this.exportAllRadioButton.AutoSize = true;
            this.exportAllRadioButton.IsNullable = false;
            this.exportAllRadioButton.Location = new System.Drawing.Point(3, 3);
            this.exportAllRadioButton.Name = "exportAllRadioButton";
            this.exportAllRadioButton.Owner = null;
            this.exportAllRadioButton.PersistentObject = null;
            this.exportAllRadioButton.PropertyDescription = null;
            this.exportAllRadioButton.PropertyLabel = null;
            this.exportAllRadioButton.PropertyName = null;
            this.exportAllRadioButton.ReadOnly = false;
            this.exportAllRadioButton.Size = new System.Drawing.Size(47, 17);
            this.exportAllRadioButton.StaticType = null;
            this.exportAllRadioButton.TabIndex = 12;
            this.exportAllRadioButton.Text = "Alles";
            this.exportAllRadioButton.UseVisualStyleBackColor = true;
            this.exportAllRadioButton.Value = null;
            // 
            // exportSelectionRadioButton
            // 
            this.exportSelectionRadioButton.Assembly = null;
            this.exportSelectionRadioButton.AutoSize = true;
            this.exportSelectionRadioButton.IsNullable = false;
            this.exportSelectionRadioButton.Location = new System.Drawing.Point(265, 3);
            this.exportSelectionRadioButton.Name = "exportSelectionRadioButton";
            this.exportSelectionRadioButton.Owner = null;
            this.exportSelectionRadioButton.PersistentObject = null;
            this.exportSelectionRadioButton.PropertyDescription = null;
            this.exportSelectionRadioButton.PropertyLabel = null;
            this.exportSelectionRadioButton.PropertyName = null;
            this.exportSelectionRadioButton.ReadOnly = false;
            this.exportSelectionRadioButton.Size = new System.Drawing.Size(65, 17);
            this.exportSelectionRadioButton.StaticType = null;
            this.exportSelectionRadioButton.TabIndex = 11;
            this.exportSelectionRadioButton.Text = "Auswahl";
            this.exportSelectionRadioButton.UseVisualStyleBackColor = true;
            this.exportSelectionRadioButton.Value = null;
            // 
            // exportVisibleRadioButton
            // 
            this.exportVisibleRadioButton.Assembly = null;
            this.exportVisibleRadioButton.AutoSize = true;
            this.exportVisibleRadioButton.Checked = true;
            this.exportVisibleRadioButton.IsNullable = false;
            this.exportVisibleRadioButton.Location = new System.Drawing.Point(119, 3);
            this.exportVisibleRadioButton.Name = "exportVisibleRadioButton";
            this.exportVisibleRadioButton.Owner = null;
            this.exportVisibleRadioButton.PersistentObject = null;
            this.exportVisibleRadioButton.PropertyDescription = null;
            this.exportVisibleRadioButton.PropertyLabel = null;
            this.exportVisibleRadioButton.PropertyName = null;
            this.exportVisibleRadioButton.ReadOnly = false;
            this.exportVisibleRadioButton.Size = new System.Drawing.Size(75, 17);
            this.exportVisibleRadioButton.StaticType = null;
            this.exportVisibleRadioButton.TabIndex = 13;
            this.exportVisibleRadioButton.TabStop = true;
            this.exportVisibleRadioButton.Text = "Sichtbares";
            this.exportVisibleRadioButton.UseVisualStyleBackColor = true;
            this.exportVisibleRadioButton.Value = null;
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(15, 99);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(527, 23);
            this.line1.TabIndex = 9;
            this.line1.Text = "line1";
            // 
            // panLabel2
            // 
            // 
            // 
            // 
            this.panLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel2.Location = new System.Drawing.Point(15, 128);
            this.panLabel2.Name = "panLabel2";
            this.panLabel2.PropertyDescription = null;
            this.panLabel2.PropertyFormat = null;
            this.panLabel2.PropertyName = null;
            this.panLabel2.ReadOnly = false;
            this.panLabel2.Size = new System.Drawing.Size(51, 28);
            this.panLabel2.TabIndex = 10;
            this.panLabel2.Text = "Auswahl";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 193);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(554, 1);
            this.panel3.TabIndex = 51;
            // 
            // panTabControl1
            // 
            this.panTabControl1.AllowItemPopout = true;
            this.panTabControl1.BackColor = System.Drawing.Color.White;
            this.panTabControl1.CanReorderTabs = true;
            this.panTabControl1.CfgHeight = 0;
            this.panTabControl1.CfgWidth = 0;
            this.panTabControl1.Controls.Add(this.tabControlPanel2);
            this.panTabControl1.Controls.Add(this.tabControlPanel5);
            this.panTabControl1.Controls.Add(this.tabControlPanel1);
            this.panTabControl1.Controls.Add(this.tabControlPanel4);
            this.panTabControl1.Controls.Add(this.tabControlPanel3);
            this.panTabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panTabControl1.FixedTabSize = new System.Drawing.Size(0, 33);
            this.panTabControl1.ForeColor = System.Drawing.Color.Black;
            this.panTabControl1.Location = new System.Drawing.Point(0, 194);
            this.panTabControl1.Name = "panTabControl1";
            this.panTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.panTabControl1.SelectedTabIndex = 0;
            this.panTabControl1.Size = new System.Drawing.Size(554, 125);
            this.panTabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005;
            // 
            // 
            // 
            // 
            // 
            // 
            this.panTabControl1.TabCloseButtonHot = ((System.Drawing.Image)(resources.GetObject("panTabControl1.TabCloseButtonHot")));
            this.panTabControl1.TabCloseButtonNormal = ((System.Drawing.Image)(resources.GetObject("panTabControl1.TabCloseButtonNormal")));
            this.panTabControl1.TabIndex = 4;
            this.panTabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.panTabControl1.Tabs.Add(this.csvTabItem);
            this.panTabControl1.Tabs.Add(this.excelTabItem);
            this.panTabControl1.Tabs.Add(this.jsonTabItem);
            this.panTabControl1.Tabs.Add(this.xmlTabItem);
            this.panTabControl1.Tabs.Add(this.htmlTabItem);
            this.panTabControl1.TabStop = false;
            this.panTabControl1.TempTab = null;
            this.panTabControl1.Text = "panTabControl1";
            this.panTabControl1.UserPropertiesEnabled = true;
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.csvShowHeaderCheckBox);
            this.tabControlPanel2.Controls.Add(this.csvQuoteTextBox);
            this.tabControlPanel2.Controls.Add(this.panLabel4);
            this.tabControlPanel2.Controls.Add(this.csvSeparatorTextBox);
            this.tabControlPanel2.Controls.Add(this.panLabel3);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Size = new System.Drawing.Size(554, 87);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 5;
            this.tabControlPanel2.TabItem = this.csvTabItem;
            // 
            // csvShowHeaderCheckBox
            // 
            this.csvShowHeaderCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.csvShowHeaderCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.csvShowHeaderCheckBox.Checked = true;
            this.csvShowHeaderCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.csvShowHeaderCheckBox.CheckValue = "Y";
            this.csvShowHeaderCheckBox.FilterOnFalse = null;
            this.csvShowHeaderCheckBox.FilterOnTrue = null;
            this.csvShowHeaderCheckBox.HelpText = null;
            this.csvShowHeaderCheckBox.Location = new System.Drawing.Point(12, 3);
            this.csvShowHeaderCheckBox.Name = "csvShowHeaderCheckBox";
            this.csvShowHeaderCheckBox.Owner = null;
            this.csvShowHeaderCheckBox.PropertyDescription = null;
            this.csvShowHeaderCheckBox.PropertyLabel = null;
            this.csvShowHeaderCheckBox.PropertyName = null;
            this.csvShowHeaderCheckBox.Size = new System.Drawing.Size(177, 23);
            this.csvShowHeaderCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.csvShowHeaderCheckBox.TabIndex = 10;
            this.csvShowHeaderCheckBox.Text = "Spaltenüberschriften anzeigen";
            this.csvShowHeaderCheckBox.UserProperties = null;
            // 
            // csvQuoteTextBox
            // 
            this.csvQuoteTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.csvQuoteTextBox.Border.Class = "TextBoxBorder";
            this.csvQuoteTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.csvQuoteTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.csvQuoteTextBox.EditingControlDataGridView = null;
            this.csvQuoteTextBox.EditingControlFormattedValue = null;
            this.csvQuoteTextBox.EditingControlRowIndex = 0;
            this.csvQuoteTextBox.EditingControlValueChanged = false;
            this.csvQuoteTextBox.EditingPanelCursor = null;
            this.csvQuoteTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.csvQuoteTextBox.ForeColor = System.Drawing.Color.Black;
            this.csvQuoteTextBox.Location = new System.Drawing.Point(69, 58);
            this.csvQuoteTextBox.MaxLength = 1;
            this.csvQuoteTextBox.MaxValue = null;
            this.csvQuoteTextBox.MinValue = null;
            this.csvQuoteTextBox.Name = "csvQuoteTextBox";
            this.csvQuoteTextBox.NullIfEmpty = false;
            this.csvQuoteTextBox.NumberFormat = null;
            this.csvQuoteTextBox.NumberUnit = null;
            this.csvQuoteTextBox.Owner = null;
            this.csvQuoteTextBox.PreventEnterBeep = true;
            this.csvQuoteTextBox.PropertyDescription = null;
            this.csvQuoteTextBox.PropertyLabel = null;
            this.csvQuoteTextBox.PropertyName = null;
            this.csvQuoteTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.csvQuoteTextBox.Size = new System.Drawing.Size(33, 20);
            this.csvQuoteTextBox.TabIndex = 9;
            // 
            // panLabel4
            // 
            this.panLabel4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.panLabel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel4.Location = new System.Drawing.Point(12, 58);
            this.panLabel4.Name = "panLabel4";
            this.panLabel4.PropertyDescription = null;
            this.panLabel4.PropertyFormat = null;
            this.panLabel4.PropertyName = null;
            this.panLabel4.ReadOnly = false;
            this.panLabel4.Size = new System.Drawing.Size(51, 20);
            this.panLabel4.TabIndex = 8;
            this.panLabel4.Text = "Quote";
            // 
            // csvSeparatorTextBox
            // 
            this.csvSeparatorTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.csvSeparatorTextBox.Border.Class = "TextBoxBorder";
            this.csvSeparatorTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.csvSeparatorTextBox.DisabledBackColor = System.Drawing.Color.White;
            this.csvSeparatorTextBox.EditingControlDataGridView = null;
            this.csvSeparatorTextBox.EditingControlFormattedValue = null;
            this.csvSeparatorTextBox.EditingControlRowIndex = 0;
            this.csvSeparatorTextBox.EditingControlValueChanged = false;
            this.csvSeparatorTextBox.EditingPanelCursor = null;
            this.csvSeparatorTextBox.ErrorColor = System.Drawing.Color.DarkRed;
            this.csvSeparatorTextBox.ForeColor = System.Drawing.Color.Black;
            this.csvSeparatorTextBox.Location = new System.Drawing.Point(69, 32);
            this.csvSeparatorTextBox.MaxLength = 1;
            this.csvSeparatorTextBox.MaxValue = null;
            this.csvSeparatorTextBox.MinValue = null;
            this.csvSeparatorTextBox.Name = "csvSeparatorTextBox";
            this.csvSeparatorTextBox.NullIfEmpty = false;
            this.csvSeparatorTextBox.NumberFormat = null;
            this.csvSeparatorTextBox.NumberUnit = null;
            this.csvSeparatorTextBox.Owner = null;
            this.csvSeparatorTextBox.PreventEnterBeep = true;
            this.csvSeparatorTextBox.PropertyDescription = null;
            this.csvSeparatorTextBox.PropertyLabel = null;
            this.csvSeparatorTextBox.PropertyName = null;
            this.csvSeparatorTextBox.PropertyType = Valtevel.Gui.Controls.PanTextBox.DataType.Text;
            this.csvSeparatorTextBox.Size = new System.Drawing.Size(33, 20);
            this.csvSeparatorTextBox.TabIndex = 7;
            // 
            // panLabel3
            // 
            this.panLabel3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.panLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel3.Location = new System.Drawing.Point(12, 32);
            this.panLabel3.Name = "panLabel3";
            this.panLabel3.PropertyDescription = null;
            this.panLabel3.PropertyFormat = null;
            this.panLabel3.PropertyName = null;
            this.panLabel3.ReadOnly = false;
            this.panLabel3.Size = new System.Drawing.Size(51, 20);
            this.panLabel3.TabIndex = 6;
            this.panLabel3.Text = "Separator";
            // 
            // csvTabItem
            // 
            this.csvTabItem.AttachedControl = this.tabControlPanel2;
            this.csvTabItem.Image = ((System.Drawing.Image)(resources.GetObject("csvTabItem.Image")));
            this.csvTabItem.Name = "csvTabItem";
            this.csvTabItem.Text = "CSV";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.htmlShowBordersCheckBox);
            this.tabControlPanel5.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Size = new System.Drawing.Size(554, 87);
            // 
            // 
            // 
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 35;
            this.tabControlPanel5.TabItem = this.htmlTabItem;
            // 
            // htmlShowBordersCheckBox
            // 
            this.htmlShowBordersCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.htmlShowBordersCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.htmlShowBordersCheckBox.Checked = true;
            this.htmlShowBordersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.htmlShowBordersCheckBox.CheckValue = "Y";
            this.htmlShowBordersCheckBox.FilterOnFalse = null;
            this.htmlShowBordersCheckBox.FilterOnTrue = null;
            this.htmlShowBordersCheckBox.HelpText = null;
            this.htmlShowBordersCheckBox.Location = new System.Drawing.Point(12, 3);
            this.htmlShowBordersCheckBox.Name = "htmlShowBordersCheckBox";
            this.htmlShowBordersCheckBox.Owner = null;
            this.htmlShowBordersCheckBox.PropertyDescription = null;
            this.htmlShowBordersCheckBox.PropertyLabel = null;
            this.htmlShowBordersCheckBox.PropertyName = null;
            this.htmlShowBordersCheckBox.Size = new System.Drawing.Size(194, 23);
            this.htmlShowBordersCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.htmlShowBordersCheckBox.TabIndex = 3;
            this.htmlShowBordersCheckBox.Text = "Linien anzeigen";
            this.htmlShowBordersCheckBox.UserProperties = null;
            // 
            // htmlTabItem
            // 
            this.htmlTabItem.AttachedControl = this.tabControlPanel5;
            this.htmlTabItem.Image = global::Valtevel.Properties.Resources.FileCode_16x16;
            this.htmlTabItem.Name = "htmlTabItem";
            this.htmlTabItem.Text = "HTML";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.excelShowHeaderCheckBox);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(554, 87);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.excelTabItem;
            // 
            // excelShowHeaderCheckBox
            // 
            this.excelShowHeaderCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.excelShowHeaderCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.excelShowHeaderCheckBox.Checked = true;
            this.excelShowHeaderCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.excelShowHeaderCheckBox.CheckValue = "Y";
            this.excelShowHeaderCheckBox.FilterOnFalse = null;
            this.excelShowHeaderCheckBox.FilterOnTrue = null;
            this.excelShowHeaderCheckBox.HelpText = null;
            this.excelShowHeaderCheckBox.Location = new System.Drawing.Point(12, 3);
            this.excelShowHeaderCheckBox.Name = "excelShowHeaderCheckBox";
            this.excelShowHeaderCheckBox.Owner = null;
            this.excelShowHeaderCheckBox.PropertyDescription = null;
            this.excelShowHeaderCheckBox.PropertyLabel = null;
            this.excelShowHeaderCheckBox.PropertyName = null;
            this.excelShowHeaderCheckBox.Size = new System.Drawing.Size(176, 23);
            this.excelShowHeaderCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.excelShowHeaderCheckBox.TabIndex = 0;
            this.excelShowHeaderCheckBox.Text = "Spaltenüberschriften anzeigen";
            this.excelShowHeaderCheckBox.UserProperties = null;
            // 
            // excelTabItem
            // 
            this.excelTabItem.AttachedControl = this.tabControlPanel1;
            this.excelTabItem.Image = ((System.Drawing.Image)(resources.GetObject("excelTabItem.Image")));
            this.excelTabItem.Name = "excelTabItem";
            this.excelTabItem.Text = "Excel";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.xmlIncludeXSDCheckBox);
            this.tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(554, 87);
            // 
            // 
            // 
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 22;
            this.tabControlPanel4.TabItem = this.xmlTabItem;
            // 
            // xmlIncludeXSDCheckBox
            // 
            this.xmlIncludeXSDCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.xmlIncludeXSDCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.xmlIncludeXSDCheckBox.Checked = true;
            this.xmlIncludeXSDCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xmlIncludeXSDCheckBox.CheckValue = "Y";
            this.xmlIncludeXSDCheckBox.FilterOnFalse = null;
            this.xmlIncludeXSDCheckBox.FilterOnTrue = null;
            this.xmlIncludeXSDCheckBox.HelpText = null;
            this.xmlIncludeXSDCheckBox.Location = new System.Drawing.Point(12, 3);
            this.xmlIncludeXSDCheckBox.Name = "xmlIncludeXSDCheckBox";
            this.xmlIncludeXSDCheckBox.Owner = null;
            this.xmlIncludeXSDCheckBox.PropertyDescription = null;
            this.xmlIncludeXSDCheckBox.PropertyLabel = null;
            this.xmlIncludeXSDCheckBox.PropertyName = null;
            this.xmlIncludeXSDCheckBox.Size = new System.Drawing.Size(194, 23);
            this.xmlIncludeXSDCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.xmlIncludeXSDCheckBox.TabIndex = 2;
            this.xmlIncludeXSDCheckBox.Text = "XML Schema Definition";
            this.xmlIncludeXSDCheckBox.UserProperties = null;
            // 
            // xmlTabItem
            // 
            this.xmlTabItem.AttachedControl = this.tabControlPanel4;
            this.xmlTabItem.Image = global::Valtevel.Properties.Resources.Xml_16x16;
            this.xmlTabItem.Name = "xmlTabItem";
            this.xmlTabItem.Text = "XML";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.jsonBeautifyCheckBox);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 38);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(554, 87);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 12;
            this.tabControlPanel3.TabItem = this.jsonTabItem;
            // 
            // jsonBeautifyCheckBox
            // 
            this.jsonBeautifyCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.jsonBeautifyCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.jsonBeautifyCheckBox.Checked = true;
            this.jsonBeautifyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jsonBeautifyCheckBox.CheckValue = "Y";
            this.jsonBeautifyCheckBox.FilterOnFalse = null;
            this.jsonBeautifyCheckBox.FilterOnTrue = null;
            this.jsonBeautifyCheckBox.HelpText = null;
            this.jsonBeautifyCheckBox.Location = new System.Drawing.Point(12, 3);
            this.jsonBeautifyCheckBox.Name = "jsonBeautifyCheckBox";
            this.jsonBeautifyCheckBox.Owner = null;
            this.jsonBeautifyCheckBox.PropertyDescription = null;
            this.jsonBeautifyCheckBox.PropertyLabel = null;
            this.jsonBeautifyCheckBox.PropertyName = null;
            this.jsonBeautifyCheckBox.Size = new System.Drawing.Size(194, 23);
            this.jsonBeautifyCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.jsonBeautifyCheckBox.TabIndex = 1;
            this.jsonBeautifyCheckBox.Text = "Formatierte Darstellung (Leserlich)";
            this.jsonBeautifyCheckBox.UserProperties = null;
            // 
            // jsonTabItem
            // 
            this.jsonTabItem.AttachedControl = this.tabControlPanel3;
            this.jsonTabItem.Image = global::Valtevel.Properties.Resources.CodeJson_16x16;
            this.jsonTabItem.Name = "jsonTabItem";
            this.jsonTabItem.Text = "JSON";
            // 
            // bottomPanel
            // 
            this.bottomPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.exportButton);
            this.bottomPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 319);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(554, 42);
            this.bottomPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.bottomPanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.bottomPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bottomPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.bottomPanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.bottomPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.bottomPanel.Style.GradientAngle = 90;
            this.bottomPanel.TabIndex = 0;
            this.bottomPanel.Transparent = false;
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButton.Image = global::Valtevel.Properties.Resources.Close_16x16;
            this.cancelButton.Location = new System.Drawing.Point(442, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.cancelButton.Size = new System.Drawing.Size(100, 30);
            this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.HoverImage = global::Valtevel.Properties.Resources.FileDownload_16x16;
            this.exportButton.Image = global::Valtevel.Properties.Resources.Download_White_16x16;
            this.exportButton.Location = new System.Drawing.Point(336, 6);
            this.exportButton.Name = "exportButton";
            this.exportButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.exportButton.Size = new System.Drawing.Size(100, 30);
            this.exportButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.exportButton.TabIndex = 0;
            this.exportButton.Text = "Exportieren";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // ExportDataGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 361);
            this.Controls.Add(this.panPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(570, 400);
            this.Name = "ExportDataGridForm";
            this.Text = "Daten exportieren";
            this.UserPropertiesEnabled = false;
            this.panPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.targetFilePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTabControl1)).EndInit();
            this.panTabControl1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
