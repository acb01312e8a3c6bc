/*
 * Language records with a per-language translation lookup. All loads every language once into a
 * static list, and the master language is the first with IsMaster set. GetTranslation builds a
 * two-level cache, category then short name, from the loaded Translations. On a miss it queries
 * the database and, if nothing is found, creates a placeholder whose value is the key. Resolve and
 * ResolveParams substitute parameters into that value, and Refresh and ClearCache reset the cache.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "Languages")]
    public class Language : PersistentObject
    {
        static List<Language> _All;
        /// <summary>
        /// Loaded lazily on first use. Without a DataManager, or if loading throws, All stays an
        /// empty list, and because that list is not null it is never retried. Setting null forces a
        /// reload.
        /// </summary>
        public static List<Language> All
        {
            get
            {
                if (_All == null)
                {
                    try
                    {
                        if (Globals.DataManager != null)
                            _All = Globals.DataManager.GetAll<Language>();
                        else _All = new List<Language>();
                    }
                    catch { _All = new List<Language>(); }
                }
                return _All;
            }
            set { _All = value; }
        }

        /// <summary>
        /// Null until the first GetTranslation call. Refresh sets it back to null.
        /// </summary>
        ConcurrentDictionary<string, ConcurrentDictionary<string, Translation>> _Cache;

        /// <summary>
        /// Null when no language has IsMaster set.
        /// </summary>
        public static Language MasterLanguage => All.Where(key => key.IsMaster).FirstOrDefault();
        public static Language Default => MasterLanguage;

        /// <summary>
        /// Comparison is case-insensitive because both sides are lowercased, and a null name is
        /// matched as "".
        /// </summary>
        public static Language GetByName(string name, DataManager dm = null)
        {
            Language l = null;
            dm = dm ?? Globals.DataManager;
            l = dm.GetEntityWhere<Language>("LOWER(Name) = " + dm.ToSql(name?.ToLower() ?? ""));

            return l;
        }

        /// <summary>
        /// Works like GetByName on Iso2. A null dm falls back to the global DataManager.
        /// </summary>
        public static Language GetByIso2(string iso, DataManager dm)
        {
            Language l = null;

            dm = dm ?? Globals.DataManager;
            l = dm.GetEntityWhere<Language>("LOWER(iso2) = " + dm.ToSql(iso?.ToLower() ?? ""));
                                
            return l;
        }

        public static Language GetByIso2(string iso) => GetByIso2(iso, Globals.DataManager);

        [DbColumn(IsPrimaryKey = true, CastValue = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Iso2 { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public bool IsActive { get; set; }

        [DbColumn]
        public string DateFormat { get; set; }

        [DbColumn]
        public string DateTimeFormat { get; set; }

        [DbColumn]
        public bool IsMaster { get; set; }

        [DbList(MyField = "id", ToField = "languageId", AutoResolve = false)]
        List<Translation> _Translations { get; set; }
        public List<Translation> Translations { get { return GetList("_Translations", _Translations); } }

        public Language()
        {
            DataManager = Globals.DataManager;
        }

        /// <summary>
        /// The full cache is built in a local variable and published only once complete, so a
        /// reader never sees it half-filled. ConcurrentDictionary may run the miss factory more
        /// than once under contention. On an empty database, ("Menu", "Open") yields a translation
        /// with Value "Open", and it is saved only when AutoCreateTranslations is on.
        /// </summary>
        public Translation GetTranslation(string category, string key)
        {
            var cache = _Cache;
            if (cache == null)
            {
                cache = new ConcurrentDictionary<string, ConcurrentDictionary<string, Translation>>();
                foreach (var t in Translations)
                {
                    // If two loaded translations share a category and short name, the later one
                    // wins.
                    cache.GetOrAdd(t.Category, c => new ConcurrentDictionary<string, Translation>())[t.Shortname] = t;
                }
                _Cache = cache;
            }
            var translation = cache.GetOrAdd(category, c => new ConcurrentDictionary<string, Translation>()).GetOrAdd(key, k =>
            {

                var tr = DataManager.GetEntityWhere<Translation>(String.Format("languageId = {0} AND category = {1} AND shortname = {2}",
                    Id, DataManager.ToSql(category), DataManager.ToSql(key)
                ));
                if (tr == null)
                {
                    tr = DataManager.Create<Translation>(true);
                    tr.Language = this;
                    tr.Category = category;
                    tr.Shortname = key;
                    tr.Value = key;
                    tr.IsNew = true;
                    tr.IsDeleted = false;
                    tr.LastCall = DateTime.Now;
                    if (Globals.Config.AutoCreateTranslations)
                    {
                        tr.Save();
                    }
                }
                // Adding the result to the loaded list lets a cache rebuilt later still contain
                // it.
                Translations.Add(tr);
                return tr;

            });
            return translation;
        }

        public override void Refresh(bool refreshRelations = true)
        {
            base.Refresh(refreshRelations);
            _Cache = null;
        }

        /// <summary>
        /// Substitutes placeholders by position, so "Saved $1 of $2" with (3, 5) gives "Saved 3 of
        /// 5". A null argument is skipped but still takes up its position. A null key returns null.
        /// </summary>
        public string ResolveParams(string category, string key, params object[] subs)
        {
            if (key == null)
                return null;

            var translation = GetTranslation(category, key).Value;
            int i = 1;
            foreach (var o in subs)
            {
                if(translation != null && o != null)
                    translation = translation.Replace("$" + i, o.ToString());
                i++;
            }
            return translation;


        }

        /// <summary>
        /// Empties the cache in place instead of setting it to null, so it is not rebuilt from
        /// Translations. After this, each key is looked up in the database again.
        /// </summary>
        public void ClearCache() { _Cache?.Clear(); }

        /// <summary>
        /// Substitutes named placeholders, so "Hi ${user}" with {user: "admin"} gives "Hi admin". A
        /// null value is written as "NULL", and an empty key returns "".
        /// </summary>
        public string Resolve(string category, string key, Dictionary<string, object> parameters)
        {
            if (string.IsNullOrEmpty(key))
                return "";

            var value = GetTranslation(category, key).Value;
            if (parameters != null)
            {
                foreach (var key2 in parameters)
                {
                    if (key2.Value == null)
                        value = value.Replace("${" + key2.Key + "}", "NULL");
                    else
                        value = value.Replace("${" + key2.Key + "}", key2.Value.ToString());
                }
            }
            return value;
        }

        /// <summary>
        /// Creates the translation through GetTranslation if it is missing, stores null as "", and
        /// always saves.
        /// </summary>
        public void Set(string category, string key, string value)
        {
            var tr = GetTranslation(category, key);
            tr.Value = value == null ? "" : value;
            tr.Save();
        }

        public override string ToString() => Name;
    }
}
