/*
 * Codes for replacing no match, one match, or every match.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdReplace
    {
        wdReplaceAll = 2,
        wdReplaceNone = 0,
        wdReplaceOne = 1,
    }
}
