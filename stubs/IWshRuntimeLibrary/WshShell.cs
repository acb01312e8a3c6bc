// Stand-in for the outside interop library IWshRuntimeLibrary (Windows Script Host), with only the members
// the installer (Installer.Forms src/InstallForm.cs CreateLink) calls. A shortcut is saved as a small text file at its
// link path in the freedesktop .desktop form (Name, Comment, Exec, Path, Icon), which a test can read
// back. Backslashes in the paths the installer builds become the platform's directory separator.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string Description { get; set; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        readonly string _link;
        public string Description { get; set; } = "";
        public string TargetPath { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public string IconLocation { get; set; } = "";

        public WshShortcut(string link) { _link = local(link); }

        static string local(string path) { return (path ?? "").Replace('\\', Path.DirectorySeparatorChar); }

        public void Save()
        {
            File.WriteAllText(_link, string.Join("\n", "[Desktop Entry]", "Type=Application",
                "Name=" + Path.GetFileNameWithoutExtension(_link), "Comment=" + Description, "Exec=" + local(TargetPath),
                "Path=" + local(WorkingDirectory), "Icon=" + local(IconLocation), ""));
        }
    }
}
