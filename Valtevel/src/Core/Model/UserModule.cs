/*
 * Holds one user's entry for one module: its folder, sort order, access level, enabled flag and
 * startup figures. It also holds the module roles granted through the UserModule2ModuleRoles link
 * table. InitUser creates the missing entries for a user. Sub-entries are found by matching each
 * module's parent among the user's own entries. HasModuleRole can register a new role on the
 * module while checking for it. UserModuleRole rows are the older per-role switches read by the
 * obsolete HasRole.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Valtevel.Core.Data;
using Valtevel.Gui;
using Valtevel.Net;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "UserModules")]
    public class UserModule : PersistentObject
    {
        /// <summary>
        /// The user must already be saved so that the new rows can reference it. Example: with
        /// modules 1, 2 and 3 in the database and an entry only for 1, entries for 2 and 3 are
        /// created with each module's DefaultFolder and saved.
        /// </summary>
        public static void InitUser(Model.User user)
        {
            if (!user.IsPersistent)
                throw new Exception("User is not persistent");

            // User modules with a null Module are skipped.
            HashSet<int> known = new HashSet<int>(user.Modules.Where(m => m.Module != null).Select(m => m.Module.Id));

            foreach (Model.Module m in Globals.DataManager.GetAll<Model.Module>().Where(m => !known.Contains(m.Id)))
            {
                Model.UserModule um = Globals.DataManager.Create<Model.UserModule>();
                um.User = user;
                um.Module = m;
                um.Folder = m.DefaultFolder;
                um.Save();
            }
        }

        #region Properties
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
        public int Id { get; set; }
        [DbReference(MyField = "userId", ToField = "id")]
        public User User { get; set; }
        [DbReference(MyField = "ModuleId", ToField = "Id", IsPrimaryKey = true)]
        public Module Module { get; set; }
        [DbColumn]
        public string Folder { get; set; }
        [DbColumn(Name = "Name")]
        private string _Name { get; set; }
        [DbColumn]
        public int Sorting { get; set; }
        [DbColumn]
        public string Version { get; set; }
        [DbColumn]
        public int? AccessLevel { get; set; }
        [DbColumn]
        public bool Enabled { get; set; }
        [DbColumn]
        public bool HadErrorAtLastStart { get; set; }
        [DbColumn]
        public int StartupTime { get; set; }
        [DbColumn]
        public int? FavPos { get; set; }
        [DbList(MyField = "id", ToField = "userModuleId", AutoDelete = true, AutoResolve = false)]
        [Obsolete("Use ModuleRoles!")]
        private List<UserModuleRole> _Roles { get; set; }
        [Obsolete("Use ModuleRoles!")]
        public List<UserModuleRole> Roles
        {
            get
            {
                return GetList<UserModuleRole>("_Roles", _Roles);
            }
        }
        [DbList(MyField = "id", ToField = "id", Over = "UserModule2ModuleRoles", OverFrom = "userModuleId", OverTo = "ModuleRoleId", AutoResolve = false)]
        private List<ModuleRole> _ModuleRoles { get; set; }
        public List<ModuleRole> ModuleRoles
        {
            get
            {
                return GetList<ModuleRole>("_ModuleRoles", _ModuleRoles);
            }
        }
        #endregion

        #region Helpers
        [Obsolete("Use HasModuleRole")]
        public bool HasRole(string name)
        {
            bool ret = false;
            // Iterates over a copy because broken links are removed from Roles inside the loop.
            // The first link whose role name matches case-insensitively decides the result and
            // returns its IsSet flag, not just whether the link exists.
            foreach (UserModuleRole umr in Roles.ToList())
            {
                // A role link that points to a missing role is deleted, and the loop keeps going.
                if (umr.Role == null)
                {
                    umr.Delete();
                    Roles.Remove(umr);
                    continue;
                }
                if (umr.Role.Name.ToLower() == name.ToLower())
                {
                    ret = umr.IsSet;
                    break;
                }
            }

            return ret;
        }

        public List<ModuleRole> AvailableRoles
        {
            get
            {
                return this.Module.ModuleRoles;
            }
        }

        public bool HasModuleRole(int id)
        {
            return ModuleRoles.Count(r => r.Id == id) > 0;
        }
        /// <summary>
        /// Compares ident case-insensitively. When neither this entry nor the module has the role,
        /// it is created on the module, and it is granted to this entry and saved only when
        /// setByDefault is true. Example: for ident export with setByDefault false, the role gets
        /// defined on the module but false is returned, and later calls also return false until the
        /// role is granted.
        /// </summary>
        public bool HasModuleRole(string ident, bool setByDefault, string category = null)
        {
            bool ret = ModuleRoles.Count(r => r.Ident != null && r.Ident.ToLower() == ident.ToLower()) > 0;

            if (!ret && this.Module.ModuleRoles.Where(r => r.Ident != null).Count(r => r.Ident.ToLower() == ident.ToLower()) == 0)
            {
                ModuleRole mr = DataManager.Create<ModuleRole>();
                mr.Module = Module;
                mr.Ident = ident;
                mr.Name = ident;
                mr.SetByDefault = setByDefault;
                mr.Category = category;
                mr.Save();
                this.Module.ModuleRoles.Add(mr);

                if (setByDefault)
                {
                    ModuleRoles.Add(mr);
                    Save();
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Searches enabled sub-entries depth-first and returns the first entry for moduleId at any
        /// depth, or null.
        /// </summary>
        public UserModule GetSubModule(int moduleId)
        {
            UserModule sub = null;
            foreach (UserModule um in SubModules)
            {
                if (um.Module != null && um.Module.Id == moduleId)
                {
                    sub = um;
                    break;
                }
                else
                {
                    if (um.SubModules.Count > 0)
                    {
                        UserModule rek = um.GetSubModule(moduleId);
                        if (rek != null)
                        {
                            sub = rek;
                            break;
                        }
                    }
                }
            }
            return sub;
        }

        /// <summary>
        /// Built on each read by scanning all of the user's entries for enabled modules whose
        /// parent is this entry's module.
        /// </summary>
        public List<UserModule> SubModules
        {
            get
            {
                List<UserModule> sub = new List<UserModule>();
                foreach (UserModule um in this.User.Modules)
                {
                    if (um.Module.IsEnabled)
                    {
                        if (um.Module.Parent == this.Module)
                        {
                            sub.Add(um);
                        }
                    }
                }

                return sub;
            }

        }

        /// <summary>
        /// A stored name overrides the module's name; setting it to null falls back to the module's
        /// name again.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name == null ? this.Module.Name : _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public string HadErrorAtLastStartFormatted
        {
            get
            {
                return HadErrorAtLastStart ? "Ja" : "Nein";
            }
        }

        public string StartupTimeFormatted
        {
            get
            {
                // Example: 250 gives "250 ms".
                return String.Format("{0} ms", StartupTime);
            }
        }
        #endregion
    }

    /// <summary>
    /// Older per-role switch for a user module; IsSet says whether the linked role is on.
    /// </summary>
    [DbTable(Name = "UserModuleRoles")]
    public class UserModuleRole : PersistentObject
    {
        #region Properties
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
        public int Id { get; set; }
        [DbReference(MyField = "userModuleId", ToField = "id")]
        public UserModule UserModule { get; set; }
        [DbReference(MyField = "roleId", ToField = "id")]
        public ModuleRole Role { get; set; }
        [DbColumn]
        public bool IsSet { get; set; }
        #endregion
    }
}
