using System.Linq;
using Valtevel.Core.Model;

namespace Valtevel
{
    /// <summary>
    /// Updates the application through its library entries: the first library with an installer whose newer
    /// version is available is the pending update.
    /// </summary>
    public static class Updater
    {
        internal static Library Pending => Globals.DataManager.GetAll<Library>().FirstOrDefault(l => l.Installer != null && l.NeedsUpdate);

        public static bool IsUpdateNeeded => Pending != null;

        public static void Update() => Pending?.Update();
    }
}
