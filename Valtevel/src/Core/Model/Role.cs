/*
 * Maps rows of the Roles table to objects and finds roles by name: the static cache is checked
 * first, then the database, and a missing role is created as non-default with its name as its
 * description.
 */
using Valtevel.Core.Data;
using System.Collections.Generic;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "Roles")]
    public class Role : PersistentObject
    {
        public static Dictionary<string, Role> sm_Cache = new Dictionary<string, Role>();
        public static Role GetByName(string name)
        {
            if (!sm_Cache.ContainsKey(name))
            {
                // Single quotes are doubled, so the name it's becomes 'it''s' inside the SQL
                // literal.
                var oRes = Globals.DataManager.GetEntityWhere<Role>($"name = '{name.Replace("'", "''")}'");
                if (oRes == null)
                {
                    oRes = Globals.DataManager.Create<Role>(true);
                    oRes.Name = name;
                    oRes.Description = name;
                    oRes.IsDefault = false;
                }
                // Both found and newly created roles are cached, so later calls with the exact
                // same name skip the query.
                sm_Cache[name] = oRes;
            }
            return sm_Cache[name];
        }
        [DbColumn(IsPrimaryKey = true)]
        public int Id { get; set; }
        [DbColumn]
        public string Category { get; set; }
        [DbColumn]
        public string Name { get; set; }
        [DbColumn]
        public string Description { get; set; }
        [DbColumn]
        public bool IsDefault { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
