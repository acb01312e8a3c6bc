namespace Valtevel.Gui.Forms
{
    /// <summary>
    /// Interface of an ExtendedForm, more entertainment on the frontend side
    /// </summary>
    public interface IExtendedForm
    {
        /// <summary>
        /// Set while the form is loading.
        /// </summary>
        bool Loading { get; set; }

        /// <summary>
        /// Indicates an alert, its possible that the form must be actived by the user
        /// Works on the taskbar, to call the attention by the user though flash the taskbar-icon
        /// </summary>
        void FlashUntilFocusing();
    }
}
