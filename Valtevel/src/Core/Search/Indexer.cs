/*
 * Builds and maintains a word index of persistent objects in the search tables of the "PAN" data
 * manager. A full run (Index) reads every row of a searchable class from each of its data
 * managers. CreateKeys then follows that class's references and lists, one class at a time, and
 * the run writes all resulting entries and keys with two bulk inserts. Incremental calls work on a
 * single object: IndexObject rewrites or adds keys for its saved fields, or creates its entries
 * through CreateObjectIndex when none exist, and Delete removes the entries that match it. Entries
 * are matched to objects by a "table.where-clause" primary query, and every stored word passes
 * through Filter first.
 */
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Valtevel.Core.Search
{
    public class Indexer
    {

        /// <summary>
        /// Looks up the generic Index&lt;T&gt;(SearchJob) overload by reflection, closes it over
        /// the given type and invokes it statically. MakeGenericMethod throws if the type does not
        /// implement both IPersistent and ISearchableData.
        /// </summary>
        public static void Index(Type type, SearchJob job)
        {
            typeof(Indexer).GetMethod("Index", new Type[] { typeof(SearchJob) }).MakeGenericMethod(new Type[] { type }).Invoke(null, new object[] { job });
        }

        /// <summary>
        /// Errors from lookup, key creation or insertion are shown in an error form and not
        /// rethrown, so the caller cannot tell whether anything was written.
        /// </summary>
        public static void Index<T>(SearchJob job) where T : IPersistent, ISearchableData
        {
            try
            {
                SearchClass searchClass = DataManager.GetInstance("PAN").GetEntityWhere<SearchClass>("typename = '" + typeof(T).FullName + "'");
                // The setting ties the class to this job and decides which properties, references
                // and data managers CreateKeys uses.
                SearchClassSetting classSetting = DataManager.GetInstance("PAN").GetEntityWhere<SearchClassSetting>("searchClassId = " + searchClass.Id + " AND searchJobId = " + job.Id);
                List<object> searchItems = CreateKeys(classSetting, job);

                // New ids continue after the largest stored id. If the query yields the -1
                // fallback, the first id is 0.
                int entryStartId = (int)DataManager.GetInstance("PAN").Db.GetValueByQuery("SELECT MAX(id) FROM searchentries", -1) + 1;
                int keyStartId = (int)DataManager.GetInstance("PAN").Db.GetValueByQuery("SELECT MAX(id) FROM searchkeys", -1) + 1;

                List<SearchEntry> entries = (List<SearchEntry>)searchItems[0];
                List<SearchKey> keys = (List<SearchKey>)searchItems[1];

                List<List<string>> encodedEntries = new List<List<string>>();
                List<List<string>> encodedKeys = new List<List<string>>();

                // Ids must be set before encoding, because each row stores its Root and Parent
                // ids. This works because CreateKeys always adds a parent entry to the list before
                // its children, and a root entry refers to itself, so both ids are already set
                // when a row is encoded.
                for (int i = 0; i < entries.Count; i++)
                {
                    entries[i].Id = i + entryStartId;
                    // Column order of a searchentries row: id, root id, parent id, object type,
                    // primary query, data manager name, assembly name. A missing root or parent
                    // becomes null.
                    encodedEntries.Add(new List<string>() { entries[i].Id.ToString(), entries[i].Root?.Id.ToString(), entries[i].Parent?.Id.ToString(), entries[i].ObjectType, entries[i].PrimaryQuery, entries[i].DataManagerName, entries[i].AssemblyName });
                }
                // Keys are encoded only after all entries are numbered, so each key's Entry id is
                // final.
                for (int i = 0; i < keys.Count; i++)
                {
                    keys[i].Id = i + keyStartId;
                    encodedKeys.Add(new List<string>() { keys[i].Id.ToString(), keys[i].Ident, keys[i].Entry?.Id.ToString(), keys[i].Weight.ToString(), keys[i].PropertyName, keys[i].EquivalenceClass });
                }

                // Entries are inserted before keys, so every key's entry id exists once both
                // inserts succeed.
                DataManager.GetInstance("PAN").Db.BulkInsert("searchentries", null, encodedEntries);
                DataManager.GetInstance("PAN").Db.BulkInsert("searchkeys", null, encodedKeys);
            }
            catch(Exception ex)
            {
                ErrorForm.ShowError(ex);
            }
        }

        /// <summary>
        /// Starts a traversal at depth 0 with empty accumulators. The result list holds the entries
        /// at index 0 and the keys at index 1.
        /// </summary>
        public static List<object> CreateKeys(SearchClassSetting baseSetting, SearchJob job)
        {
            return Indexer.CreateKeys(baseSetting, job, new List<SearchEntry>(), new List<SearchKey>(), new List<SearchClass>(), new Dictionary<string, SearchEntry>(), 0);
        }

        /// <summary>
        /// Recursive step over one class. The lists, the set of visited classes and the entry
        /// mapping are shared by every level. Only depth 0 turns the class's own rows into root
        /// entries. Deeper levels add only child entries for rows reached through a reference of an
        /// already indexed class.
        /// </summary>
        public static List<object> CreateKeys(SearchClassSetting baseSetting, SearchJob job, List<SearchEntry> searchEntries, List<SearchKey> searchKeys, List<SearchClass> indexedClasses, Dictionary<string, SearchEntry> entryMapping, int depth)
        {
            SearchClass baseClass = baseSetting.SearchClass;
            // Primary keys are table-qualified here, in the same "table.column" form as the
            // selection fields, so the two lists can be compared.
            List<string> basePrimaryKeys = baseSetting.SearchClass.Properties.Where(p => p.IsPrimaryKey).Select(p => p.SearchClass.SqlTableName +  "." + p.Name).ToList();

            List<DataTable> baseData = new List<DataTable>();

            List<string> baseSelectionFields = new List<string>();

            // Marking the class visited before following references stops cycles such as A
            // referencing B referencing A.
            indexedClasses.Add(baseClass);

            foreach (var property in baseSetting.IndexProperties.Where(p => p.PanType == "DbColumn" || p.PanType == "DbReference"))
            {
                baseSelectionFields.Add(property.SearchClass.SqlTableName + "." + property.Name);
            }
            // Removing and then prepending the primary keys puts them at the front in key order,
            // so row[basePrimaryKeys.IndexOf(pk)] reads each key value by position. Example: keys
            // [a.id], fields [a.name, a.id] become [a.name], then [a.id, a.name].
            baseSelectionFields.RemoveAll(f => basePrimaryKeys.Contains(f));
            baseSelectionFields.InsertRange(0, basePrimaryKeys.Where(pk => !baseSelectionFields.Contains(pk)));

            string baseQuery = "SELECT " + StringTools.Join(baseSelectionFields, ",") + " FROM " + baseClass.SqlTableName + " ";

            // baseData gets one table per data manager in the same order, so
            // baseData.IndexOf(table) finds the manager a table came from.
            foreach (DataManager db in baseSetting.DataManagers)
            {
                baseData.Add(db.Db.Query(baseQuery));
            }

            string wherePart = "";

            if (depth == 0)
            {
                foreach (DataTable table in baseData)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        bool first = true;
                        wherePart = "";

                        foreach (string primaryKey in basePrimaryKeys)
                        {
                            wherePart += !first ? " AND " : "";
                            first = false;
                            // Builds a where clause such as "a.id = 5 AND a.lang = 'en'". Values
                            // are rendered by the row's own data manager, and column names are
                            // lowercased.
                            wherePart += primaryKey.ToLower() + " = " + baseSetting.DataManagers[baseData.IndexOf(table)].ToSql(row[basePrimaryKeys.IndexOf(primaryKey)]);
                        }

                        // A root entry records its where clause, assembly, data manager and type.
                        // The entry then points to itself as parent and root.
                        SearchEntry entry = new SearchEntry(null, null, wherePart, baseClass.AssemblyName, baseSetting.DataManagers[baseData.IndexOf(table)].Name, baseClass.TypeName);
                        entry.Parent = entry;
                        entry.Root = entry;

                        searchEntries.Add(entry);
                        // Entries are keyed by manager name and where clause, so rows of different
                        // managers do not collide. Child entries at 211 overwrite instead.
                        entryMapping.Add(entry.DataManagerName + "|" + entry.PrimaryQuery, entry);

                        int j = 0;
                        // Every selected column, including the primary keys and reference columns,
                        // yields one key per filtered word, with weight 100 and the column name as
                        // property. A DBNull value gives an empty string and no keys.
                        foreach (object oIdent in row.ItemArray)
                        {
                            string ident = oIdent.ToString();
                            foreach (string filtered in Filter(ident))
                            {
                                SearchKey key = new SearchKey(filtered, entry, table.Columns[j].ColumnName, 100, job.EquivalenceAlgorithm);
                                searchKeys.Add(key);
                            }
                            j++;
                        }
                    }
                }
            }

            // DbReference and DbList properties both lead to another class, which is indexed once
            // per traversal however many paths reach it.
            foreach (SearchProperty property in baseSetting.IndexProperties.Where(p =>  p.PanType == "DbReference" || p.PanType == "DbList"))
            {
                SearchClass classReference = DataManager.GetInstance("PAN").GetEntityWhere<SearchClass>("name = '" + property.RefType + "'");


                // A class that was already visited is skipped entirely, so its rows get no further
                // child entries through this property.
                if (!indexedClasses.Contains(classReference))
                {
                    SearchClassSetting refSetting = null;

                    refSetting = DataManager.GetInstance("PAN").GetEntityWhere<SearchClassSetting>("searchClassId = " + classReference.Id + " AND searchJobId = " + job.Id);

                    indexedClasses.Add(classReference);

                    List<string> referenceSelectionFields = new List<string>();
                    // Unlike the base keys, these primary key names are not table-qualified.
                    List<string> referencedPrimaryKeys = classReference.Properties.Where(p => p.IsPrimaryKey).Select(p => p.Name).ToList();

                    foreach (var referenceProperty in refSetting.IndexProperties.Where(p => p.PanType == "DbColumn"))
                    {
                        referenceSelectionFields.Add(referenceProperty.SearchClass.SqlTableName + "." + referenceProperty.Name);
                    }
                    referenceSelectionFields.InsertRange(0, referencedPrimaryKeys.Where(pk => !referenceSelectionFields.Contains(pk)));

                    // For a list, the column that points back to the base class is added so the
                    // join can match on it.
                    if (property.PanType == "DbList")
                    {
                        referenceSelectionFields.Add(classReference.SqlTableName + "." + property.RefField);
                    }

                    string query = "SELECT " + StringTools.Join(referenceSelectionFields, ",") + " FROM " + classReference.SqlTableName;

                    List<DataTable> referencedData = new List<DataTable>();

                    foreach (DataManager db in refSetting.DataManagers)
                    {
                        referencedData.Add(db.Db.Query(query));
                    }

                    foreach (DataTable other in baseData)
                    {
                        foreach (DataTable referenceTable in referencedData)
                        {
                            // Rows are joined only between tables of data managers with the same
                            // name. A row is never linked to a row held by another manager.
                            if (refSetting.DataManagers[referencedData.IndexOf(referenceTable)].Name != baseSetting.DataManagers[baseData.IndexOf(other)].Name)
                            {
                                continue;
                            }
                            // Pairs every base row with each reference row whose RefField value
                            // equals the base row's property.Name value. A base row with several
                            // matches appears once per match.
                            var res = other.Rows.Cast<DataRow>().Join(referenceTable.Rows.Cast<DataRow>(), t1 => t1[property.Name], t2 => t2[property.RefField], (t1, t2) => new { table = t1, refTable = t2 }).ToList();
                            // Groups the join result per base row, so one base row gets one entry
                            // lookup and all its reference rows.
                            var dict = new Dictionary<DataRow, List<DataRow>>();

                            foreach (var r in res)
                            {
                                if (dict.ContainsKey(r.table))
                                {
                                    dict[r.table].Add(r.refTable);
                                }
                                else
                                {
                                    dict.Add(r.table, new List<DataRow>() { r.refTable });
                                }
                            }

                            foreach (var v in dict)
                            {
                                DataRow table = v.Key;
                                List<DataRow> refTables = v.Value;

                                wherePart = "";
                                bool first = true;


                                // Rebuilds the where clause exactly as at depth 0, so the mapping
                                // key finds the entry made for this base row.
                                foreach (string primaryKey in basePrimaryKeys)
                                {
                                    wherePart += !first ? " AND " : "";
                                    first = false;
                                    wherePart += primaryKey.ToLower() + " = " + baseSetting.DataManagers[baseData.IndexOf(other)].ToSql(table[basePrimaryKeys.IndexOf(primaryKey)]);
                                }

                                SearchEntry tableEntry;

                                // Base rows without an entry in the mapping get no children. At
                                // depth 0 every row has one.
                                if (entryMapping.TryGetValue(baseSetting.DataManagers[baseData.IndexOf(other)].Name + "|" + wherePart, out tableEntry))
                                {
                                    foreach (DataRow referenceRow in refTables)
                                    {
                                        // A reference entry is addressed by the referenced table
                                        // and RefField for DbReference, or by property.Name for
                                        // DbList, with the value taken from the reference row and
                                        // rendered by its manager.
                                        string wherePart2 = property.PanType == "DbReference" ? classReference.SqlTableName.ToLower() + "." + property.RefField + " = " + refSetting.DataManagers[referencedData.IndexOf(referenceTable)].ToSql(referenceRow[property.RefField]) : classReference.SqlTableName.ToLower() + "." + property.Name + " = " + refSetting.DataManagers[referencedData.IndexOf(referenceTable)].ToSql(referenceRow[property.Name]);

                                        // The child inherits the root of the entry it hangs under
                                        // and uses that entry as its parent.
                                        SearchEntry referenceEntry = new SearchEntry(tableEntry.GetRoot(), tableEntry, wherePart2, classReference.AssemblyName, refSetting.DataManagers[referencedData.IndexOf(referenceTable)].Name, classReference.TypeName);
                                        searchEntries.Add(referenceEntry);
                                        entryMapping[referenceEntry.DataManagerName + "|" + referenceEntry.PrimaryQuery] = referenceEntry;

                                        int j = 0;
                                        foreach (object oIdent in referenceRow.ItemArray)
                                        {
                                            string ident = oIdent.ToString();
                                            foreach (string filtered in Filter(ident))
                                            {
                                                SearchKey key = new SearchKey(filtered, referenceEntry, referenceTable.Columns[j].ColumnName, 100, job.EquivalenceAlgorithm);
                                                searchKeys.Add(key);
                                            }
                                            j++;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Recurses into the referenced class with the shared accumulators. Its own
                    // references are followed from its rows at the next depth.
                    var items = CreateKeys(refSetting, job, searchEntries, searchKeys, indexedClasses, entryMapping, depth + 1);
                    searchEntries = (List<SearchEntry>)items[0];
                    searchKeys = (List<SearchKey>)items[1];
                }

            }

            // Returns the same list objects that were passed in, now extended.
            return new List<object>() { searchEntries, searchKeys };
        }
        /// <summary>
        /// Updates the index for one object after a save, using the job's class setting.
        /// </summary>
        public static void IndexObject(PersistentObject obj, SearchJob job)
        {
            IndexObject(obj, job, 0);
        }
        private static void IndexObject(PersistentObject obj, SearchJob job, int depth)
        {
            try {


                // Classes without a search class are not indexed, and the call does nothing.
                SearchClass sClass = SearchClass.GetClass(obj.GetType().Assembly.GetName().Name, obj.GetType());
                if (sClass != null)
                {

                    SearchClassSetting classSetting = DataManager.GetInstance("PAN").GetEntityWhere<SearchClassSetting>("searchClassId = " + sClass.Id + " AND searchJobId = " + job.Id);

                    DataManager searchManager = DataManager.GetInstance("PAN");
                    // The stored query is lowercased by the database, which matches the lowercase
                    // form CreateObjectIndex writes. Backticks are removed from both sides.
                    List<SearchEntry> allEntriesOfObject = searchManager.GetWhere<SearchEntry>("assemblyName = " + searchManager.ToSql(obj.GetType().Assembly.GetName().Name) + " AND primaryQuery = LOWER(" + searchManager.ToSql(obj.PersistentType.DbTable.Name + "." + obj.PrimaryWhere.Replace("`", "")) + ")");


                    List<SearchEntry> storedEntries = allEntriesOfObject;
                    // Keeps only entries that hold at least one key for a field saved in this
                    // operation.
                    allEntriesOfObject = allEntriesOfObject
                    .Where(e => e.SearchKeys
                    .Any(s => obj.SavedFields
                    .Select(f => f.Name).Contains(s.PropertyName)))
                    .ToList();

                    // With no matching entry, stored entries get keys for the saved fields; with
                    // no stored entry at all, the object is indexed from scratch.
                    if (allEntriesOfObject.Count > 0)
                    {
                        foreach (SearchEntry entry in allEntriesOfObject)
                        {
                            List<string> savedProperties = obj.SavedFields.Select(f => f.Name).ToList();
                            List<string> addedIdents = new List<string>();

                            // The list is materialised with ToList because new keys may be added
                            // to the entry while these keys are processed.
                            foreach (SearchKey key in entry.SearchKeys.Where(k => savedProperties.Select(f => f).Contains(k.PropertyName)).ToList())
                            {
                                object value = ClassTools.Resolve(obj, key.PropertyName);
                                bool keyUsed = false;
                                // A key is rewritten only when a new word appears. Example: the
                                // entry has the key "red" for Color and the value becomes "red
                                // car". "red" is skipped, and "car" overwrites that key. With
                                // "dark blue", "dark" overwrites it and "blue" gets a new key.
                                foreach (string filtered in Filter(Convert.ToString(value)))
                                {
                                    // A word already on the entry is skipped. The first new word
                                    // overwrites this key; further new words get keys of their own.
                                    if (!key.Entry.SearchKeys.Select(k => k.Ident).Contains(filtered) && !addedIdents.Contains(filtered))
                                    {
                                        addedIdents.Add(filtered);
                                        if (keyUsed)
                                        {
                                            SaveKey(filtered, key.Entry, key.PropertyName, job);
                                            continue;
                                        }
                                        keyUsed = true;
                                        // The equivalence class is recomputed because it is
                                        // derived from the ident.
                                        key.Ident = filtered;
                                        key.EquivalenceClass = job.EquivalenceAlgorithm.Execute(key.Ident);
                                        key.Save();
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        if (obj.SavedFields.Count > 0 && storedEntries.Count == 0)
                        {
                            CreateObjectIndex(null, null, obj, job, 0);
                        }
                        else if (obj.SavedFields.Count > 0)
                        {
                            AddKeys(storedEntries, classSetting, obj, job);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorForm.ShowError("Error at incremental indexing", e);
            }
        }

        /// <summary>
        /// Adds keys for saved DbColumn fields to each given entry without checking for words
        /// already stored on it.
        /// </summary>
        private static void AddKeys(List<SearchEntry> entries, SearchClassSetting classSetting, PersistentObject obj, SearchJob job)
        {
            List<string> savedProperties = obj.SavedFields.Select(f => f.Name).ToList();
            foreach (SearchEntry entry in entries)
            {
                foreach (SearchProperty property in classSetting.IndexProperties.Where(p => p.PanType == "DbColumn" && savedProperties.Contains(p.Name)))
                {
                    foreach (string ident in Filter(Convert.ToString(ClassTools.Resolve(obj, property.Name))))
                    {
                        SaveKey(ident, entry, property.Name, job);
                    }
                }
            }
        }

        /// <summary>
        /// Saves one key with weight 100.
        /// </summary>
        private static void SaveKey(string ident, SearchEntry entry, string propertyName, SearchJob job)
        {
            SearchKey key = new SearchKey(ident, entry, propertyName, 100, job.EquivalenceAlgorithm);
            // The id is read just before each save, so each call depends on the previous key
            // already being stored.
            key.Id = (int)DataManager.GetInstance("PAN").Db.GetValueByQuery("SELECT MAX(id) FROM searchkeys", -1) + 1;
            key.Save();
        }

        /// <summary>
        /// Creates and saves the entry for one object, its keys and the entries of the objects it
        /// references, one save at a time. root and parent are null for the starting object. depth
        /// limits the reverse lookup of referencing entries to the starting object.
        /// </summary>
        private static void CreateObjectIndex(SearchEntry root, SearchEntry parent, PersistentObject obj, SearchJob job, int depth)
        {
            SearchClass sClass = SearchClass.GetClass(obj.GetType().Assembly.GetName().Name, obj.GetType());
            if (sClass != null && job != null)
            {
                SearchClassSetting classSetting = DataManager.GetInstance("PAN").GetEntityWhere<SearchClassSetting>("searchClassId = " + sClass.Id + " AND searchJobId = " + job.Id);

                // A null SavedFields counts as every field saved. Otherwise, at least one indexed
                // property must have been saved.
                if (classSetting.IndexProperties.Any(p => obj.SavedFields == null || obj.SavedFields.Select(f => f.Name).Contains(p.Name)))
                {
                    // A class with AllowIndexing turned off is still indexed when reached as a
                    // child of another entry.
                    if (classSetting.AllowIndexing || parent != null)
                    {
                        // The primary query is stored lowercased and without backticks, the form
                        // IndexObject and Delete later search for.
                        SearchEntry entry = SearchEntry.Create(root, parent, obj.PersistentType.DbTable.Name.ToLower() + "." + obj.PrimaryWhere.ToLower().Replace("`", ""), obj.GetType().Assembly.GetName().Name, obj.DataManager.Name, obj.GetType().FullName);
                        entry.Id = (int)DataManager.GetInstance("PAN").Db.GetValueByQuery("SELECT MAX(id) FROM searchentries", -1) + 1;

                        entry.Save();

                        foreach (SearchProperty property in classSetting.IndexProperties.Where(p => p.PanType == "DbColumn"))
                        {
                            object value = ClassTools.Resolve(obj, property.Name);
                            foreach (string ident in Filter(Convert.ToString(value)))
                            {
                                SaveKey(ident, entry, property.Name, job);
                            }
                        }

                        foreach (SearchProperty property in classSetting.IndexProperties.Where(p => p.PanType == "DbReference"))
                        {
                            // The related object is read through the property the search class
                            // maps the search property to. A null reference adds nothing.
                            PersistentObject refObj = (PersistentObject)ClassTools.Resolve(obj, sClass.GetPropertyInfo(property).Name);

                            if (refObj != null)
                            {
                                // The first entry of a chain becomes the root of all objects
                                // reached from it.
                                CreateObjectIndex(root != null ? root : entry, entry, refObj, job, depth + 1);
                            }
                        }

                        foreach (SearchProperty property in classSetting.IndexProperties.Where(p => p.PanType == "DbList"))
                        {
                            IList refObj = (IList)ClassTools.Resolve(obj, sClass.GetPropertyInfo(property).Name);

                            if (refObj != null)
                            {
                                foreach (PersistentObject o in refObj)
                                {
                                    CreateObjectIndex(root != null ? root : entry, entry, o, job, depth + 1);
                                }
                            }
                        }
                    }
                    // Only the starting object looks for existing entries that should hold it as a
                    // child, so nested calls do not repeat this search.
                    if(depth == 0)
                    {
                        foreach (var reference in obj.PersistentType.DbReferences.Keys)
                        {
                            // Settings of every job are scanned, but the object is indexed under
                            // the current job.
                            foreach (SearchClassSetting refSetting in DataManager.GetInstance("PAN").GetAll<SearchClassSetting>().Where(s => s.SearchClass.TypeName == reference.PropertyType.FullName))
                            {
                                // Takes the first indexed property of the referenced class whose
                                // RefType is this object's short type name.
                                SearchProperty refProperty = refSetting.IndexProperties.FirstOrDefault(i => i.RefType == obj.GetType().Name);
                                if (refProperty != null)
                                {
                                    // The Id of the object held in this reference is written into
                                    // the clause as is, without ToSql.
                                    string where = refSetting.SearchClass.SqlTableName + "." + refProperty.Name + " = " + ClassTools.Resolve(ClassTools.Resolve(obj, reference.Name), "Id");
                                    DataManager searchManager = DataManager.GetInstance("PAN");
                                    // Finds stored entries of the referenced type whose primary
                                    // query equals this clause exactly.
                                    List<SearchEntry> matchingEntries = searchManager.GetWhere<SearchEntry>("objectType = " + searchManager.ToSql(reference.PropertyType.FullName) + " AND primaryQuery = " + searchManager.ToSql(where));
                                    foreach (SearchEntry matchingEntry in matchingEntries)
                                    {
                                        // Adds the object under each matching entry, using that
                                        // entry's root, or the entry itself when it has none.
                                        CreateObjectIndex(matchingEntry.Root != null ? matchingEntry.Root : matchingEntry, matchingEntry, obj, job, depth + 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same assembly and primary query match as IndexObject and deletes each matching
        /// entry.
        /// </summary>
        public static void Delete(PersistentObject obj)
        {
            DataManager searchManager = DataManager.GetInstance("PAN");
            List<SearchEntry> allEntriesOfObject = searchManager.GetWhere<SearchEntry>("assemblyName = " + searchManager.ToSql(obj.GetType().Assembly.GetName().Name) + " AND primaryQuery = LOWER(" + searchManager.ToSql(obj.PersistentType.DbTable.Name + "." + obj.PrimaryWhere.Replace("`", "")) + ")");
            foreach (SearchEntry entry in allEntriesOfObject)
            {
                entry.Delete();
            }
        }

        /// <summary>
        /// Turns a value into the distinct lowercase words that are used as key idents.
        /// </summary>
        public static List<string> Filter(string ident)
        {
            List<string> res = new List<string>();
            // Example: "Main St. (north-west)" splits into main, st, "", "", north, west, "".
            // Distinct leaves main, st, "", north, west. Characters outside the separator list,
            // such as commas, stay part of the word.
            foreach (string s in ident.ToLower().Split(new char[] { ' ', '-', '.', '"', '(', ')', '[', ']', '\'', '*', '!', '\\' }).Distinct())
            {
                // Empty pieces and single characters such as "a" are dropped, so an empty value
                // yields no words.
                if (s.Length > 1)
                {
                    res.Add(s);
                }
            }
            return res;
        }
    }
}
