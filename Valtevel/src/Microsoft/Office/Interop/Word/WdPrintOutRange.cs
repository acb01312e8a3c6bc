/*
 * Numeric codes for which part of a document a print covers.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdPrintOutRange
    {
        wdPrintAllDocument = 0,
        wdPrintCurrentPage = 2,
        wdPrintFromTo = 3,
        wdPrintRangeOfPages = 4,
        wdPrintSelection = 1,
    }
}
