namespace Valtevel.Gui.Controls
{
    public enum AutoSaveMode
    {
        /// <summary>
        /// Choices for handling unsaved changes: save automatically, ask when dirty, ask when
        /// edited, or do nothing.
        /// </summary>
        AutoSave = 0,
        AskIfDirty = 1,
        AskIfEdited = 2,
        Disabled = 3,
        /// <summary>
        /// Names the host program's designers use: both save every change at once, like AutoSave
        /// (with nothing left unsaved, there is nothing to ask about).
        /// </summary>
        SaveOnUpdate = AutoSave,
        Both = AutoSave,
        /// <summary>
        /// More names of another version: Single saves each change at once, Undo asks before
        /// unsaved changes are dropped, Never and Manual leave saving to the code.
        /// </summary>
        Single = AutoSave,
        Undo = AskIfDirty,
        Never = Disabled,
        Manual = Disabled
    }
}
