namespace Valtevel.Tools
{
    /// <summary>
    /// The default folders will known on any client.
    /// </summary>
    public enum DefaultFolder
    {
        /// <summary>
        /// Contacts
        /// </summary>
        Contacts,
        /// <summary>
        /// The desktop folder
        /// </summary>
        Desktop,
        /// <summary>
        /// The documents folder
        /// </summary>
        Documents,
        /// <summary>
        /// The downloads folder
        /// </summary>
        Downloads,
        /// <summary>
        /// The favorites folder
        /// </summary>
        Favorites,
        /// <summary>
        /// Links
        /// </summary>
        Links,
        /// <summary>
        /// Music
        /// </summary>
        Music,
        /// <summary>
        /// The pictures folder
        /// </summary>
        Pictures,
        /// <summary>
        /// The saved games folder
        /// </summary>
        SavedGames,
        /// <summary>
        /// The saved search folder
        /// </summary>
        SavedSearches,
        /// <summary>
        /// The videos folder
        /// </summary>
        Videos,
        /// <summary>
        /// Program Files (x86)
        /// </summary>
        ProgramFilesX86,
        /// <summary>
        /// Program Files (x64)
        /// </summary>
        ProgramFiles,
        ApplicationData,
        DesktopBatcom
    }
}
