/*
 * Library records keyed by title, each holding a three-part version, one package per deployed
 * version and an optional installer class loaded by reflection. NeedsUpdate compares the
 * installer's version with the stored one. Update closes the main form and starts a thread that
 * waits for the program to finish closing. That thread then launches the external installer for
 * this library's title.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "Libraries")]
    public class Library : PersistentObject
    {
        public static Library GetByTitle(string title) => Globals.DataManager.Get<Library>(title);

        /// <summary>
        /// A new library starts at version 0.1.0 with Updated set and is saved immediately.
        /// </summary>
        public static Library GetOrCreate(string title)
        {
            Library u = Globals.DataManager.Get<Library>(title);
            if (u == null)
            {
                u = Globals.DataManager.Create<Library>(true);
                u.Title = title;
                u.MasterVersion = 0;
                u.MajorVersion = 1;
                u.MinorVersion = 0;
                u.Updated = true;
                u.Save();
            }
            return u;
        }

        [DbColumn(IsPrimaryKey = true)]
        public string Title { get; set; }

        [DbColumn]
        public string Description { get; set; }

        [DbColumn]
        public int MasterVersion { get; set; }

        [DbColumn]
        public int MajorVersion { get; set; }

        [DbColumn]
        public int MinorVersion { get; set; }

        [DbColumn]
        public bool Updated { get; set; }

        [DbColumn]
        public bool IsManaged { get; set; }

        [DbColumn]
        public string InstallerAssembly { get; set; }

        [DbColumn]
        public string InstallerClass { get; set; }

        [DbList(MyField = "title", ToField = "Library", AutoResolve = false)]
        List<LibraryPackage> _Packages { get; set; }
        public System.Collections.Generic.List<LibraryPackage> Packages { get { return GetList("_Packages", _Packages); } }

        /// <summary>
        /// Null when no package is active. Otherwise it is the first active package in list order.
        /// </summary>
        public LibraryPackage ActivePackage => Packages.Where(key => key.IsActive).FirstOrDefault();

        /// <summary>
        /// True only when an installer exists and its version is lower than the stored Version.
        /// </summary>
        public bool NeedsUpdate
        {
            get
            {
                var installer = Installer;
                return installer != null && installer.Version < Version;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdateMessageShown = null;
        public DateTime? UpdateMessageShown
        {
            get { return _UpdateMessageShown; }
            set { _UpdateMessageShown = value; }
        }

        /// <summary>
        /// An existing package is matched by converting its stored version string to a Version.
        /// Found or new, the package gets the current deployment date, is marked active and is
        /// saved. Other packages keep their IsActive flag.
        /// </summary>
        public LibraryPackage GetOrCreatePackage(Version version)
        {
            LibraryPackage lpackage = (from p in Packages where (Version)p.Version == version select p).FirstOrDefault();
            if (lpackage == null)
            {
                lpackage = Globals.DataManager.Create<LibraryPackage>(true);
                lpackage.Library = this;
                lpackage.Version = (string)version;
            }
            lpackage.DeploymentDate = DateTime.Now;
            lpackage.IsActive = true;
            lpackage.Save();

            return lpackage;
        }

        PanInstaller _Installer { get; set; } = null;
        /// <summary>
        /// Each read creates a new instance whenever InstallerClass is set, so NeedsUpdate builds
        /// one per call. With no class set, the last cached instance is returned, which starts as
        /// null.
        /// </summary>
        public PanInstaller Installer
        {
            get
            {
                if (InstallerClass != null && InstallerClass != "")
                {
                    var o = Valtevel.Tools.ClassTools.NewInstance(InstallerAssembly, InstallerClass);
                    _Installer = (PanInstaller)o;
                }
                return _Installer;
            }
        }

        public Version Version
        {
            get
            {
                // Built from the three columns with null as the fourth argument. The setter writes
                // the three release numbers back.
                return new Version(MasterVersion, MajorVersion, MinorVersion, null);
            }
            set
            {
                MasterVersion = value.MasterRelease;
                MajorVersion = value.MajorRelease;
                MinorVersion = value.MinorRelease;
            }
        }

        public void Update()
        {
            try
            {
                // The form is closed first so that Program.IsClosed can become true, and the
                // thread below waits for it. Exceptions from closing or from starting the thread
                // are shown to the user.
                Globals.ValtevelForm.Close();
                var t = new Thread(() =>
                {
                    UpdateThread();
                });
                t.Start();

                
            }
            catch(Exception ex)
            {
                Globals.ShowError(ex);
            }
        }

        /// <summary>
        /// If the installer executable is missing, the thread only warns and does not wait.
        /// Otherwise it polls every 100 ms until the program is closed, then starts the installer
        /// with, for a title "Core", the arguments -update -package="Core", without waiting for it.
        /// </summary>
        void UpdateThread()
        {
            var exe = Globals.WorkingDirectory + "\\" + Program.Installer;
            if (System.IO.File.Exists(exe))
            {                                                    
                while (!Program.IsClosed)
                    System.Threading.Thread.Sleep(100);
                var psi = new ProcessStartInfo();
                psi.FileName = Globals.WorkingDirectory + "\\" + Program.Installer;
                psi.Arguments = "-update -package=\"" + Title + "\"";
                var proc = Process.Start(psi);
            }
            else Globals.Warn("Automatisches Update fehlgeschlagen! Der Auto-Updater " + exe + " wurde nicht gefunden.", false);
        }
    }
}
