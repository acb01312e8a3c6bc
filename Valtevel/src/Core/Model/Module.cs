/*
 * Registered application modules, each naming a form type by assembly and full type name, the name
 * of the DataManager it uses, and its roles and user assignments. Create fills a new, unsaved
 * record from a type. After loading, AfterInit resolves DataManagerName to a DataManager instance
 * and shows an error form if that fails. Type loads the assembly and looks up the form type on
 * every access.
 */
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Reflection;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "Modules")]
    public class Module : PersistentObject
    {
        /// <summary>
        /// The record is not saved here, so the caller must save it. It starts enabled with no
        /// default folder.
        /// </summary>
        public static Module Create(DataManager dataManager, string name, Type t)
        {
            var module = new Module();
            module.Name = name;
            module.DefaultFolder = null;
            module.Assembly = t.Assembly.GetName().Name;
            module.ModuleForm = t.FullName;
            module.DataManagerName = dataManager.Name;
            module.ModuleDataManager = dataManager;

            module.IsEnabled = true;

            return module;
        }

        /// <summary>
        /// Looks a module up by the full type name of its form. A null name is matched as "".
        /// </summary>
        public static Module GetByMainform(string name)
        {
            return Globals.DataManager.GetEntityWhere<Module>("ModuleForm = " + Globals.DataManager.ToSql(name ?? ""));
        }

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
        public int Id { get; set; }

        [DbReference(MyField = "parentId", ToField = "id")]
        public Module Parent { get; set; }

        [DbColumn]
        public string DefaultFolder { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Assembly { get; set; }

        [DbColumn]
        public string ModuleForm { get; set; }

        [DbColumn]
        public string DataManagerName { get; set; }

        [DbColumn]
        public bool IsEnabled { get; set; }


        [DbList(MyField = "id", ToField = "moduleId", AutoResolve = false)]
        List<ModuleRole> _Roles { get; set; }
        public List<ModuleRole> ModuleRoles { get { return GetList("_Roles", _Roles); } }

        [DbList(MyField = "Id", ToField = "moduleId", AutoResolve = false)]
        List<UserModule> _UserModules { get; set; }
        public List<UserModule> UserModules { get { return GetList("_UserModules", _UserModules); } }


        /// <summary>
        /// Not a column. It is set by Create or by AfterInit.
        /// </summary>
        public DataManager ModuleDataManager { get; set; }

        /// <summary>
        /// Roles are matched on Ident without regard to case in the current culture. A new role
        /// gets name as both Ident and Name, is saved through this module's DataManager, and is
        /// appended to the loaded list.
        /// </summary>
        public ModuleRole GetOrCreateRole(string name)
        {
            var ur = (from r in ModuleRoles
                      where r.Ident.Equals(name, StringComparison.CurrentCultureIgnoreCase)
                      select r).FirstOrDefault();
            if (ur == null)
            {
                ur = DataManager.Create<ModuleRole>(true);
                ur.Ident = name;
                ur.Name = name;
                ur.Module = this;
                ur.Save();
                ModuleRoles.Add(ur);
            }

            return ur;
        }

        /// <summary>
        /// A failed lookup does not throw, and ModuleDataManager keeps its previous value.
        /// </summary>
        protected override void AfterInit()
        {
            try
            {
                ModuleDataManager = Valtevel.Core.Data.DataManager.GetInstance(DataManagerName);
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError("Missing Data-Manager '" + DataManagerName + "'", ex);
            }
        }

        /// <summary>
        /// Assembly.Load throws when the assembly cannot be found, and GetType returns null when
        /// the form type is missing.
        /// </summary>
        public Type Type => System.Reflection.Assembly.Load(Assembly)?.GetType(ModuleForm);

    }
}
