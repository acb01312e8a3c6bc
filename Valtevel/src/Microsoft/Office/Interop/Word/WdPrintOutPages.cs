/*
 * Numeric codes choosing all pages, odd pages only, or even pages only when printing.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdPrintOutPages
    {
        wdPrintAllPages = 0,
        wdPrintEvenPagesOnly = 2,
        wdPrintOddPagesOnly = 1,
    }
}
