/*
 * Builds a SELECT for a persistent type together with a LEFT JOIN for each reference marked
 * AutoJoin, arranged as a tree of QueryInfo nodes. GetDefault creates the root (alias "b", empty
 * prefix) and calls AddAutoJoins, which adds one child per auto-join reference and recurses.
 * SqlBase renders the SQL from the tree that exists when it is read. Each child's alias is built
 * from its parent's prefix and the property name, and its output columns carry that prefix, so
 * joined columns do not collide with the root's. StartIndex and the count properties give where
 * each node's columns fall in the combined row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Valtevel.Core.Data {
    public class QueryInfo {
        /// <summary>
        /// Root defaults: alias b, no prefix and no join condition; Type and PersistentType both
        /// use the type returned by GetExtType.
        /// </summary>
        public QueryInfo(DataManager dm, Type t) {
            DataManager = dm;
            Alias = "b";
            Prefix = "";
            Type = dm.GetExtType(t);
            PropertyName = null;
            JoinOn = null;
            PersistentType = PersistentType.Get(dm.GetExtType(t));
        }
        /// <summary>
        /// With maxDepth 5 the tree can hold four nested levels of joins below the root; a fifth
        /// level throws from AddAutoJoins.
        /// </summary>
        public static QueryInfo GetDefault(DataManager dm, Type t, int maxDepth = 5) {
            QueryInfo q = new QueryInfo(dm, t);
            q.DeclaringType = t;
            var persistentType = PersistentObject.GetPersistentType(t);

            q.AddAutoJoins(maxDepth);
            return q;
        }
        public Type DeclaringType { get; set; }

        public DataManager DataManager { get; set; }

        public Type Type { get; set; }
        public string PropertyName { get; set; }
        public string Alias { get; set; }
        public string Prefix { get; set; }
        public string JoinOn { get; set; }
        /// <summary>
        /// The join's key field with this node's prefix in front; DbReference must be set, which
        /// AddJoin does for every joined node.
        /// </summary>
        public string PrimeAlias {
            get {
                return Prefix + DbReference.ToField;
            }
        }
        public DbReference DbReference { get; set; }
        public PersistentType PersistentType { get; set; }
        public QueryInfo Parent { get; set; }
        public string Table {
            get {
                return PersistentType.DbTable.Name;
            }
        }

        public bool HasJoins {
            get {
                return Joins.Any();
            }
        }
        public Dictionary<string, QueryInfo> Joins { get; set; } = new Dictionary<string, QueryInfo>();

        public int StartIndex { get; set; }
        /// <summary>
        /// Counts distinct column names plus reference fields of the base type, deduplicated the
        /// same way SqlSelect does. Columns id and name plus the reference field organisationId
        /// give 3, while a reference field that is also named id adds nothing.
        /// </summary>
        public int ColCount {
            get {
                return PersistentObject.Types[DataManager.GetBaseType(Type)].DbColumns.Select(c => c.Value.Name ?? c.Key.Name)
                    .Concat(PersistentObject.Types[DataManager.GetBaseType(Type)].DbReferences.Values.Select(r => r.MyField))
                    .Distinct().Count();
            }
        }
        public int TotalCount {
            get {
                // This node's own columns plus those of every nested join.
                return Joins.Sum(j => j.Value.TotalCount) + ColCount;
            }
        }
        public int RootTotalCount {
            get {
                // Walks up to the root, so the result is the column count of the whole tree.
                return Parent?.RootTotalCount ?? TotalCount;
            }
        }

        public int Depth { get; set; } = 1;

        /// <summary>
        /// Each call passes maxDepth - 1 to its children, and a call with 0 throws even when the
        /// type has no references. A cycle of AutoJoin references therefore ends in this exception
        /// unless the reference names the back property in AutoJoinExclude.
        /// </summary>
        public void AddAutoJoins(int maxDepth) {
            if(maxDepth > 0) {
                foreach(var prop in PersistentType.DbReferences.Where(r => r.Value.AutoJoin)) {
                    var info = prop.Key;
                    var annotation = prop.Value;
                    var alias = info.Name.ToLower() ?? "";
                    // Skips the property that the reference leading to this node names as
                    // excluded, such as the link back to the parent.
                    if(info.Name == DbReference?.AutoJoinExclude) {
                        continue;
                    }
                    // The condition pairs the child's ToField with this node's MyField; at the
                    // root, property Organisation gives alias organisation and organisation.id =
                    // b.organisationId, with each part quoted.
                    var rquery = AddJoin(info, alias,
                        DataManager.Quote(Prefix + alias) + "." + DataManager.Quote(annotation.ToField)
                        + " = " + DataManager.Quote(Alias) + "." + DataManager.Quote(annotation.MyField),
                        annotation);
                    rquery.AddAutoJoins(maxDepth - 1);
                }
            }
            else {
                throw new Exception("QueryInfo: reached max depth! Please check your AutoJoins.");
            }
        }

        public DataManager RefDataManager {
            get {
                // A reference that names its own data manager resolves that instance by name;
                // otherwise the parent's is inherited, and the root falls back to its own
                // DataManager.
                return DbReference?.DataManager != null ? DataManager.GetInstance(DbReference.DataManager) : Parent?.RefDataManager ?? DataManager;
            }
        }


        public string SqlJoin {
            get {
                // When the referenced data manager differs, the table is qualified with that
                // database's catalog so the join can reach the other database; nested joins follow
                // this node's own join.
                var cat = RefDataManager != DataManager ? RefDataManager.Db.Catalog : "";
                var ret = " LEFT JOIN " + (string.IsNullOrWhiteSpace(cat) ? "" : (cat + ".")) + Table +
                    " " + DataManager.Quote(Alias) + " ON " + JoinOn;
                foreach(var join in Joins) {
                    ret += join.Value.SqlJoin;
                }
                return ret;
            }
        }

        /// <summary>
        /// Each column is emitted as alias.name AS prefix+name followed by ", ", and SqlBase trims
        /// the last separator. Names already emitted are skipped, and each join's columns follow.
        /// </summary>
        public string SqlSelect {
            get {
                var sb = new StringBuilder();
                var cols = new List<string>();
                foreach(var pinfo in PersistentType.DbColumns) {
                    var c = pinfo.Value;
                    var name = c.Name ?? pinfo.Key.Name;
                    if(cols.Contains(name)) {
                        continue;
                    }
                    sb.Append(DataManager.Quote(Alias) + "." +
                        DataManager.Quote(name) + " AS " +
                        DataManager.Quote(Prefix + name) + ", ");
                    cols.Add(name);
                }
                foreach(var r in PersistentType.DbReferences.Values) {
                    var f = r.MyField;
                    if(cols.Contains(f)) {
                        continue;
                    }
                    sb.Append(DataManager.Quote(Alias) + "." +
                        DataManager.Quote(f) + " AS " +
                        DataManager.Quote(Prefix + f) + ", ");
                    cols.Add(f);
                }
                foreach(var join in Joins) {
                    sb.Append(join.Value.SqlSelect);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// A dotted name walks through existing Joins by its leading parts, each of which must
        /// already be there, and stores the new node under the last part. The child's alias is this
        /// prefix plus the alias with "." turned into "_": prefix organisation_ and alias parent
        /// give alias organisation_parent and prefix organisation_parent_.
        /// </summary>
        public QueryInfo AddJoin(PropertyInfo info, string alias, string joinOn, DbReference anno) {
            var type = info.PropertyType;
            var name = info.Name;
            var p = name.Split('.');
            int depth = 1;
            var q = this;
            QueryInfo nq = null;
            foreach(var n in p) {
                if(depth == p.Length) {
                    nq = new QueryInfo(DataManager, type);
                    nq.DeclaringType = info.DeclaringType;
                    nq.Depth = Depth + 1;
                    nq.Parent = this;
                    nq.PropertyName = name;
                    nq.Alias = Prefix + alias.Replace(".", "_");
                    nq.Prefix = nq.Alias + "_";
                    nq.JoinOn = joinOn;
                    nq.DbReference = anno;
                    // The column count of the whole tree before this node is added, which is where
                    // this node's columns start.
                    nq.StartIndex = RootTotalCount;
                    q.Joins[n] = nq;
                }
                else {
                    q = q.Joins[n];
                }
                depth++;
            }
            return nq;
        }

        /// <summary>
        /// Emits root columns and reference fields under their plain names, then each join's
        /// columns, trims the trailing ", ", and adds FROM table alias and each join chain. The
        /// type's metadata is cached on first use, and the getter throws when no database is set.
        /// </summary>
        public string SqlBase {
            get {
                var sb = new StringBuilder("SELECT ");
                var type = DataManager.GetBaseType(Type);
                var db = DataManager.Db;
                var cols = new List<string>();
                if(db == null) {
                    throw new Exception("PersistentObject::SelectBase(): Database is null!");
                }
                if(!PersistentObject.Types.ContainsKey(type)) {
                    PersistentObject.CacheType(type);
                }
                var pt = PersistentObject.Types[type];
                foreach(var pinfo in pt.GetDbColumns(null, DataManager)) {
                    var c = pinfo.Value;
                    var name = c.Name ?? pinfo.Key.Name;
                    if(cols.Contains(name)) {
                        continue;
                    }
                    sb.Append(Alias + "." +
                        DataManager.Quote(name) + " AS " +
                        DataManager.Quote(name) + ", ");
                    cols.Add(name);
                }
                foreach(var dbr in pt.GetDbReferences(null, DataManager)) {
                    var r = dbr.Value;
                    var f = r.MyField;
                    if(cols.Contains(f)) {
                        continue;
                    }
                    sb.Append(Alias + "." +
                        DataManager.Quote(f) + " AS " +
                        DataManager.Quote(f) + ", ");
                    cols.Add(f);
                }
                foreach(var join in Joins) {
                    sb.Append(join.Value.SqlSelect);
                }
                sb.Remove(sb.Length - 2, 2);
                sb.Append(" FROM ");
                sb.Append(pt.DbTable.Name + " " + Alias);
                foreach(var join in Joins) {
                    sb.Append(join.Value.SqlJoin);
                }
                return sb.ToString();
            }
        }
    }
}
