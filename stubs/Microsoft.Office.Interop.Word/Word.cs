// Stand-in for the Word interop assembly (Word automation over COM does not exist here).
// It declares the members the project calls. Word itself is a host program that is not
// installed: creating an Application fails the way COM does when Word is missing, and the
// project's own error handling takes over from there.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdPromptToSaveChanges = -2, wdSaveChanges = -1 }
	public enum WdSaveFormat { wdFormatDocumentDefault = 16, wdFormatPDF = 17, wdFormatFilteredHTML = 10 }
	public enum WdOriginalFormat { wdWordDocument = 0 }
	public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1, wdReplaceAll = 2 }
	public enum WdPrintOutRange { wdPrintAllDocument = 0 }
	public enum WdPrintOutItem { wdPrintDocumentContent = 0 }
	public enum WdPrintOutPages { wdPrintAllPages = 0 }
	public enum WdWrapType { wdWrapSquare = 0, wdWrapTight = 1, wdWrapThrough = 2, wdWrapNone = 3, wdWrapInline = 7 }
	public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1 }
	public enum WdUnits { wdCharacter = 1 }
	public enum WdInformation { wdActiveEndPageNumber = 3 }

	public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);

	public class Application
	{
		public Application()
		{
			// REGDB_E_CLASSNOTREG: what COM answers when Word is not installed.
			throw new COMException("Microsoft Word is not installed on this machine.", unchecked((int)0x80040154));
		}

		public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave { add { } remove { } }
		public Documents Documents => throw new InvalidOperationException();
		public Selection Selection => throw new InvalidOperationException();
		public bool Visible { get; set; }
		public string ActivePrinter { get; set; }
		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
		public void Activate() { }
		public void ShowMe() { }
	}

	public interface Documents : IEnumerable
	{
		int Count { get; }
		Document OpenNoRepairDialog(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
		void Save(ref object NoPrompt, ref object OriginalFormat);
	}

	public interface Document
	{
		string FullName { get; }
		string WordOpenXML { get; }
		Paragraphs Paragraphs { get; }
		Tables Tables { get; }
		Sections Sections { get; }
		Characters Characters { get; }
		Range Content { get; }
		Range Range(object Start, object End);
		void Activate();
		void SaveAs(object FileName, object FileFormat);
		void SaveAs(ref object FileName, object FileFormat);
		void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
		void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
		void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight);
	}

	public interface Characters { int Count { get; } }

	public interface Paragraphs : IEnumerable
	{
		int Count { get; }
		Paragraph this[int index] { get; }
		Paragraph Add(ref object Range);
	}

	public interface Paragraph { Range Range { get; } }

	public interface Tables : IEnumerable
	{
		int Count { get; }
		Table this[int index] { get; }
	}

	public interface Table
	{
		Range Range { get; }
		Rows Rows { get; }
	}

	public interface Rows : IEnumerable
	{
		int Count { get; }
		Row this[int index] { get; }
		Row Add(ref object BeforeRow);
	}

	public interface Row
	{
		Cells Cells { get; }
		void Delete();
	}

	public interface Cells : IEnumerable
	{
		int Count { get; }
		Cell this[int index] { get; }
	}

	public interface Cell
	{
		int ColumnIndex { get; }
		Range Range { get; }
	}

	public interface Sections : IEnumerable
	{
		int Count { get; }
		Section this[int index] { get; }
	}

	public interface Section
	{
		Range Range { get; }
		HeadersFooters Headers { get; }
		HeadersFooters Footers { get; }
	}

	public interface HeadersFooters
	{
		HeaderFooter this[WdHeaderFooterIndex index] { get; }
	}

	public interface HeaderFooter { Range Range { get; } }

	public interface RangeInformation
	{
		object this[WdInformation Type] { get; }
	}

	public interface Range
	{
		string Text { get; set; }
		int Start { get; set; }
		int End { get; set; }
		Find Find { get; }
		Range Duplicate { get; }
		Range FormattedText { get; set; }
		Paragraphs Paragraphs { get; }
		InlineShapes InlineShapes { get; }
		RangeInformation Information { get; }
		void Select();
		void InsertParagraphAfter();
		int MoveEnd(object Unit, object Count);
	}

	public interface Selection
	{
		Range Range { get; }
		Find Find { get; }
		string Text { get; set; }
		void SetRange(int Start, int End);
		int Delete(ref object Unit);
		void Collapse(ref object Direction);
	}

	public interface Replacement
	{
		string Text { get; set; }
		void ClearFormatting();
	}

	public interface Find
	{
		string Text { get; set; }
		bool MatchWildcards { get; set; }
		bool Found { get; }
		bool Execute(object FindText);
		Replacement Replacement { get; }
		void ClearFormatting();
		bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl);
		bool Execute(object FindText, object MatchCase, object MatchWholeWord, object MatchWildcards, object MatchSoundsLike, object MatchAllWordForms, object Forward, object Wrap, object Format, object ReplaceWith, object Replace, object MatchKashida, object MatchDiacritics, object MatchAlefHamza, object MatchControl);
	}

	public interface InlineShapes
	{
		InlineShape AddPicture(string FileName, object LinkToFile, object SaveWithDocument, object Range);
	}

	public interface InlineShape { Shape ConvertToShape(); }

	public interface Shape { WrapFormat WrapFormat { get; } }

	public interface WrapFormat { WdWrapType Type { get; set; } }
}
