namespace Valtevel
{
    /// <summary>
    /// The members of the host program that the library itself reads.
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// File name of the installer program, beside the working directory.
        /// </summary>
        public static string Installer { get; set; } = "Installer.exe";

        /// <summary>
        /// Set by the host program once its main window has closed.
        /// </summary>
        public static bool IsClosed { get; set; }

        /// <summary>
        /// The version of the framework itself.
        /// </summary>
        public static Core.Model.PanInstaller PanVersion { get; } = new Core.Model.PanInstaller();
    }
}
