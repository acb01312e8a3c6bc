using System.Collections.Generic;

using Valtevel.Core.Data;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "Organisations")]
    public class Organisation: PersistentObject
    {
        private static Organisation _Default;
        public static Organisation Default
        {
            get
            {
                if (_Default == null)
                {
                    try
                    {
                        // Id 1 is read as the default organisation. If DataManager is null or Get
                        // throws, _Default stays null, so the next read of Default tries the
                        // database again.
                        _Default = Globals.DataManager?.Get<Organisation>(1);
                    }
                    catch
                    {
                        _Default = null;
                    }
                }

                return _Default;
            }
        }

        [DbColumn(IsPrimaryKey = true)]
        public int Id { get; set; }

        [DbReference(MyField = "parentId", ToField = "id")]
        public Organisation Parent { get; set; }
        [DbColumn]
        public string Shortname { get; set; }
        [DbColumn]
        public string Name { get; set; }





        // we use the construct where _Children will contain all children but we'll enforce usage through Children.
        // _Children will be the resolved list and Children will be resolved on the fetch of the object
        [DbList(MyField = "id", ToField = "parentId", AutoResolve = false)]
        public List<Organisation> _Children { get; set; }
        public List<Organisation> Children
        {
            get
            {
                // Callers read the children through GetList rather than through _Children
                // directly.
                return GetList<Organisation>("_Children", _Children);
            }
        }




        /// <summary>
        /// An recursive string that contains the list of child Organisation ids.
        /// </summary>
        public string Ids { get {
                // Starts with this organisation's own id, so an organisation with no children
                // gives just its id.
                string ids = Id.ToString();
                foreach (var childOrg in this.SubOrganisations)
                {
                    ids += ", " + childOrg.Ids;
                }
                return ids;
            } }

        /// <summary>
        /// An recursive string that contains the list of parent Organisation ids.
        /// </summary>
        public string ParentIds
        {
            get
            {
                // This id comes first, then each ancestor up to the root. For organisation 5 under
                // 3 under 1 this gives "5, 3, 1".
                string ids = Id.ToString();
                var parent = this.Parent;
                while (parent != null) //include parent too
                {
                    ids += ", " + parent.Id.ToString();
                    parent = parent.Parent;
                }
                return ids;
            }
        }

        /// <summary>
        /// An recursive list that contains all child Organisation objects and their collections.
        /// </summary>
        public List<Organisation> SubOrganisations { 
            get {
                // Each child is followed by all of its descendants before the next child, so the
                // list is in depth-first order. An organisation with no children gives an empty
                // list.
                List<Organisation> result = new List<Organisation>();
                //reccursively add children's children
                foreach (var child in this.Children)
                {
                    result.Add(child); //add child
                    foreach (var subOrg in child.SubOrganisations ) //add children of child
                    {
                        result.Add(subOrg);
                    }
                }
                return result;
            } }

        /// <summary>
        /// Returns true if the given Id is either the Organisation Id or one of its sub organisations organisation Id.
        /// This can be then used to check if a web user can access this file based on the Organisation this User is part off.
        /// </summary>
        /// <param name="id">The Organisation Id you want use to check if this Organisation Id owns it.</param>
        /// <returns></returns>
        public bool Owns(int id)
        {
            // True when the id matches this organisation or any descendant. The search goes down
            // through Children depth first, and the first match stops it.
            var del = this;
            bool allowed = false;
            // check if the webuser is the same org as the upload file
            if (id == del.Id)
            {     
                allowed = true;
            }
            // if not, then loop through all users in this org and make sure none are child to webUser
            else
            {
                // loop through all children (if any)
                foreach(var org in del.Children)
                {
                    // if this org is owned by this webuser then allow
                    if (org.Owns(id))
                    {
                        allowed = true;
                        break;
                    }
                }
            }

            return allowed;
        }

        /// <summary>
        /// Returns true if this Organisation is a child of the given organisation Id.
        /// This can be used to check if a web user can access this owners objects.
        /// </summary>
        /// <param name="id">The Organisation Id you want use to check if its your parent</param>
        /// <returns></returns>
        public bool ChildOf(int id)
        {
            // Walks up through Parent until the id matches or the root is reached, so an
            // organisation also counts as a child of itself.
            var del = this;
            bool allowed = false;
            // check if the webuser is the same org as the upload file
            if (id == del.Id)
            {
                allowed = true;
            }
            // if it doesn't match, check if it is a child of the upload file
            // if this org is owned by this webuser then allow
            else if( Parent != null)
            {
                allowed = Parent.ChildOf(id);
            }

            return allowed;
        }

        

        public override string ToString()
        {
            return Name;
        }

        #region database
        public override void Save(int depth)
        {
            base.Save(depth);
        }

        #endregion
    }
}
