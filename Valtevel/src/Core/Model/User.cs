/*
 * Represents a stored user together with their roles, per-module entries and personal settings.
 * Roles come through the User2Roles link table and module entries through UserModules rows, both
 * read via GetList on access. Settings are CfgProperty rows keyed by type, category and ident.
 * Properties loads all of a user's settings rows into a three-level dictionary on first read, and
 * AfterInit drops that cache. GetOrCreateProperty fills any gaps from the database, creating
 * missing rows seeded from the template user's value. UserConfig and the control, bool and
 * SetProperty helpers all go through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevComponents.DotNetBar;

using Valtevel.Core.Data;
using Valtevel.Net;
using Valtevel.Gui.Controls;
using System.Windows.Forms;
using System.Reflection;
using Valtevel.Tools;
using Valtevel.Web;
using Valtevel.Extensions;
using System.Web;
using System.Web.Util;

namespace Valtevel.Core.Model
{
    [DbTable]
    public class User : PersistentObject, IServiceUser, IWebUser, ISecurityContext
    {
        /// <summary>
        /// Read when GetByUsername creates a user, so changing these statics affects only users
        /// created afterwards.
        /// </summary>
        public static Language DefaultLanguage = Language.MasterLanguage;
        public static Organisation DefaultOrganisation = Organisation.Default;

        /// <summary>
        /// Typed view over settings stored under type user and category default. Each accessor goes
        /// through GetOrCreateProperty, so the first read of a setting creates its row.
        /// </summary>
        public class UserConfig
        {
            /// <summary>
            /// Used only for users whose row for this setting does not exist yet; an existing row
            /// keeps its stored value.
            /// </summary>
            public static bool DefaultAutosaveExcelExports { get; set; }

            public User User { get; set; }
            public UserConfig(User user)
            {
                this.User = user;
            }

            public CfgProperty Get(string ident, object defaultValue = null)
            {
                return User.GetOrCreateProperty("user", "default", ident, defaultValue);
            }

            public bool AutosaveExcelExports
            {
                get { return Get("autosaveExcelExports", DefaultAutosaveExcelExports).BoolValue; }
                set { Get("autosaveExcelExports", DefaultAutosaveExcelExports).BoolValue = value; }
            }
        }

        /// <summary>
        /// Looks the user up by exact username through the global DataManager. Returns null when
        /// none is found, unless autocreate is set.
        /// </summary>
        public static User GetByUsername(string username, bool autocreate)
        {
            User u = Globals.DataManager.GetEntityWhere<User>("username = " + Globals.DataManager.Db.ToSql(username));
            if (u == null)
            {
                u = Globals.DataManager.GetEntityWhere<User>("username = " + Globals.DataManager.Db.ToSql(username));
            }
            // A created user gets the default organisation and language, is enabled, and is saved
            // at once, so it has an Id before it is returned.
            if (u == null & autocreate)
            {
                u = Globals.DataManager.Create<User>();
                u.Username = username;
                u.Organisation = User.DefaultOrganisation;
                u.Language = DefaultLanguage;
                u.IsDisabled = false;
                u.Save();
            }
            return u;
        }

        #region Properties
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }
        [DbReference(MyField = "languageId", ToField = "id")]
        public Language Language { get; set; }
        [DbReference(MyField = "organisationId", ToField = "id")]
        public Organisation Organisation { get; set; }
        [DbColumn]
        public string Username { get; set; }
        [DbColumn]
        public string Password { get; set; }
        [DbColumn]
        public string Email { get; set; }
        [DbColumn]
        public string Firstname { get; set; }
        [DbColumn]
        public string Lastname { get; set; }
        [DbColumn]
        public bool IsAdmin { get; set; }
        [DbColumn]
        public bool IsEmailAdmin { get; set; }
        [DbColumn]
        public string DefaultPrinter { get; set; }
        [DbColumn]
        public bool IsDisabled { get; set; }
        [DbColumn]
        public bool IsOnline { get; set; }
        [DbColumn]
        public string Shortname { get; set; }
        /// <summary>
        /// Links run through User2Roles from UserId to RoleId. AutoResolve is false, and the Roles
        /// property loads them through GetList.
        /// </summary>
        [DbList(MyField = "Id", ToField = "Id", Over = "User2Roles", OverFrom = "UserId", OverTo = "RoleId", AutoDelete = true, AutoResolve = false)]
        private List<Role> _Roles { get; set; }
        public List<Role> Roles
        {
            get
            {
                return GetList<Role>("_Roles", _Roles);
            }
        }
        /// <summary>
        /// One UserModules row for each module this user has, ordered by moduleId.
        /// </summary>
        [DbList(MyField = "Id", ToField = "UserId", OrderBy = "moduleId", AutoDelete = true, AutoResolve = false)]
        private List<UserModule> _Modules { get; set; }
        public List<UserModule> Modules
        {
            get
            {
                return GetList<UserModule>("_Modules", _Modules);
            }
        }

        public bool HasPassword
        {
            get
            {
                return !string.IsNullOrEmpty(Password);
            }
            set
            {

            }
        }

        private Dictionary<string, Valtevel.Gui.Controls.UserControlProperties> _userControlProperty = new Dictionary<string, Valtevel.Gui.Controls.UserControlProperties>();
        private Dictionary<string, Dictionary<string, Dictionary<string, CfgProperty>>> _Properties = null;
        /// <summary>
        /// On first read, loads every CfgProperty row of this user into type -&gt; category -&gt;
        /// ident; if two rows share all three keys, the later one wins. Setting it to null makes
        /// the next read reload from the database.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, CfgProperty>>> Properties
        {
            get
            {
                var p = _Properties;
                if (p == null)
                {
                    p = new Dictionary<string, Dictionary<string, Dictionary<string, CfgProperty>>>();
                    foreach (CfgProperty cp in DataManager.GetWhere<CfgProperty>("userId = " + this.Id.ToString()))
                    {
                        p.TryGetValueOrCreate(cp.Type, () => new Dictionary<string, Dictionary<string, CfgProperty>>())
                         .TryGetValueOrCreate(cp.Category, () => new Dictionary<string, CfgProperty>())[cp.Ident] = cp;
                    }

                    _Properties = p;
                }

                return p;
            }
            set
            {
                _Properties = value;
            }
        }
        #endregion

        #region Helpers
        public bool IsTemplateUser
        {
            get { return Globals.TemplateUser == this; }
        }

        public UserConfig Config { get; private set; }

        /// <summary>
        /// Uses the first module whose name matches case-insensitively and returns its Enabled
        /// flag; returns false when none matches.
        /// </summary>
        public bool HasModule(string name)
        {
            var m = GetModule(name);
            return m != null ? m.Enabled : false;
        }

        /// <summary>
        /// Matches on the module's ModuleForm type name and, unlike HasModule(string), ignores
        /// Enabled.
        /// </summary>
        public bool HasModule<T>() where T : PanModule
        {
            return Modules.Any(m => m.Module != null && m.Module.ModuleForm == typeof(T).FullName);
        }

        public UserModule GetModule(string name)
        {
            return Modules.FirstOrDefault(m => m.Module != null && m.Module.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
        }

        public UserModule GetModule(int moduleId)
        {
            return Modules.FirstOrDefault(m => m.Module != null && m.Module.Id == moduleId);
        }

        /// <summary>
        /// Name is never null, so the choice depends on trimming. With both name parts null, Name
        /// is a single space and Username is shown. With only Lastname "Lee" set, the result is "
        /// Lee".
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Name != null && Name.Trim() != "" ? Name : Username;
            }
            set
            {
                // Only fills an empty Username and never overwrites one.
                if (Username == null) Username = value;
            }
        }

        /// <summary>
        /// Side effect: user module rows whose module no longer resolves are deleted during the
        /// read. Returns the entries whose module is enabled and has no parent.
        /// </summary>
        public List<UserModule> MainModules
        {
            get
            {
                List<UserModule> mm = new List<UserModule>();
                foreach (UserModule um in this.Modules)
                {
                    if (um.Module == null)
                    {
                        um.Delete();
                        continue;
                    }
                    if (um.Module.IsEnabled)
                    {
                        if (um.Module.Parent == null)
                        {
                            mm.Add(um);
                        }
                    }
                }
                return mm;
            }
        }
        #endregion

        #region Constructors
        public User()
        {
            this.Config = new UserConfig(this);
        }
        #endregion

        /// <summary>
        /// Only the current user inherits the global default printer. Clearing Properties
        /// afterwards makes the settings cache reload for the initialised Id.
        /// </summary>
        protected override void AfterInit()
        {
            base.AfterInit();

            if (DefaultPrinter == null && this == Globals.User)
            {
                DefaultPrinter = Globals.DefaultPrinter;
            }

            Properties = null;
        }

        #region Rollenfunktionen
        /// <summary>
        /// Resolves the role by name with Role.GetByName and adds nothing when the user already has
        /// a role of that name.
        /// </summary>
        public void AddRole(string rolename)
        {
            if (!HasRole(rolename))
                Roles.Add(Role.GetByName(rolename));
        }

        public void RemoveRole(string rolename)
        {
            if (HasRole(rolename))
                Roles.Remove(Role.GetByName(rolename));
        }

        /// <summary>
        /// Compares role names exactly, including case.
        /// </summary>
        public bool HasRole(string rolename)
        {
            bool ret = false;
            foreach (Role r in Roles)
            {
                if (r.Name == rolename)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        public bool HasRole(int id)
        {
            bool ret = false;
            foreach (Role r in Roles)
            {
                if (r.Id == id)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        #endregion

        public bool IsMe
        {
            get
            {
                return this == Globals.User;
            }
        }

        public string Name
        {
            get
            {
                return Firstname + " " + Lastname;
            }
        }

        public string SystemName
        {
            get
            {
                return Firstname + " " + Lastname + "(" + Username + ")";
            }
        }

        /// <summary>
        /// Lists the user's own organisation first, then its SubOrganisations; the list is empty
        /// when no organisation is set.
        /// </summary>
        public List<Organisation> Organisations
        {
            get
            {
                List<Organisation> ret = new List<Organisation>();
                if (this.Organisation != null)
                {
                    ret.Add(this.Organisation);
                    foreach (Organisation o in this.Organisation.SubOrganisations)
                    {
                        ret.Add(o);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Empties both caches in place. Properties is left as an empty dictionary rather than
        /// null, so later lookups query rows one at a time through GetOrCreateProperty instead of
        /// reloading all of them.
        /// </summary>
        public void ClearPropertyCache()
        {
            _userControlProperty.Clear();
            Properties.Clear();
        }

        /// <summary>
        /// Settings live under type Control and category module.controlName, or module.Global when
        /// control is null. Each key's UserControlProperties is built once and cached until
        /// ClearPropertyCache.
        /// </summary>
        public Valtevel.Gui.Controls.UserControlProperties GetUserProperty(string module, Control control, string ident = "Properties")
        {
            string type = "Control";
            string category = module + "." + (control?.Name ?? "Global");

            string key = category + "-" + ident;
            if (!_userControlProperty.ContainsKey(key))
            {
                CfgProperty p = GetOrCreateProperty(type, category, ident, autoCreate: true);
                if (p != null)
                {
                    if (p.Value == null)
                    {
                        p.Save();
                    }
                    _userControlProperty[key] = new Valtevel.Gui.Controls.UserControlProperties(p);
                }
            }

            return _userControlProperty[key];
        }

        /// <summary>
        /// A new row is first saved with this value, or with the template user's value when one
        /// exists. It is then set to the given value and saved again, so the given value wins.
        /// </summary>
        public void SetProperty(string type, string category, string ident, string value)
        {
            CfgProperty p = GetOrCreateProperty(type, category, ident, value);
            p.Value = value;
            p.Save();
        }
        public void SetProperty(string type, string category, string ident, int value)
        {
            CfgProperty p = GetOrCreateProperty(type, category, ident, value.ToString());
            p.IntValue = value;
            p.Save();
        }
        /// <summary>
        /// Stores value.ToString(). The control overload below ends up here because it passes an
        /// object.
        /// </summary>
        public void SetProperty(string type, string category, string ident, object value)
        {
            CfgProperty p = GetOrCreateProperty(type, category, ident, value.ToString());
            p.Value = value.ToString();
            p.Save();
        }
        public void SetProperty(string module, Control control, string ident, object value)
        {
            string type = "Control";
            string category = module + "." + control.Name;

            SetProperty(type, category, ident, value);
        }

        /// <summary>
        /// Bool settings live under type UserProperty and category bool; a missing row is created
        /// with defaultValue.
        /// </summary>
        public bool GetBool(string ident, bool defaultValue = false)
        {
            return GetOrCreateProperty("UserProperty", "bool", ident, defaultValue).BoolValue;
        }

        public void SetBool(string ident, bool boolValue)
        {
            // The BoolValue setter saves the change at once, like the other setters.
            GetOrCreateProperty("UserProperty", "bool", ident, boolValue).BoolValue = boolValue;
        }

        /// <summary>
        /// Returns null without doing anything when DataManager is null. A cached entry is returned
        /// directly. Otherwise the row is queried; if it is absent and autoCreate is set, a row is
        /// created with defaultValue.ToString(), overwritten by the template user's value for the
        /// same keys when one exists, and saved. The result is cached only when autoCreate is set,
        /// so with autoCreate false the row is queried again on each call.
        /// </summary>
        public CfgProperty GetOrCreateProperty(string type, string category, string ident, object defaultValue = null, bool autoCreate = true)
        {
            CfgProperty p = null;

            if (DataManager != null)
            {
                // Creating the empty levels first lets the ident check below index both levels
                // directly.
                if (!Properties.ContainsKey(type))
                {
                    Properties[type] = new Dictionary<string, Dictionary<string, CfgProperty>>();
                }

                if (!Properties[type].ContainsKey(category))
                {
                    Properties[type][category] = new Dictionary<string, CfgProperty>();
                }

                if (!Properties[type][category].ContainsKey(ident))
                {
                    p = DataManager.GetEntityWhere<CfgProperty>(
                        "userId = " + this.Id.ToString() + " "
                        + "AND type = " + DataManager.Db.ToSql(type) + " "
                        + "AND category = " + DataManager.Db.ToSql(category) + " "
                        + "AND ident = " + DataManager.Db.ToSql(ident)
                        );

                    if (p == null & autoCreate)
                    {

                        p = DataManager.Create<CfgProperty>();
                        p.UserId = this.Id;
                        p.Type = type;
                        p.Category = category;
                        p.Ident = ident;
                        p.Value = defaultValue != null ? defaultValue.ToString() : null;

                        // copy template value
                        if (Globals.TemplateUser != null && !IsTemplateUser)
                        {
                            CfgProperty tp = DataManager.GetEntityWhere<CfgProperty>(
                                "userId = " + Globals.TemplateUser.Id.ToString() + " "
                                + "AND type = " + DataManager.Db.ToSql(type) + " "
                                + "AND category = " + DataManager.Db.ToSql(category) + " "
                                + "AND ident = " + DataManager.Db.ToSql(ident)
                                );
                            if (tp != null)
                            {
                                p.Value = tp.Value;
                            }
                        }

                        p.Save();
                    }

                    if (autoCreate)
                    {
                        Properties[type][category][ident] = p;
                    }
                }
                else
                {
                    p = Properties[type][category][ident];
                }
            }
            return p;
        }

        /// <summary>
        /// Deletes each of the user's module rows before deleting the user itself.
        /// </summary>
        public override void Delete()
        {
            foreach (UserModule m in this.Modules)
            {
                m.Delete();
            }
            base.Delete();
        }

        public override void Save(int depth = 0)
        {
            base.Save(depth);
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public void Logout()
        {
        }

        /// <summary>
        /// Returns fixed German labels instead of translated text.
        /// </summary>
        public string IsOnlineFormatted
        {
            get
            {
                return IsOnline ? "Ja" : "Nein";
            }
        }
    }
}
