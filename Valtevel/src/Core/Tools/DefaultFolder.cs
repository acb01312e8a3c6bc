/*
 * Names of well-known user folders plus both program files folders, using default enum numbering
 * from 0.
 */
namespace Valtevel.Core.Tools
{
    public enum DefaultFolder
    {
        Contacts,
        Desktop,
        Documents,
        Downloads,
        Favorites,
        Links,
        Music,
        Pictures,
        SavedGames,
        SavedSearches,
        Videos,
        ProgramFilesX86,
        ProgramFiles
    }
}
