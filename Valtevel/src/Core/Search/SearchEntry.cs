/*
 * Forms a tree of index entries, each pointing to one stored object by assembly, type name, data
 * manager name and a where-clause. Children and search keys load only on demand. Deleting an entry
 * first deletes its whole subtree, and its keys go with it through AutoDelete.
 */
using Valtevel.Core.Data;
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Search
{
    [DbTable(Name = "searchentries")]
    public class SearchEntry : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true)]
        public int Id { get; set; }

        [DbReference(MyField = "parentId", ToField = "id")]
        public SearchEntry Parent { get; set; }

        [DbReference(MyField = "rootId", ToField = "id")]
        public SearchEntry Root { get; set; }

        /// <summary>
        /// AutoResolve is off, so the Childs getter asks the persistence layer to fill this list
        /// the first time it is read.
        /// </summary>
        [DbList(MyField = "id", ToField = "parentId", AutoResolve = false)]
        public List<SearchEntry> _Childs { get; set; }

        public List<SearchEntry> Childs
        {
            get
            {
                if (_Childs == null)
                {
                    ResolveList("_Childs");
                }
                return _Childs;
            }
            set { _Childs = value; }
        }

        [DbList(MyField = "id", ToField = "entryId", AutoDelete = true, AutoResolve = false)]
        private List<SearchKey> _SearchKeys { get; set; }

        public List<SearchKey> SearchKeys
        {
            get
            {
                return GetList("_SearchKeys", _SearchKeys);
            }
        }

        [DbColumn]
        public string ObjectType { get; set; }

        [DbColumn]
        public string PrimaryQuery { get; set; }

        [DbColumn]
        public string DataManagerName { get; set; }

        [DbColumn]
        public string AssemblyName { get; set; }

        /// <summary>
        /// Type.GetType with a name that is not assembly-qualified searches only the calling
        /// assembly and the core library. SearchKey loads AssemblyName explicitly instead.
        /// </summary>
        public Type Type => Type.GetType(ObjectType);

        public SearchEntry() { }

        public SearchEntry(SearchEntry root, SearchEntry parent, string primaryQuery, string assemblyName, string dataManagerName, string objectType)
        {
            Root = root;
            Parent = parent;
            PrimaryQuery = primaryQuery.Replace("'", @"'");
            AssemblyName = assemblyName;
            DataManagerName = dataManagerName;
            ObjectType = objectType;
        }
        /// <summary>
        /// Unlike the constructor, this obtains the instance from the data manager and stores
        /// PrimaryQuery unchanged. Nothing is saved here.
        /// </summary>
        public static SearchEntry Create(SearchEntry root, SearchEntry parent, string primaryQuery, string assemblyName, string dataManagerName, string objectType)
        {
            SearchEntry entry = DataManager.GetInstance("PAN").Create<SearchEntry>(true);

            entry.Root = root;
            entry.Parent = parent;
            entry.PrimaryQuery = primaryQuery;
            entry.AssemblyName = assemblyName;
            entry.DataManagerName = dataManagerName;
            entry.ObjectType = objectType;

            return entry;
        }

        public SearchEntry GetRoot()
        {
            SearchEntry current = this;
            // Follows Parent links until an entry is its own parent, which is how a root is
            // recognised.
            while (current.Parent != current)
            {
                current = current.Parent;
            }
            return current;
        }

        public override void Delete()
        {
            // Children are deleted depth-first before this entry's own row.
            foreach (SearchEntry child in Childs)
            {
                child.Delete();
            }

            base.Delete();
        }
    }
}
