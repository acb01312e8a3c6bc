/*
 * A role within a module, with a generated Id, an Ident that Module.GetOrCreateRole matches
 * without regard to case, a category, a display Name returned by ToString, and a SetByDefault
 * flag.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "ModuleRoles")]
    public class ModuleRole : PersistentObject
    {

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
        public int Id { get; set; }

        [DbReference(MyField = "moduleId", ToField = "id")]
        public Module Module { get; set; }

        [DbColumn]
        public string Ident { get; set; }

        [DbColumn]
        public string Category { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public bool SetByDefault { get; set; }

        public override string ToString() => Name;

        public override void Save(int depth = 0)
        {
            base.Save(depth);
        }
   }
}
