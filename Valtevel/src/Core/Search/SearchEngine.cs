/*
 * Runs prefix searches over the stored search keys. A search string is split into words, and SQL
 * is built that needs every word to match a key under the same root entry. Search matches literal
 * idents, while GetEquivalentKeys matches equivalence classes made by each stored algorithm. It
 * then ranks the combined idents by edit distance.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Valtevel.Core.Search
{
    public class SearchEngine
    {
        public DataManager DataManager => DataManager.GetInstance("PAN");

        public virtual List<SearchKey> Search(string searchString)
        {
            List<SearchKey> res = new List<SearchKey>();
            // Splitting on single spaces keeps empty words from repeated spaces, and an empty word
            // becomes LIKE '%', which matches any key.
            string[] strings = searchString.Split(' ');
            List<string> identList = new List<string>();

            for (int i = 0; i < strings.Length; i++)
            {
                identList.Add("s" + i + ".ident");
            }

            // The row cap depends on the engine: TOP 100 when the database object's type name
            // contains SqlServer, LIMIT 100 (added after the FROM clause) for MySql, and none
            // otherwise.
            string query = "SELECT DISTINCT " + (DataManager.Db.ToString().Contains("SqlServer") ? "TOP 100 " : "") + "s0.id, " + DataManager.Db.Concat("ident", identList.ToArray()) + ", s0.entryId, s0.weight, s0.propertyName, s0.equivalenceClass FROM ";

            for (int i = 0; i < strings.Length; i++)
            {
                if (i > 0)
                {
                    query = query + " INNER JOIN ";
                }
                // Word i gets its own entry alias e_i tied to e0's root. For "foo bar", s0.ident
                // LIKE 'foo%' and s1.ident LIKE 'bar%' must both hold under one root.
                query = query + "searchentries e" + i + (i > 0 ? " ON e" + i + ".rootId = e0.rootId " : "") + " INNER JOIN searchkeys s" + i + " ON s" + i + ".entryId = e" + i + ".id AND s" + i + ".ident LIKE '" + EscapeSql(strings[i]) + "%' ";
            }

            query += DataManager.Db.ToString().Contains("MySql") ? "LIMIT 100 " : "";

            res = DataManager.GetByQuery<SearchKey>(query);

            return res;
        }

        public virtual List<string> GetEquivalentKeys(string searchString)
        {
            List<string> entries = new List<string>();
            List<string> res = new List<string>();
            string[] strings = searchString.Split(' ');
            // Empty words are dropped here, so a blank search runs no query and returns an empty
            // list.
            strings = strings.Where(i => i != "").ToArray();

            if (strings.Count() > 0)
            {

                foreach (SearchEquivalenceAlgorithm alg in DataManager.GetAll<SearchEquivalenceAlgorithm>())
                {
                    List<string> idents = new List<string>();

                    for (int i = 0; i < strings.Length; i++)
                    {
                        idents.Add("s" + i + ".ident");
                    }

                    string query = "SELECT " + DataManager.Db.Concat("ident", idents.ToArray()) + " FROM ";

                    for (int i = 0; i < strings.Length; i++)
                    {
                        if (i > 0)
                        {
                            query = query + " INNER JOIN ";
                        }

                        // Each word is passed through the current algorithm and compared as a
                        // prefix of the stored equivalenceClass, not the ident.
                        query = query + "searchentries e" + i + (i > 0 ? " ON e" + i + ".rootId = e0.rootId " : "") + " INNER JOIN searchkeys s" + i + " ON s" + i + ".entryId = e" + i + ".id AND s" + i + ".equivalenceClass LIKE '" + EscapeSql(alg.Execute(strings[i])) + "%' ";
                    }
                    entries.AddRange(DataManager.Db.Query(query).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                }
            }
            entries = entries.Distinct().ToList();

            var computed = new List<KeyValuePair<string, int>>();
            foreach (string key in entries)
            {
                computed.Add(new KeyValuePair<string, int>(key, StringTools.LevenshteinDistance(searchString, key)));
            }

            // Sorted by Levenshtein distance to the whole search string, closest first; OrderBy is
            // stable, so ties keep their query order.
            computed = computed.OrderBy(key => key.Value).ToList();
            res = computed.Select(key => key.Key).Distinct().ToList();

            return res;
        }

        private static string EscapeSql(object value)
        {
            // Doubles single quotes for use inside SQL string literals; null becomes an empty
            // string.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
