/*
 * Keeps a persisted Library record in step with the version a library subclass declares. The
 * record is looked up by the library's name and, if absent, created at version 0.0.0 and saved.
 * CheckVersion then compares the stored version with the subclass's Version. When the stored one
 * is lower, it runs the subclass's Update and writes the new version numbers and a success flag
 * back to the record.
 */
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Gui.Forms;
using System;

namespace Valtevel
{
    public class PanException : Exception
    {
        public PanException(string message)
            : base(message)
        {

        }
        public PanException(string message, Exception cause)
            : base(message, cause)
        {

        }
    }
    public abstract class PanLibrary
    {
        #region Get/Set

        public string Name { get; private set; }
        public Library Library { get; set; }
        public abstract Version Version { get; }
        public abstract void Update();

        #endregion
        public PanLibrary(string name)
        {
            Name = name;
        }
        public virtual void CheckVersion()
        {
            Library = Globals.DataManager.Get<Library>(Name);
            if (Library == null)
            {
                // A missing record is saved at 0.0.0 before the comparison, so the version check
                // always has a stored record.
                Library = Globals.DataManager.Create<Library>(true);
                Library.Title = Name;
                Library.MasterVersion = 0;
                Library.MajorVersion = 0;
                Library.MinorVersion = 0;
                Library.Save();
            }
            if (Library.Version < this.Version)
            {
                bool updated = true;
                try
                {
                    Update();
                }
                catch (Exception e)
                {
                    // Errors from Update are not rethrown; they are shown to the user and recorded
                    // in the flag.
                    updated = false;
                    ErrorForm.ShowError("Update fehlgeschlagen!", e);
                }
                // The new version is written whether or not Update succeeded; only Updated
                // distinguishes success from failure.
                Library.MasterVersion = this.Version.MasterRelease;
                Library.MajorVersion = this.Version.MajorRelease;
                Library.MinorVersion = this.Version.MinorRelease;
                Library.Updated = updated;
                Library.Save();
            }
        }
    }
}
