using System;
using System.IO;

namespace Telveren.TMS.Desktop
{
    /// <summary>
    /// The licence of an installation: which parts of the program it grants (Batcom, Belatron, packet inspector,
    /// language management), the display name of the battery product and the access level of each part.
    /// The licence file's format and the key that signs it are not part of this source, so no file can be verified:
    /// Load refuses every file (a missing one included) and the program ends at Main's licence warning.
    /// The flags have internal setters; the tests (TMS.Tests) set them and go on from where Main goes on.
    /// </summary>
    public class License
    {
        public static License Instance { get; } = new License();

        public static string ApplicationName => "TMS";
        public static string ExeName => "TMS.exe";
        public static string IconFile => "TMS.ico";
        /// <summary>Sub-folder of the user's application data folder the installer installs into.</summary>
        public static string InstallDir => "TMS";
        /// <summary>Name of the entry that holds the data inside an exported settings archive.</summary>
        public static string DataFile => "data";

        /// <summary>What the licence grants on the Batcom (battery) side.</summary>
        public static AccessProfile BatcomAccess { get; } = new AccessProfile();
        /// <summary>What the licence grants on the Belatron (charger) side.</summary>
        public static AccessProfile BelatronAccess { get; } = new AccessProfile();

        /// <summary>True once a licence file has been read and verified.</summary>
        public bool IsLoaded { get; internal set; }
        /// <summary>Master part of the program version.</summary>
        public int VersionOffset { get; internal set; }
        public bool HasBatcom { get; internal set; }
        public bool HasBelatron { get; internal set; }
        public bool IsDeveloper { get; set; }
        public bool IsTranslator { get; internal set; }
        /// <summary>Display name of the battery product (module name, report titles).</summary>
        public string BatcomName { get; internal set; } = "BATCOM";
        /// <summary>View level of the Batcom part: the level of BatcomAccess.</summary>
        public int BatcomViewLevel { get => BatcomAccess.Level; set => BatcomAccess.Level = value; }

        /// <summary>
        /// Reads the licence file at path and verifies it. Throws when the file is missing or cannot be verified,
        /// which is every file here: neither the format nor the key is known to this source.
        /// </summary>
        public void Load(string path, bool verify)
        {
            IsLoaded = false;
            if (!File.Exists(path)) throw new FileNotFoundException("Die Lizenzdatei fehlt.", path);
            throw new InvalidDataException("Die Lizenz " + path + " kann nicht geprüft werden.");
        }

        /// <summary>Throws when no verified licence is loaded.</summary>
        public void Check()
        {
            if (!IsLoaded) throw new InvalidOperationException("Es ist keine gültige Lizenz geladen.");
        }

        /// <summary>The access a licence grants on one part of the program.</summary>
        public class AccessProfile
        {
            /// <summary>Access level (see Valtevel.Core.Data.AccessLevelCategory): 30 advanced printing and events, 40 editing rules and deleting data.</summary>
            public int Level { get; internal set; }
            public bool ShowEventsTable { get; internal set; }
            public bool ExcelExport { get; internal set; }
        }
    }
}
