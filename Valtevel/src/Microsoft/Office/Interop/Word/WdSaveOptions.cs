/*
 * Codes choosing whether unsaved changes are discarded, saved, or prompted for.
 */
namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0,
        wdPromptToSaveChanges = -2,
        wdSaveChanges = -1,
    }
}
