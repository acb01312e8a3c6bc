/*
 * Stores one indexed token of a SearchEntry: its ident, source property, weight and an optional
 * equivalence class. The equivalence class comes from evaluating the algorithm's code on the raw
 * token. The Persistent* properties load the original objects back. Each one loads the entry's
 * assembly, resolves the type, and calls the generic GetEntityWhere for that type with the entry's
 * PrimaryQuery on the named data manager.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Valtevel.Core.Data;
using Valtevel.Core.Language;
using Valtevel.Tools;

namespace Valtevel.Core.Search
{
    [DbTable(Name = "searchkeys", Cachable = false)]
    public class SearchKey : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Ident { get; set; }

        [DbReference(MyField = "entryId", ToField = "id")]
        public SearchEntry Entry { get; set; }

        /// <summary>
        /// Uses the same self-parent rule as SearchEntry.GetRoot.
        /// </summary>
        public SearchEntry RootEntry
        {
            get
            {
                SearchEntry res = Entry;

                while (res.Parent != res)
                {
                    res = res.Parent;
                }

                return res;
            }
        }

        public SearchEntry ParentEntry
        {
            get
            {
                // Returns null when no entry is set, but PersistentParentObject then fails when it
                // reads ParentEntry's fields.
                return Entry?.Parent;
            }
        }

        [DbColumn]
        public string PropertyName { get; set; }

        [DbColumn]
        public int Weight { get; set; }

        [DbColumn]
        public string EquivalenceClass { get; set; }
        public IPersistent PersistentRootObject
        {
            get
            {

                Type type = Assembly.Load(RootEntry.AssemblyName).GetType(RootEntry.ObjectType);
                return (IPersistent)ClassTools.GenericInvoke(DataManager.GetInstance(RootEntry.DataManagerName), "GetEntityWhere", type, RootEntry.PrimaryQuery);
            }
        }
        public IPersistent PersistentParentObject
        {
            get
            {

                Type type = Assembly.Load(ParentEntry.AssemblyName).GetType(ParentEntry.ObjectType);
                return (IPersistent)ClassTools.GenericInvoke(DataManager.GetInstance(ParentEntry.DataManagerName), "GetEntityWhere", type, ParentEntry.PrimaryQuery);
            }
        }
        public IPersistent PersistentObject
        {

            get
            {
                Assembly assembly = Assembly.Load(Entry.AssemblyName);
                Type type = assembly.GetType(Entry.ObjectType);
                return (IPersistent)ClassTools.GenericInvoke(DataManager.GetInstance(Entry.DataManagerName), "GetEntityWhere", type, Entry.PrimaryQuery);
            }
        }


        public SearchKey(string ident, SearchEntry entry, string propertyName, int weight, SearchEquivalenceAlgorithm equivalenceAlgorithm)
        {
            // The stored ident has each single quote prefixed with a backslash. The equivalence
            // class below is computed from the unescaped text.
            Ident = ident.Replace("'", @"\'");
            Entry = entry;
            PropertyName = propertyName;
            Weight = weight;

            // Compute EquivalenceClass
            if (equivalenceAlgorithm != null)
            {
                EquivalenceClass = (string)PanCompiler.Eval(equivalenceAlgorithm.Name, equivalenceAlgorithm.Algorithm, ident);
            }
        }

        public SearchKey() { }

        /// <summary>
        /// Does the same work as the constructor but obtains the instance from the data manager.
        /// The caller must save it.
        /// </summary>
        public static SearchKey Create(string ident, SearchEntry entry, string propertyName, int weight, SearchEquivalenceAlgorithm equivalenceAlgorithm)
        {
            SearchKey key = DataManager.GetInstance("PAN").Create<SearchKey>(true);

            key.Ident = ident.Replace("'", @"\'");
            key.Entry = entry;
            key.PropertyName = propertyName;
            key.Weight = weight;

            // Compute EquivalenceClass
            if (equivalenceAlgorithm != null)
            {
                key.EquivalenceClass = (string)PanCompiler.Eval(equivalenceAlgorithm.Name, equivalenceAlgorithm.Algorithm, ident);
            }

            return key;
        }

        public override void Save(int depth = 0)
        {
            // Adding the key to the entry's list keeps the in-memory list matching the stored
            // rows, and Contains prevents duplicates.
            if (!Entry.SearchKeys.Contains(this))
            {
                Entry.SearchKeys.Add(this);
            }
            base.Save(depth);
        }

    }
}
