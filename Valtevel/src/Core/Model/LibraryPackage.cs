/*
 * Represents a stored, versioned package of a library together with its file. Activate makes this
 * the only active package of its library and copies its version onto the library. Install closes
 * the main form and starts a thread that waits until the program reports closed, then starts the
 * installer with package and version arguments. Delete removes the package from its library's
 * list, then its own row and its file.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Properties;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "LibraryPackages")]
    public class LibraryPackage : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }
        [DbReference(AutoDelete = true)]
        public Valtevel.Core.Model.FileSystem.File File { get; set; }
        [DbReference(MyField = "library", ToField = "title")]
        public Library Library { get; set; }
        [DbColumn]
        public string Version { get; set; }
        [DbColumn]
        public string WhatsNew { get; set; }
        [DbColumn]
        public DateTime DeploymentDate { get; set; }
        [DbColumn]
        public bool IsActive { get; set; }

        /// <summary>
        /// System.Version parsing throws on a null or malformed string; for example "2.1.0" yields
        /// 2.1.0.
        /// </summary>
        public Version PanVersion { get { return new Version(Version); } }

        public void Activate()
        {
            // Clears the flag on every package of this library, matched by title, with single
            // quotes doubled for the SQL literal; this row is cleared too, which is why Refresh
            // follows before IsActive is set and saved.
            DataManager.Db.ExecuteStatement("UPDATE LibraryPackages SET isActive = 0 WHERE library = '" + (Library.Title ?? "").Replace("'", "''") + "'");
            Refresh(true);
            IsActive = true;
            Save();
            // Reloads the library first so that only Version changes on top of its stored state
            // before saving.
            Library.Refresh(true);
            Library.Version = PanVersion;
            Library.Save();
        }

        public void Install()
        {
            try
            {
                // The form is closed before the thread starts; InstallThread waits for
                // Program.IsClosed.
                Globals.ValtevelForm.Close();
                Thread newThread = new Thread(new ThreadStart(() => { InstallThread(); }));
                newThread.Start();
            }
            catch (Exception ex)
            {
                Globals.ShowError(ex);
            }
        }

        void InstallThread()
        {
            while (!Program.IsClosed) Thread.Sleep(100);
            // Double quotes inside the values are escaped with a backslash; title Tools and
            // version 1.2 give: -update "-package=Tools" "-version=1.2".
            SystemTools.StartProcess(Program.Installer, "-update \"-package=" + (Library.Title ?? "").Replace("\"", "\\\"") + "\" \"-version=" + (Version ?? "").Replace("\"", "\\\"") + "\"");
        }

        public override string ToString()
        {
            return Library.Title + " " + Version;
        }

        public override void Delete()
        {
            // Removed from the library's in-memory list before the rows are deleted; the file is
            // deleted last, and only if one is set.
            Library.Packages.Remove(this);
            base.Delete();
            if (File != null) File.Delete();
        }
    }
}
