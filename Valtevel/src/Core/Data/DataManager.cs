/*
 * Bridges persistent entity objects and one SQL database per named instance. Each DataManager
 * builds SELECT, INSERT, UPDATE and DELETE text from persistent type metadata, runs it through its
 * IDatabase under a lock on itself, and turns result rows into entity objects. Loaded entities
 * pass through Init or the row loops and land in an instance cache keyed by base type and primary
 * key. ResolveReferences and ResolveLists then fill their references and lists, checking a
 * relation cache keyed by type, lowercased column and value before querying. Type extensions and
 * ORM discriminator mappings decide which concrete class a row becomes; SetTypeExtension and
 * RegisterORM refuse changes once that type's cache holds objects. Named instances live in the
 * static Instances dictionary, which the constructor fills and GetInstance reads, so a reference
 * can point at another database's DataManager.
 */
using Valtevel;
using Valtevel.Core;
using Valtevel.Core.Data.CodeFirst;
using Valtevel.Core.Logging;
using Valtevel.Core.Model;
using Valtevel.Core.Tools;
using Valtevel.Core.Uri;
using Valtevel.Extensions;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using Valtevel.Tools.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace Valtevel.Core.Data
{
    /// <summary>
    /// Manages the communication between the Application and the Database.
    /// </summary>
    public class DataManager
    {
        #region Properties

        /// <summary>
        /// The instances (often connections) of the application
        /// </summary>
        public static Dictionary<string, DataManager> Instances { get; set; }

        /// <summary>
        /// Indicates whether errors should be shown automatically.
        /// </summary>
        public static bool AutoShowErrors { get; set; } = true;

        /// <summary>
        /// Indicates wheter the Framework should use the AutoJoin feature.
        /// </summary>
        public static bool UseAutoJoin { get; set; } = true;

        #endregion

        #region Static Methods

        static DataManager()
        {
            // Every constructed DataManager adds itself here under its lowercased name, so the
            // dictionary has to exist before the first instance is built.
            Instances = new Dictionary<string, DataManager>();
        }

        /// <summary>
        /// Clears the instances.
        /// </summary>
        public static void ClearInstances()
        {
            // Keeps only the "pan" entry. It is fetched first, and through GetInstance possibly
            // created from configuration, then put back after the clear, so every other named
            // instance is dropped.
            DataManager dm = GetInstance("pan");
            Instances.Clear();
            Instances["pan"] = dm;
        }

        /// <summary>
        /// Gets the instance with the name name or null if it wasn't found.
        /// </summary>
        /// <param name="name"></param>
        public static DataManager GetInstance(string name)
        {
            DataManager dm = null;
            // Keys in Instances are always stored lowercased by the constructor, so lowering the
            // name makes lookups case-insensitive. A null name selects the global
            // Globals.DataManager instead of a lookup.
            name = name?.ToLower();
            if (name == null)
            {
                dm = Globals.DataManager;
            }
            else if (Instances.ContainsKey(name))
            {
                dm = Instances[name];
            }
            else
            {
                // Try check if PanConfig is already initialized
                foreach (CfgDatabase database in Globals.DataManager.GetAll<CfgDatabase>())
                {
                    // Each miss in Instances reads all CfgDatabase entries through the global
                    // DataManager. A match on the configuration name builds a new DataManager on
                    // that entry's database. Its constructor registers it in Instances, so the
                    // next call with this name is served from the dictionary.
                    if (database.Name.ToLower() == name)
                    {
                        dm = new DataManager(name, database.Db, Globals.Logger);
                        dm.CfgDatabase = database;
                        break;
                    }
                }
                if (dm == null)
                {
                    // If not try DB name
                    foreach (CfgDatabase database in Globals.DataManager.GetAll<CfgDatabase>())
                    {
                        // The second pass matches the database's own name and returns the entry's
                        // existing DataManagerRef instead of creating one. If neither pass
                        // matches, the method returns null.
                        if (database.Db?.Name?.ToLower() == name)
                        {
                            dm = database.DataManagerRef;
                            break;
                        }
                    }
                }
            }
            return dm;
        }

        /// <summary>
        /// Creates an instance of the DataManager for a database.
        /// </summary>
        /// <param name="name">The name of the DataManager instance.</param>
        /// <param name="dbSystem">Whether it is a Sql Server (mssql) or MySql (mysql).</param>
        /// <param name="useSqlAuth">Whether sql login credentials should be used.</param>
        /// <param name="host">The host name or IP address.</param>
        /// <param name="database">The database (Database Manager) or catalog (Sql Server) to open.</param>
        /// <param name="user">The username to use for sql auth.</param>
        /// <param name="password">The password to use with the username.</param>
        public static DataManager Create(string name, string dbSystem, bool useSqlAuth, string host, string database, string user, string password)
        {
            // The dbSystem key selects the database system whose CreateConnection builds the
            // IDatabase. useSqlAuth picks the overload that passes user and password; the other
            // overload gets only host and database.
            IDbSystem system = DbManager.SystemsMap[dbSystem];
            IDatabase db = null;
            if (useSqlAuth)
            {
                db = system.CreateConnection(host, database, user, password);
            }
            else
            {
                db = system.CreateConnection(host, database);
            }
            // Now check connection
            string result = (string)db.GetValueByQuery("SELECT 'Connection successful!'");
            return new DataManager(name, db, Globals.Logger);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The name of the DataManager instance.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The instance cache of the DataManager.
        /// </summary>
        public PanDictionary<Type, PanDictionary<PrimaryKey, IPersistent>> InstanceCache { get; private set; }

        /// <summary>
        /// The relation cache of DataManager.
        /// </summary>
        /// <remarks>This is a fast access reference to the instance cache using
        /// the primary key</remarks>
        public PanDictionary<Type, PanDictionary<string, PanDictionary<object, IPersistent>>> RelationCache { get; set; }

        /// <summary>
        /// A dictionary of all registered type extensions.
        /// </summary>
        public Dictionary<Type, Type> TypeExtensions { get; set; } = new Dictionary<Type, Type>();

        /// <summary>
        /// The Database accessor.
        /// </summary>
        public IDatabase Db { get; set; }

        /// <summary>
        /// The logger, for logging errors.
        /// </summary>
        public ILogger Logger { get; set; }

        /// <summary>
        /// The current database representation if available. (Old method with PanConfig)
        /// </summary>
        public CfgDatabase CfgDatabase { get; set; }

        /// <summary>
        /// Indicates whether the last ping was ok.
        /// </summary>
        public bool LastPingOk { get; set; }

        /// <summary>
        /// Whether any sql statements should be simulated for databases that
        /// don't support AUTO_INCREMENT.
        /// </summary>
        public bool SimulateAutoIncrement { get; set; }

        /// <summary>
        /// The column name representing the polymorphic type.
        /// </summary>
        protected Dictionary<Type, string> ORMappingsColumns { get; set; } = new Dictionary<Type, string>();

        /// <summary>
        /// The object relation mappings.
        /// </summary>
        protected Dictionary<Type, Dictionary<string, Type>> ORMappings { get; set; } = new Dictionary<Type, Dictionary<string, Type>>();

        /// <summary>
        /// The back reference to the object relation mappings.
        /// </summary>
        protected Dictionary<Type, Type> BackORMappings { get; set; } = new Dictionary<Type, Type>();


        /// <summary>
        /// Whether object caching (using the instance and relation cache) is enabled.
        /// </summary>
        public bool CachingEnabled { get; set; }

        /// <summary>
        /// The version of the applications database.
        /// </summary>
        public Version Version { get; set; } = Version.Unversioned;

        /// <summary>
        /// Whether the datamanager should log missing reference warnings.
        /// </summary>
        public bool LogMissingRefWarnings { get; set; } = false;

        /// <summary>
        /// Disables the multi client access check. All objects will be returned.
        /// </summary>
        public bool DisbaleMultiClientAccessCheck { get; set; } = false;

        /// <summary>
        /// Whether to treat this as code first.
        /// </summary>
        public bool IsCodeFirst { get; set; } = false;

        /// <summary>
        /// Indicates whether the datamanager is connected to a database.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // This reads the configuration entry's database if there is one, else Db.
                return (CfgDatabase?.Db ?? Db).Connection.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// Sets the datetime format for all sql queries.
        /// </summary>
        public string DateTimeFormat
        {
            get
            {
                // The format is held by the IDatabase, not by the DataManager, so getter and
                // setter both go straight to Db.
                return Db.DateTimeFormat;
            }
            set
            {
                Db.DateTimeFormat = value;
            }
        }

        /// <summary>
        /// A user readable string describing the data source.
        /// </summary>
        public string ServerStr
        {
            get
            {
                // Without a configuration entry, the instance name is shown. With one, Name
                // "Main", Host "db1" and Catalog "Sales" give "Main (db1 / Sales)".
                if (CfgDatabase == null)
                {
                    return Name;
                }
                return CfgDatabase.Name + " (" + CfgDatabase.Host + " / " + CfgDatabase.Catalog + ")";
            }
        }

        /// <summary>
        /// Whether dynamic tables as described in PersistentObject.DynamicTableField are enabled.
        /// </summary>
        public bool DynTablesEnabled { get; set; } = true;

        /// <summary>
        /// A dictionary of objects that have been initialized using GetAccessDeniedObject().
        /// </summary>
        public Dictionary<Type, IPersistent> AccessDeniedObjects { get; set; } = new Dictionary<Type, IPersistent>();

        /// <summary>
        /// A dictionary of objects that have been initialized using GetMissingReferenceObject().
        /// </summary>
        public Dictionary<Type, IPersistent> MissingRefObjects { get; set; } = new Dictionary<Type, IPersistent>();


        #endregion

        #region Fields

        // Cache for base/extended types
        private Dictionary<Type, Type> BaseTypes = new Dictionary<Type, Type>();

        // Cache for functions that derive a typified function for GetWhere
        private Dictionary<Type, Func<DataManager, string, IList>> _Wheres = new Dictionary<Type, Func<DataManager, string, IList>>();

        // Cache for functions that derive a typified function for GetOrdered
        private Dictionary<Type, Func<DataManager, string, string, IList>> _Ordered = new Dictionary<Type, Func<DataManager, string, string, IList>>();

        // Cache for functions that derive a typified function for GetEntityWhere
        private Dictionary<Type, Func<DataManager, string, IPersistent>> _EntityWheres = new Dictionary<Type, Func<DataManager, string, IPersistent>>();

        // Cache for functions that derive a typified function for Create
        private Dictionary<Type, Func<DataManager, bool, IPersistent>> _EntityCreates = new Dictionary<Type, Func<DataManager, bool, IPersistent>>();

        #endregion

        /// <summary>
        /// Constructor that sets the name, database and loggerr.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="db"></param>
        /// <param name="logger"></param>
        public DataManager(string name, IDatabase db, ILogger logger)
        {
            // Caching starts enabled, auto-increment simulation starts disabled, and both caches
            // start empty.
            this.Name = name;
            this.Logger = logger;
            this.Db = db;
            this.LastPingOk = true;
            this.SimulateAutoIncrement = false;
            this.CachingEnabled = true;
            this.InstanceCache = new PanDictionary<Type, PanDictionary<PrimaryKey, IPersistent>>();
            this.RelationCache = new PanDictionary<Type, PanDictionary<string, PanDictionary<object, IPersistent>>>();
            // Registering under the lowercased name replaces any earlier instance whose name
            // differs only in case, so GetInstance later returns this one.
            Instances[name.ToLower()] = this;
        }

        /// <summary>
        /// Source of CreateTransactionId values. It starts at 1 and only moves upward, under
        /// lock(this).
        /// </summary>
        private long _transactionCounter = 1;

        /// <summary>
        /// Per-type results of GetAll, read by GetAllCached. ClearCache empties it together with
        /// the instance and relation caches.
        /// </summary>
        private Dictionary<Type, IList> _GetAllCache = new Dictionary<Type, IList>();

        /// <summary>
        /// Creates a sql query part string for using the legacy QuerySearch.
        /// </summary>
        /// <param name="searchKey">The input.</param>
        /// <param name="fullText">Whether to use MySql full text search.</param>
        /// <param name="columns">The columns to search for.</param>
        public string CreateFilter(string searchKey, bool fullText, params string[] columns)
        {
            // Builds a fragment that starts with " AND ", for appending to an existing WHERE; an
            // empty or null search key returns an empty string. The words, split on spaces, are
            // ANDed together, and inside each word the columns are ORed.
            StringBuilder filter = new StringBuilder();
            bool first = true;
            if (!string.IsNullOrEmpty(searchKey))
            {
                filter.Append(" AND (");
                // '*' wildcards become SQL '%'. Example: key "ab* x" with columns name and code*
                // gives " AND ((name LIKE ToSql("ab%%") OR code LIKE ToSql("%ab%%")) AND (name
                // LIKE ToSql("x%") OR code LIKE ToSql("%x%")))".
                foreach (string search in searchKey.Replace('*', '%').Split(new char[] { ' ' }))
                {
                    bool first2 = true;
                    // Words that IsDecimal accepts have their commas turned into dots before
                    // matching.
                    string search2 = search.IsDecimal() ? search.Replace(",", ".") : search;
                    if (!first)
                    {
                        filter.Append(" AND ");
                    }
                    filter.Append("(");
                    foreach (string column in columns)
                    {
                        if (!first2)
                        {
                            filter.Append(" OR ");
                        }
                        // A column ending in '*', or fullText mode, matches the word anywhere in
                        // the value; other columns match it only as a prefix. The '*' marker is
                        // cut from the column name before it is written.
                        if (fullText || column.EndsWith("*"))
                        {
                            filter.Append((column.EndsWith("*") ? column.Substring(0, column.Length - 1) : column) + " LIKE " + ToSql("%" + search2 + "%"));
                        }
                        else
                        {
                            filter.Append(column + " LIKE " + ToSql(search2 + "%"));
                        }
                        first2 = false;
                    }
                    filter.Append(")");
                    first = false;
                }
                filter.Append(")");
            }
            return filter.ToString();
        }

        /// <summary>
        /// Whether the instance is already saved in the database.
        /// </summary>
        /// <param name="obj"></param>
        public bool IsPersistent(IPersistent obj)
        {
            // This is always an accurate test
            // obj.IsPersistent could also be used here.
            // but, for instance, if you create a new object and it gets auto assigned an id
            // by the database, IsPersistent is not necessarily updated
            // therefore, better test here in the DataManager
            var t = obj.GetType();
            // Makes sure the type's metadata exists in the static PersistentObject.Types map
            // before obj.PersistentType is read.
            if (!PersistentObject.Types.ContainsKey(t))
            {
                PersistentObject.CacheType(t);
            }
            // Types with an auto-increment key trust the object's own flag. Other types ask the
            // database whether a row with the same primary key exists.
            if (obj.PersistentType.IsAutoIncrement)
            {
                return obj.IsPersistent;
            }
            else
            {
                object result = GetValueByQuery("SELECT COUNT(*) FROM "
                    + obj.PersistentType.DbTable.Name + " WHERE " + obj.PrimaryWhere);
                // Providers differ in the boxed type of COUNT(*), so both int and long are
                // accepted. A null result counts as not found, and any other type raises
                // PanException.
                if (result is long)
                {
                    return (long)result > 0;
                }
                else if (result is int)
                {
                    return (int)result > 0;
                }
                else if (result == null)
                {
                    return false;
                }
                else
                {
                    throw new PanException(Globals.Translator.Translate("COUNT(*) is neither int, long nor null!"));
                }
            }
        }

        /// <summary>
        /// Indicates whether performance statistics for sql queries should be logged.
        /// </summary>
        public bool LogStats
        {
            get
            {
                // Reports false when no Db is set; the setter has no such guard.
                return Db?.LogStats ?? false;
            }
            set
            {
                Db.LogStats = value;
            }
        }

        /// <summary>
        /// Logs sql performance stats for this database.
        /// </summary>
        /// <param name="database">The name of the database.</param>
        /// <param name="sql">The SQL string.</param>
        /// <param name="duration">The duration in ms.</param>
        /// <param name="category">The category of the statement.</param>
        public void LogSqlStats(string database, string sql, int duration, string category)
        {
            // The current call stack is recorded with each statistic, passed through ToSql as a
            // SQL literal.
            StackTrace trace = new StackTrace();
            string stack = ToSql(trace.ToString());
            bool logStats = Db.LogStats;
            string q;
            // Each database system gets its own statement text. MySQL computes the timestamp on
            // the server with UNIX_TIMESTAMP(). The others embed DateTools.UnixTimestamp from the
            // client, and the fallback also writes the Db type name as the system.
            if (Db is MySqlDatabase)
            {
                q = $@"INSERT INTO SqlPerformance(system, dataManager, timestmp, sqlQuery, duration, callStack, category) VALUES ('MySQL', {ToSql(database)}, UNIX_TIMESTAMP(), {ToSql(sql)}, {duration}, {stack}, {ToSql(category)})";
            }
            else if (Db is SqlServer)
            {
                q = $"INSERT INTO SqlPerformance(system, dataManager, timestmp, sqlQuery, duration, callStack, category) VALUES ('SQL Server', {ToSql(database)}, {Valtevel.Tools.DateTools.UnixTimestamp}, {ToSql(sql)}, {duration}, {stack}, {ToSql(category)})";
            }
            else
            {
                q = $"INSERT INTO SqlPerformance(system, dataManager, timestmp, sqlQuery, duration, callStack, category) VALUES ('{Db.GetType()}', {ToSql(database)}, {Valtevel.Tools.DateTools.UnixTimestamp}, " + ToSql(sql) + ", " + duration + ", " + stack + ", " + ToSql(category) + ")";
            }
            // Stats logging is turned off only while the statistic row is inserted, then set back
            // to the value it had before.
            Db.LogStats = false;
            ExecuteStatement(q);
            Db.LogStats = logStats;
        }

        /// <summary>
        /// Maps the type to the sql type.
        /// </summary>
        /// <param name="t">The C# data type</param>
        public SqlType MapType2Sql(Type t)
        {
            return Db.MapType2Sql(t);
        }

        /// <summary>
        /// Gets the base type from an extended type.
        /// </summary>
        /// <param name="t">The base or extended type.</param>
        public Type GetBaseType(Type t)
        {
            Type baseType = null;
            // BaseTypes memoizes results, but only once Globals reports initialization. Before
            // that, every call recomputes the mapping and overwrites the cache entry.
            if (!Globals.IsInitialized || !BaseTypes.TryGetValue(t, out baseType))
            {
                baseType = t;
                // A type that appears as an extension maps back to the type it extends. Example:
                // with Person extended to ExtPerson, GetBaseType(ExtPerson) returns Person.
                lock (TypeExtensions)
                {
                    if (TypeExtensions.ContainsValue(t))
                    {
                        baseType = TypeExtensions.FirstOrDefault(ext => ext.Value == t).Key;
                    }
                }
                lock (BackORMappings)
                {
                    // An ORM subtype then maps to its registered base, which is itself translated
                    // back through TypeExtensions when that base is an extension. Example:
                    // Employee registered under ExtPerson, with Person extended to ExtPerson,
                    // gives Person.
                    if (BackORMappings.ContainsKey(baseType))
                    {
                        Type bt = BackORMappings[baseType];
                        if (TypeExtensions.ContainsValue(bt))
                        {
                            baseType = TypeExtensions.FirstOrDefault(ext => ext.Value == bt).Key;
                        }
                        else
                        {
                            baseType = bt;
                        }
                        BaseTypes[t] = baseType;
                    }
                    else
                    {
                        BaseTypes[t] = baseType;
                    }
                }
            }
            // Both branches above write BaseTypes[t], so the result is always read back from the
            // cache.
            return BaseTypes[t];
        }

        /// <summary>
        /// Gets the extended type from an base type.
        /// </summary>
        /// <param name="t">The base or extended type.</param>
        public Type GetExtType(Type t)
        {
            lock (TypeExtensions)
            {
                // Types without a registered extension map to themselves, so callers can pass base
                // and extended types alike.
                return TypeExtensions.TryGetValue(t, out Type replacement) ? replacement : t;
            }
        }

        /// <summary>
        /// Generic method definition of GetWhere. It is looked up by name once per instance, then
        /// specialized per entity type.
        /// </summary>
        private MethodInfo _GetWhere { get; set; }
        public Func<DataManager, string, IList> GenerateWhereMethod(Type type)
        {
            Func<DataManager, string, IList> call;
            if (!_Wheres.TryGetValue(type, out call))
            {
                if (_GetWhere == null)
                {
                    _GetWhere = GetType().GetMethod("GetWhere");
                }
                // Builds, and caches per type, an open-instance delegate for GetWhere<type>. Its
                // first parameter is the DataManager to run on, so one delegate works for any
                // instance. The Func returning List<type> can be cast to the IList-returning
                // signature because Func is covariant in its result and List<type> implements
                // IList.
                var funcType = typeof(Func<,,>).MakeGenericType(typeof(DataManager), typeof(string), typeof(List<>).MakeGenericType(type));
                call = (Func<DataManager, string, IList>) Delegate.CreateDelegate(funcType, _GetWhere.MakeGenericMethod(type));
                _Wheres[type] = call;
            }
            return call;
        }

        private MethodInfo _GetOrdered { get; set; }
        /// <summary>
        /// Same construction as GenerateWhereMethod, for GetOrdered&lt;type&gt;, taking the where
        /// string and the ORDER BY text. ResolveList calls it with the owning DataManager as first
        /// argument.
        /// </summary>
        public Func<DataManager, string, string, IList> GenerateOrderedMethod(Type type)
        {
            Func<DataManager, string, string, IList> call;
            if (!_Ordered.TryGetValue(type, out call))
            {
                if (_GetOrdered == null)
                {
                    _GetOrdered = this.GetType().GetMethod("GetOrdered");
                }
                var funcType = typeof(Func<,,,>).MakeGenericType(typeof(DataManager), typeof(string), typeof(string), typeof(List<>).MakeGenericType(type));
                call = (Func<DataManager, string, string, IList>) Delegate.CreateDelegate(funcType, _GetOrdered.MakeGenericMethod(type));
                _Ordered[type] = call;
            }
            return call;
        }

        private MethodInfo _GetEntityWhere { get; set; }
        /// <summary>
        /// Same construction, for GetEntityWhere&lt;type&gt;. The delegate returns the first match
        /// or null; ResolveReference and ResolveReferences use it to fetch a single referenced
        /// entity.
        /// </summary>
        public Func<DataManager, string, IPersistent> GenerateEntityWhereMethod(Type type)
        {
            Func<DataManager, string, IPersistent> call;
            if (!_EntityWheres.TryGetValue(type, out call))
            {
                if (_GetEntityWhere == null)
                {
                    _GetEntityWhere = this.GetType().GetMethod("GetEntityWhere");
                }
                var funcType = typeof(Func<,,>).MakeGenericType(typeof(DataManager), typeof(string), type);
                call = (Func<DataManager, string, IPersistent>)Delegate.CreateDelegate(funcType, _GetEntityWhere.MakeGenericMethod(type));
                _EntityWheres[type] = call;
            }
            return call;
        }

        private MethodInfo _GetEntityCreate { get; set; }
        /// <summary>
        /// Same construction, for Create&lt;type&gt;(bool). Init and the row loops call it with
        /// false, so loaded rows get no list objects.
        /// </summary>
        public Func<DataManager, bool, IPersistent> GenerateCreateMethod(Type type)
        {
            Func<DataManager, bool, IPersistent> call;
            if (!_EntityCreates.TryGetValue(type, out call))
            {
                if (_GetEntityCreate == null)
                {
                    // Selecting by a single bool parameter finds the generic Create<T>(bool) and
                    // leaves out Create(Type, bool).
                    _GetEntityCreate = this.GetType().GetMethod("Create", new Type[] { typeof(bool) });
                }
                var funcType = typeof(Func<,,>).MakeGenericType(typeof(DataManager), typeof(bool), type);
                call = (Func<DataManager, bool, IPersistent>)Delegate.CreateDelegate(funcType, _GetEntityCreate.MakeGenericMethod(type));
                _EntityCreates[type] = call;
            }
            return call;
        }

        /// <summary>
        /// Clones the DataManger by copying the type extensions and ORMappings.
        /// </summary>
        public virtual DataManager Clone()
        {
            // The clone gets a cloned database accessor, and through the constructor registers
            // itself as "Clone of" plus Name. It shares the very same instance and relation cache
            // dictionaries, so objects cached through either DataManager are seen by both. Its
            // type extensions and ORM mappings start empty.
            DataManager dm = new DataManager("Clone of " + Name, Db.Clone(), Logger);
            dm.InstanceCache = this.InstanceCache;
            dm.RelationCache = this.RelationCache;
            return dm;
        }

        /// <summary>
        /// Sets a type extension from <paramref name="from"/> to <paramref name="to"/>.
        /// </summary>
        /// <typeparam name="From">The base type.</typeparam>
        /// <typeparam name="To">The extended type.</typeparam>
        public void SetTypeExtension<From, To>() => SetTypeExtension(typeof(From), typeof(To));

        /// <summary>
        /// Sets a type extension from <paramref name="from"/> to <paramref name="to"/>.
        /// </summary>
        /// <param name="from">The base type.</param>
        /// <param name="to">The extended type.</param>
        public void SetTypeExtension(Type from, Type to)
        {
            lock (TypeExtensions)
            {
                Type baseType = GetBaseType(from);
                // The change is refused with an exception once the base type's instance cache
                // bucket holds any objects.
                if (InstanceCache.ContainsKey(baseType) && InstanceCache[baseType].Count > 0)
                {
                    throw new Exception("Unable to set type extension for " + from.Name + ": instance cache already contains values!");
                }
                // Remove all other mappings with this destination
                if (TypeExtensions.ContainsKey(from))
                {
                    // When from is already extended, the current target is re-pointed to the new
                    // type too. Example: with A extended to B, SetTypeExtension(A, C) first sets B
                    // to C by recursion, then A to C, so no mapping keeps pointing at B.
                    Type extt = TypeExtensions[from];
                    // Recursion!!
                    this.SetTypeExtension(extt, to);
                }
                TypeExtensions[from] = to;

            }
            // Initialize type
            PersistentType basePType = PersistentType.Get(this.GetBaseType(from));
            basePType.AddORType(to);
        }

        /// <summary>
        /// Registers the type <typeparamref name="T"/> (and its extension in ExtType) in the Object Relation Mapper (ORM).
        /// </summary>
        /// <param name="discriminatorProperty">The Discriminator Property, from the base type T.</param>
        /// <param name="values">A map for the scalar value of the discriminatorProperty to a type.</param>
        public void RegisterORM<T>(Expression<Func<T, object>> discriminatorProperty = null, Dictionary<string, Type> values = null)
        {
            // The lambda body must be a plain member access such as x => x.Category. Its member
            // name is matched against the type's properties, and that property's DbReference
            // supplies the column through MyField, so the discriminator has to be a reference
            // property.
            PersistentType baseType = PersistentObject.GetPersistentType(typeof(T));
            string property = ((MemberExpression)discriminatorProperty.Body).Member.Name;
            RegisterORM(typeof(T), baseType.DbReferences[baseType.Properties.First(p => p.Key == property).Value].MyField, values, property);
        }

        /// <summary>
        /// Registers the type <paramref name="from"/> (and its extension in ExtType) in the Object Relation Mapper (ORM).
        /// </summary>
        /// <param name="from">The base type.</param>
        /// <param name="column">The column name containing the discriminator.</param>
        /// <param name="values">A map for the scalar value of the discriminatorProperty to a type.</param>
        /// <param name="discriminatorProperty">The Discriminator Property, from the base type T.</param>
        public void RegisterORM(Type from, string column, Dictionary<string, Type> values = null, string discriminatorProperty = null)
        {
            Type baseType = GetBaseType(from);
            // As in SetTypeExtension, registration is refused once objects of the base type are
            // cached.
            if (InstanceCache.ContainsKey(baseType) && InstanceCache[baseType].Count > 0)
            {
                throw new Exception("Unable to register ORM for type " + from.Name + ": instance cache already contains values!");
            }
            lock (ORMappingsColumns)
            {
                // The column is stored under from as given. ORMappings gets an empty map for from
                // only if none exists yet, so registering again keeps earlier type identifiers.
                ORMappingsColumns[from] = column;
            }
            lock (ORMappings)
            {
                if (!ORMappings.ContainsKey(from))
                {
                    ORMappings[from] = new Dictionary<string, Type>();
                }
            }
            if (values != null)
            {
                // Each value key, such as "2" mapped to a subtype, becomes an AddORM entry, which
                // also fills the back-reference that GetBaseType reads.
                foreach (KeyValuePair<string, Type> kvp in values)
                {
                    this.AddORM(from, kvp.Key, kvp.Value);
                }
            }
        }

        /// <summary>
        /// Adds the mapping with a scalar value <paramref name="ident"/> to the extended type <paramref name="to"/>.
        /// </summary>
        /// <typeparam name="From">The base type.</typeparam>
        /// <typeparam name="To">The extended type.</typeparam>
        /// <param name="ident">The identifying scalar value.</param>
        public void AddORM<From, To>(int ident) => this.AddORM<From, To>(ident.ToString());

        /// <summary>
        /// Adds the mapping with a scalar value <paramref name="ident"/> to the extended type <paramref name="to"/>.
        /// </summary>
        /// <param name="_from">The base type.</param>
        /// <param name="ident">The identifying scalar value.</param>
        /// <param name="to">The extended type.</param>
        public void AddORM(Type _from, string ident, Type to)
        {
            // ORMappings must already hold a map for the base type, created by RegisterORM;
            // otherwise the indexer throws KeyNotFoundException. A repeated ident replaces the
            // earlier target type.
            Type from = GetBaseType(_from);
            lock (ORMappings)
            {
                ORMappings[from][ident] = to;
            }
            lock (BackORMappings)
            {
                // BackORMappings lets GetBaseType, GetFromCache and CacheObject find the base type
                // from a subtype, so subtypes share the base type's cache buckets.
                BackORMappings[to] = from;
            }
            if (!PersistentObject.Types.ContainsKey(from))
            {
                PersistentObject.CacheType(from);
            }
            // The base PersistentType also learns the subtype through AddORType.
            PersistentObject.Types[from].AddORType(to);
        }

        /// <summary>
        /// Adds the mapping with a scalar value <paramref name="ident"/> to the extended type <paramref name="to"/>.
        /// </summary>
        /// <typeparam name="From">The base type.</typeparam>
        /// <typeparam name="To">The extended type.</typeparam>
        /// <param name="ident">The identifying scalar value.</param>
        public void AddORM<From, To>(string ident)
        {
            // Unlike the Type overload, From is used as given, without mapping through
            // GetBaseType. From therefore has to be the exact type RegisterORM was called with.
            Type from = typeof(From);
            Type to = typeof(To);
            lock (ORMappings)
            {
                ORMappings[from][ident] = to;
            }
            lock (BackORMappings)
            {
                BackORMappings[to] = from;
            }
            if (!PersistentObject.Types.ContainsKey(from))
            {
                PersistentObject.CacheType(from);
            }
            PersistentObject.Types[from].AddORType(to);
        }

        /// <summary>
        /// Gets the extended Type for <paramref name="baseType"/> with scalar value <paramref name="typeID"/>.
        /// </summary>
        /// <param name="baseType">The base type.</param>
        /// <param name="typeID">The scalar value.</param>
        public Type GetOrmType(Type baseType, string typeID)
        {
            lock (ORMappings)
            {
                // The base type's map is tried first, then the map of its extended type. An
                // identifier unknown to both raises an exception naming the type and value.
                if (ORMappings.ContainsKey(baseType) && ORMappings[baseType].ContainsKey(typeID))
                {
                    return ORMappings[baseType][typeID];
                }
                else
                {
                    Type ext = GetExtType(baseType);
                    if (ORMappings.ContainsKey(ext) && ORMappings[ext].ContainsKey(typeID))
                    {
                        return ORMappings[ext][typeID];
                    }
                    else
                    {
                        throw new Exception("TypeID " + typeID + " not registered in ORM for type " + baseType);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the instance.
        /// </summary>
        public void Refresh(IPersistent obj)
        {
            Refresh(obj, true);
        }

        /// <summary>
        /// Performs a simple query (insert, update, delete).
        /// </summary>
        /// <param name="sql"></param>
        public virtual System.Data.DataTable Query(string sql)
        {
            // lock(this) serializes all database calls made through this DataManager. The same
            // monitor guards Refresh, Save and CreateTransactionId, which re-enter these methods
            // on the same thread; the monitor allows that re-entry.
            lock (this)
            {
                // Queries are timed, and only those taking 10 ms or more are written to the debug
                // output together with their SQL.
                var sw = new Stopwatch();
                sw.Start();
                DataTable result = Db.Query(sql);
                if (sw.ElapsedMilliseconds >= 10)
                {
                    Debug.WriteLine($"Query: {sw.ElapsedMilliseconds} ms, {sql}");
                }
                return result;
            }
        }

        /// <summary>
        /// Executes a SQL Statement.
        /// </summary>
        /// <param name="sql">The SQL Statement.</param>
        public virtual void ExecuteStatement(string sql)
        {
            lock (this)
            {
                Db.ExecuteStatement(sql);
            }
        }

        /// <summary>
        /// Queries the database and resturns the first row.
        /// </summary>
        /// <param name="query">The naked SQL query to execute.</param>
        public virtual System.Data.DataRow EntityQuery(string sql)
        {
            lock (this)
            {
                return Db.EntityQuery(sql);
            }
        }

        /// <summary>
        /// Executes an Insert statement and queries the inserted id.
        /// </summary>
        /// <returns>The inserted id.</returns>
        /// <param name="table">The table name.</param>
        /// <param name="sql">The Insert statement.</param>
        public virtual long ExecuteInsert(string table, string sql)
        {
            lock (this)
            {
                return Db.ExecuteInsert(table, sql);
            }
        }

        /// <summary>
        /// Gets a value based on the first coloumn and row
        /// of the first resulting data table.
        /// </summary>
        /// <param name="query">A normal sql query string.</param>
        public virtual object GetValueByQuery(string query)
        {
            lock (this)
            {
                return Db.GetValueByQuery(query);
            }
        }

        /// <summary>
        /// Like refresh, but shallow. Only fields are updated, not relations.
        /// </summary>
        public virtual void Refresh(IPersistent obj, bool refreshRelations)
        {
            // The whole reload runs under the instance lock. Any failure is shown through
            // ErrorForm and is not rethrown to the caller.
            lock (this)
            {
                try
                {
                    Type t = obj.GetType();
                    // Selects the row matching the object's own primary key. A missing row leaves
                    // both the object and the caches unchanged.
                    string select = PersistentObject.SelectBase(this, t);
                    select += " WHERE " + obj.PrimaryWhere;
                    DataRow row;
                    long tId = CreateTransactionId();
                    row = EntityQuery(select);
                    if (row != null)
                    {
                        // The old entry is removed before Init, and the object is stored again
                        // afterwards under its PrimaryKey as Init left it. The bucket here is
                        // keyed by the runtime type, not by the base type.
                        if (this.InstanceCache.ContainsKey(t) && this.InstanceCache[t].ContainsKey(obj.PrimaryKey))
                        {
                            this.InstanceCache[t].Remove(obj.PrimaryKey);
                        }
                        else if (!this.InstanceCache.ContainsKey(t))
                        {
                            this.InstanceCache.Add(t, new PanDictionary<PrimaryKey, IPersistent>());
                        }
                        obj.Init(this, row, tId);
                        this.InstanceCache[t][obj.PrimaryKey] = obj;
                        // Relations are resolved only when asked, so the one-argument overload is
                        // the deep refresh.
                        if (refreshRelations)
                        {
                            obj.ResolveRelations();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError("Unable to refresh object " + obj, ex);
                }
            }
        }

        /// <summary>
        /// A key value struct.
        /// </summary>
        public struct KeyValue
        {
            /// <summary>
            /// The key of this kvp.
            /// </summary>
            public string Key { get; set; }

            /// <summary>
            /// The value of this kvp.
            /// </summary>
            public object Value { get; set; }

            /// <summary>
            /// Construct like a kvp.
            /// </summary>
            /// <param name="key">The key.</param>
            /// <param name="value">The value.</param>
            public KeyValue(string key, object value)
            {
                Key = key;
                Value = value;
            }
        }

        /// <summary>
        /// Returns the primary key/value pairs as a list.
        /// </summary>
        public List<KeyValue> PrimaryKey(IPersistent obj)
        {
            // Primary key columns come first, each named by its DbColumn name or else the property
            // name. Reference keys follow, named by MyField and valued from the stored foreign
            // value.
            var key = new List<KeyValue>();
            var pt = obj.PersistentType;
            var primeColumns = pt.PrimeColumns;
            foreach (var kvp in primeColumns)
            {
                PropertyInfo info = kvp.Key;
                DbColumn att = kvp.Value;
                object o = info.GetValue(obj, null);
                string name = att.Name ?? info.Name;
                key.Add(new KeyValue(name, o));
            }
            foreach (DbReference dblAtt in pt.PrimeRefs.Values)
            {
                object o = PersistentObject.GetValue(this, obj, dblAtt.MyField);
                string name = dblAtt.MyField;
                key.Add(new KeyValue(name, o));
            }
            return key;
        }

        /// <summary>
        /// Generates a where query string for matching the primary key.
        /// </summary>
        public string PrimaryWhere(IPersistent obj)
        {
            // Each key part becomes Quote(name) = ToSql(value), or Quote(name) IS NULL for null,
            // joined with AND. Example: key column id = 5 and a reference orgId with no value give
            // Quote("id") + " = " + ToSql(5) + " AND " + Quote("orgId") + " IS NULL".
            StringBuilder result = new StringBuilder();
            bool first = true;
            PersistentType pt = obj.PersistentType;
            Dictionary<PropertyInfo, DbColumn> primeColumns = pt.PrimeColumns;
            foreach (var kvp in primeColumns)
            {
                PropertyInfo info = kvp.Key;
                DbColumn att = kvp.Value;
                object o = info.GetValue(obj, null);
                string name = att.Name ?? info.Name;
                if (o != null)
                {
                    if (!first) { result.Append(" AND "); }
                    result.Append(Quote(name));
                    result.Append(" = ");
                    result.Append(ToSql(o));
                }
                else
                {
                    if (!first) { result.Append(" AND "); }
                    result.Append(Quote(name));
                    result.Append(" IS NULL");
                }
                first = false;
            }
            Dictionary<PropertyInfo, DbReference> primeRefs = pt.PrimeRefs;
            foreach (var kvp in primeRefs)
            {
                PropertyInfo info = kvp.Key;
                DbReference dblAtt = kvp.Value;
                object o = PersistentObject.GetValue(this, obj, dblAtt.MyField);
                string name = dblAtt.MyField;
                // When the stored foreign value is null and a referenced object is set, that
                // object's ToField supplies the value.
                if (o == null)
                {
                    object obj2 = info.GetValue(obj, null);
                    if (obj2 != null)
                    {
                        o = PersistentObject.GetValue(this, obj2, dblAtt.ToField);
                    }
                }
                if (o != null)
                {
                    if (!first) { result.Append(" AND "); }
                    result.Append(Quote(name));
                    result.Append(" = ");
                    result.Append(ToSql(o));
                }
                else
                {
                    if (!first) { result.Append(" AND "); }
                    result.Append(Quote(name));
                    result.Append(" IS NULL");
                }
                first = false;
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns a string uri object of the primary key.
        /// </summary>
        public string PrimaryUri(IPersistent obj)
        {
            // Serializes the same key parts as PrimaryWhere, in the same order, as name, Splitter1
            // and represented value, joined by Splitter2. PrimaryUriToPrimaryWhere turns such a
            // string back into a WHERE clause.
            StringBuilder result = new StringBuilder();
            bool first = true;
            PersistentType pt = obj.PersistentType;
            Dictionary<PropertyInfo, DbColumn> primeColumns = pt.PrimeColumns;
            foreach (var kvp in primeColumns)
            {
                PropertyInfo info = kvp.Key;
                DbColumn att = kvp.Value;
                object o = info.GetValue(obj, null);
                string name = att.Name ?? info.Name;
                if (!first) { result.Append(UriObjectCreator.Splitter2); }
                result.Append(name);
                result.Append(UriObjectCreator.Splitter1);
                result.Append(UriObjectCreator.Represent(o));
                first = false;
            }
            Dictionary<PropertyInfo, DbReference> primeRefs = pt.PrimeRefs;
            foreach (var kvp in primeRefs)
            {
                PropertyInfo info = kvp.Key;
                DbReference dblAtt = kvp.Value;
                object o = PersistentObject.GetValue(this, obj, dblAtt.MyField);
                string name = dblAtt.MyField;
                if (o == null)
                {
                    object obj2 = info.GetValue(obj, null);
                    if (obj2 != null)
                    {
                        o = PersistentObject.GetValue(this, obj2, dblAtt.ToField);
                    }
                }
                if (!first) { result.Append(UriObjectCreator.Splitter2); }
                result.Append(name);
                result.Append(UriObjectCreator.Splitter1);
                result.Append(UriObjectCreator.Represent(o));
                first = false;
            }
            return result.ToString();
        }

        /// <summary>
        /// Takes the primaryuri and transforms it to a where query string.
        /// </summary>
        public string PrimaryUriToPrimaryWhere(string uri)
        {
            StringBuilder result = new StringBuilder();
            var parts = uri.Split(new char[] { UriObjectCreator.Splitter2 });
            bool first = true;
            foreach (var part in parts)
            {
                // Only the first Splitter1 separates name from value; the value is everything
                // after it, so a value may itself contain Splitter1. UriObjectCreator.Create turns
                // the text back into an object, and a null object becomes IS NULL.
                var dayParts = part.Split(UriObjectCreator.Splitter1);
                string key = dayParts[0];
                string val = part.Substring(dayParts[0].Length + 1);
                object o = UriObjectCreator.Create(val);
                if (!first) { result.Append(" AND "); }
                // Names and string values pass through Escape before being quoted or converted by
                // ToSql.
                result.Append(Quote(Escape(key)));
                if (o != null)
                {
                    result.Append(" = ");
                    if (o is string)
                    {
                        o = Escape((string)o);
                    }
                    result.Append(ToSql(o));
                }
                else
                {
                    result.Append(" IS NULL");
                }
                first = false;
            }
            return result.ToString();
        }

        /// <summary>
        /// Gets a reference to the DB with the field toField and the value refValue from Type genericType.
        /// </summary>
        /// <param name="owner">The ExtDataManager to query the object in.</param>
        /// <param name="genericType">The Type of the entity to query the database for.</param>
        /// <param name="toField">The column or primary key.</param>
        /// <param name="refValue">The value of the reference column, e.g. the id of the organisation to get using genericType=typeof(Organisation) and toField="id".</param>
        public object GetReference(DataManager owner, Type genericType, string toField, object refValue)
        {
            // Looks up one entity of genericType, mapped to its extension, whose toField equals
            // refValue in owner, trying owner's relation cache first. A cached null counts as a
            // miss, so the query runs again.
            object entity = null;
            Type et = GetExtType(genericType);
            // The generic GetEntityWhere definition is taken from this instance's class but
            // invoked on owner.
            MethodInfo mi = this.GetType().GetMethod("GetEntityWhere");
            MethodInfo method = mi.MakeGenericMethod(et);
            if (!owner.IsInRelationCache(et, toField, refValue) || owner.GetFromRelationCache(et, toField, refValue) == null)
            {
                lock (owner)
                {
                    object o = refValue;
                    // A null refValue skips the query and yields null. Query failures are shown
                    // when no application is set or the user is an admin, and are otherwise
                    // swallowed; either way the result is null.
                    if (o != null)
                    {
                        string whereQuery = owner.Quote(toField) + " = " + ToSql(o);
                        try
                        {
                            entity = method.Invoke(owner, new object[] { whereQuery });

                        }
                        catch (Exception ex)
                        {
                            if (Globals.Application == null || (Globals.Application.IsApplication && Globals.User.IsAdmin))
                            {
                                ErrorForm.ShowError(ex);
                            }
                            string strRefVal = ToSql(refValue) ?? "";
                            entity = null;
                        }
                    }
                }
                // Only found entities go into owner's relation cache, so a value with no match is
                // queried again on the next call.
                if (entity != null)
                {
                    owner.CacheRelation(et, toField, refValue, (IPersistent)entity);
                }
            }
            else
            {
                entity = owner.GetFromRelationCache(et, toField, refValue);
            }
            return entity;
        }

        /// <summary>
        /// Replaces the null value of <paramref name="info"/> by the appropiate reference.
        /// </summary>
        /// <param name="info">The PropertyInfo of the property to replace.</param>
        /// <param name="anno">The Annotation of this property.</param>
        public void ResolveReference(IPersistent obj, PropertyInfo info, DbReference anno)
        {
            try
            {
                // A null stored foreign value clears the property, and DBNull does the same below.
                // Otherwise the reference is looked up in the relation cache of the owning
                // DataManager; anno.DataManager can name another instance to reach another
                // database.
                if (obj.GetPersistentValue(anno.MyField) == null)
                {
                    info.SetValue(obj, null, null);
                }
                else
                {
                    bool first = true;
                    Type t = GetExtType(info.PropertyType);
                    object entity = null;
                    object o = obj.PersistentValues[anno.MyField];
                    DataManager owner = this;
                    if (o is DBNull)
                    {
                        info.SetValue(obj, null, null);
                    }
                    else
                    {
                        if (anno.DataManager != null)
                        {
                            // An unknown DataManager name is an error. Like every failure here, it
                            // surfaces wrapped in an exception naming the property.
                            owner = GetInstance(anno.DataManager);
                            if (owner == null)
                            {
                                throw new Exception("Datamanager " + anno.DataManager + " not found!");
                            }
                        }
                        if (!owner.IsInRelationCache(t, anno.ToField, o)
                            || owner.GetFromRelationCache(t, anno.ToField, o) == null)
                        {
                            lock (owner)
                            {
                                if (o != null)
                                {
                                    // On a cache miss, the entity is fetched with GetEntityWhere
                                    // through the cached delegate, run on owner. A null result
                                    // becomes the access-denied placeholder when the relation
                                    // cache holds an inaccessible object for this value, or the
                                    // missing-reference placeholder when the value isn't cached at
                                    // all.
                                    string whereQuery = owner.Quote(anno.ToField) + " = " + ToSql(o);
                                    entity = GenerateEntityWhereMethod(t).Invoke(owner, whereQuery);
                                    if (entity == null)
                                    {
                                        if (owner.IsInRelationCache(t, anno.ToField, o))
                                        {
                                            IPersistent relationCache = owner.GetFromRelationCache(t, anno.ToField, o);
                                            if (relationCache != null && !relationCache.IsAccessible)
                                            {
                                                IPersistent accDnObj = GetAccessDeniedObject(t);
                                                entity = accDnObj;
                                            }
                                        }
                                        else
                                        {
                                            entity = GetMissingReferenceObject(t);
                                        }
                                    }
                                }
                            }
                            // The result, placeholders included, is offered to the relation cache.
                            // CacheRelation keeps any existing entry and stores only persistent
                            // objects or missing-reference placeholders.
                            owner.CacheRelation(t, anno.ToField, o, (IPersistent)entity);
                        }
                        else
                        {
                            entity = owner.GetFromRelationCache(t, anno.ToField, o);

                            // Is it accessible permission wise.
                            // If not get the AccessDenied Object from this instance
                            if (entity is IPersistent inst && !inst.IsAccessible)
                            {
                                // A cached entity the current user may not access is replaced by
                                // this DataManager's access-denied placeholder for the type, while
                                // the real object stays in the cache.
                                var accDnObj = GetAccessDeniedObject(t);
                                entity = accDnObj;
                            }
                        }
                        info.SetValue(obj, entity, null);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to resolve reference " + info.Name + ": " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Gets an instance of <typeparamref name="T"/> that is initalized with the bare minimum
        /// of values to not crash the program.
        /// </summary>
        public IPersistent GetAccessDeniedObject<T>() => GetAccessDeniedObject(typeof(T));

        /// <summary>
        /// Gets an instance of <paramref name="t"/> that is initalized with the bare minimum
        /// of values to not crash the program.
        /// </summary>
        public IPersistent GetAccessDeniedObject(Type t)
        {
            // One placeholder per type is built lazily and reused for every denied reference of
            // that type, so all such references share one object. It is created with lists,
            // flagged IsAccessDeniedObject, and stored before its strings are filled.
            lock (AccessDeniedObjects)
            {
                IPersistent val;
                if (AccessDeniedObjects.TryGetValue(t, out val))
                {
                    return val;
                }
                else
                {
                    var inst = Create(t, true);
                    inst.IsAccessDeniedObject = true;
                    AccessDeniedObjects[t] = inst;
                    // Get all string properties that can be set
                    foreach (var p in inst.GetAllProperties().Where(i => i.CanWrite))
                    {
                        // Only writable string properties with a simple setter get the translated
                        // "Access denied!" text; other members keep their defaults.
                        if (p.PropertyType == typeof(string) && p.HasSimpleSetMethod())
                        {
                            p.SetValue(inst, Globals.Translator.Translate("Access denied!"));
                        }
                    }
                    return inst;
                }
            }
        }

        /// <summary>
        /// Gets an instance of <typeparamref name="T"/> that is initalized with the bare minimum
        /// of values to not crash the program.
        /// </summary>
        public IPersistent GetMissingReferenceObject<T>() => GetMissingReferenceObject(typeof(T));

        /// <summary>
        /// Gets an instance of <paramref name="t"/> that is initalized with the bare minimum
        /// of values to not crash the program.
        /// </summary>
        public IPersistent GetMissingReferenceObject(Type t)
        {
            // Same lazy per-type placeholder as GetAccessDeniedObject, flagged IsMissingRefObject
            // and filled with the translated "Reference not found!" text. CacheRelation accepts
            // it, so a missing value can be remembered in the relation cache.
            lock (MissingRefObjects)
            {
                IPersistent val;
                if (MissingRefObjects.TryGetValue(t, out val))
                {
                    return val;
                }
                else
                {
                    var inst = Create(t, true);
                    inst.IsMissingRefObject = true;
                    MissingRefObjects[t] = inst;
                    // Get all string properties that can be set
                    foreach (var p in inst.GetAllProperties().Where(i => i.CanWrite))
                    {
                        if (p.PropertyType == typeof(string) && p.HasSimpleSetMethod())
                        {
                            p.SetValue(inst, Globals.Translator.Translate("Reference not found!"));
                        }
                    }
                    return inst;
                }
            }
        }

        /// <summary>
        /// Tries to get an object with the primary key <paramref name="pk"/> from the instance cache. Returns
        /// true if it succeeded or not.
        /// </summary>
        /// <param name="baseType">The base type.</param>
        /// <param name="pk">The PrimaryKey.</param>
        public virtual bool GetFromInstanceCache(Type baseType, PrimaryKey pk, ref object entity)
        {
            // Asking for an unknown type creates its empty bucket as a side effect. entity is
            // written only on a hit, so the return value tells whether it was set.
            bool result = false;
            if (!InstanceCache.ContainsKey(baseType))
            {
                InstanceCache[baseType] = new PanDictionary<PrimaryKey, IPersistent>();
            }
            if (InstanceCache[baseType].ContainsKey(pk))
            {
                entity = InstanceCache[baseType][pk];
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Replaces all references from this DataManager that are initialized with null.
        /// </summary>
        public virtual void ResolveReferences(IPersistent obj)
        {
            // References are resolved one at a time, in ascending ResolveSort order. The first
            // failure stops the rest and is rethrown wrapped with the property name.
            Dictionary<PropertyInfo, DbReference> references = obj.PersistentType.GetDbReferences(obj.GetType(), this);
            foreach (var kvp in references.OrderBy(k => k.Value.ResolveSort))
            {
                PropertyInfo pInfo = kvp.Key;
                DbReference Anno = kvp.Value;
                try
                {
                    // primary keys can't be null: so we will set it to null
                    if (obj.GetPersistentValue(Anno.MyField) == null)
                    {
                        pInfo.SetValue(obj, null, null);
                    }
                    else
                    {
                        Type t = GetExtType(pInfo.PropertyType);
                        Type baseType = GetBaseType(t);
                        object entity = null;
                        object o = obj.PersistentValues[Anno.MyField];
                        DataManager owner = this;
                        if (o is DBNull)
                        {
                            try
                            {
                                pInfo.SetValue(obj, null, null);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Unable to set " + obj.GetType().Name + "." + pInfo.Name + " to null!", ex);
                            }
                        }
                        else
                        {
                            if (Anno.DataManager != null)
                            {
                                owner = GetInstance(Anno.DataManager);
                                if (owner == null)
                                {
                                    throw new Exception("Datamanager " + Anno.DataManager + " not found!");
                                }
                            }
                            // A cached entry is reused only if it is persistent and not the
                            // missing-reference placeholder. Otherwise the reference is looked up
                            // again, so a row that appeared after an earlier miss can still be
                            // found.
                            PersistentObject refObj = owner.GetFromRelationCache(t, Anno.ToField, o) as PersistentObject;
                            if (refObj == null || !refObj.IsPersistent || refObj.IsMissingRefObject)
                            {
                                // With LogMissingRefWarnings on, a repeated missing reference is
                                // logged with the owner type, the property type and the searched
                                // ToField value.
                                if (LogMissingRefWarnings && refObj != null && refObj.IsMissingRefObject)
                                {
                                    string logMsg = $"Missing Reference {obj.GetType().Name}.{pInfo.PropertyType.Name} with {Anno.ToField}={o}";
                                    Globals.Logger.Warn("Persistence Engine", logMsg);
                                }
                                lock (owner)
                                {
                                    object sqlVal = o;
                                    try
                                    {
                                        // For references over a column named id, or marked
                                        // AutoJoin, the instance cache is tried before any query.
                                        // The key is built from the first prime column's property
                                        // name and the foreign value, under the base type.
                                        // Failures in this shortcut are ignored, so the query
                                        // below still runs.
                                        if (((Anno.ToField.ToLower() == "id")
                                     || (Anno.AutoJoin)) && (UseAutoJoin))
                                        {
                                            // This is only used for relations over id
                                            // The new method for AutoJoin enables column Joins over every type of relation
                                            // This prevents all the DB queries as the cache is filled before even querying the DB.
                                            string priKey = null;
                                            if (PersistentType.Get(t).PrimeColumns.Any())
                                            {
                                                priKey = PersistentType.Get(t).PrimeColumns.First().Key.Name;
                                            }
                                            if (priKey != null)
                                            {
                                                PrimaryKey pk = new PrimaryKey(owner, new Dictionary<string, object>() { [priKey] = o });
                                                owner.GetFromInstanceCache(baseType, pk, ref entity);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // The query runs only when the shortcut found nothing. A null
                                    // result becomes the access-denied placeholder if the relation
                                    // cache holds an inaccessible object, and the
                                    // missing-reference placeholder otherwise.
                                    if (sqlVal != null && entity == null)
                                    {
                                        string whereQuery = owner.Quote(Anno.ToField) + " = " + ToSql(sqlVal);
                                        entity = GenerateEntityWhereMethod(t).Invoke(owner, whereQuery);
                                        if (entity == null)
                                        {
                                            if (owner.IsInRelationCache(t, Anno.ToField, o))
                                            {
                                                IPersistent relationCache = owner.GetFromRelationCache(t, Anno.ToField, o);
                                                if (relationCache != null && !relationCache.IsAccessible)
                                                {
                                                    IPersistent accDnObj = GetAccessDeniedObject(t);
                                                    entity = accDnObj;
                                                }
                                                else
                                                {
                                                    entity = GetMissingReferenceObject(t);
                                                }
                                            }
                                            else
                                            {
                                                entity = GetMissingReferenceObject(t);
                                            }
                                        }
                                    }
                                }
                                // A non-null value with no entity is remembered as missing in the
                                // relation cache. A later resolve of the same value then logs the
                                // missing-reference warning before querying again.
                                if (entity == null && o != null)
                                {
                                    owner.CacheRelation(t, Anno.ToField, o, owner.GetMissingReferenceObject(t));
                                }
                                else if (entity != null)
                                {
                                    owner.CacheRelation(t, Anno.ToField, o, (IPersistent)entity);
                                }
                            }
                            else
                            {
                                // On a cache hit the cached entity is used, swapped for the
                                // access-denied placeholder when the user may not access it.
                                entity = owner.GetFromRelationCache(t, Anno.ToField, o);

                                // Is it accessible permission wise.
                                // If not get the AccessDenied Object from this instance
                                if (entity is IPersistent inst && !inst.IsAccessible)
                                {
                                    var accDnObj = GetAccessDeniedObject(t);
                                    entity = accDnObj;
                                }
                            }
                            pInfo.SetValue(obj, entity, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to resolve reference " + pInfo.Name + ": " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Replaces the list of Type <paramref name="info"/> by all the appropriate
        /// objects of this DataManager.
        /// </summary>
        /// <param name="info">The PropertyInfo of the property to replace.</param>
        public virtual void ResolveList(IPersistent obj, PropertyInfo info)
        {
            Type t = obj.GetType();
            int resolveStep = 1;
            // Resolving is refused unless the runtime type already has PersistentObject metadata.
            if (!PersistentObject.Types.ContainsKey(t))
            {
                throw new Exception("Type " + this.Name + " not cached!");
            }
            // Get List Attribute
            try
            {
                // resolveStep records how far resolving got, and it appears in the wrapped
                // exception message if a later step throws.
                DbList annotation = obj.PersistentType.DbLists[info];
                resolveStep = 1;
                object entity = null;
                Type listType;
                Type type;
                DataManager owner = this;
                string whereQuery;

                // Acquire datamanager
                if (annotation.DataManager != null)
                {
                    owner = GetInstance(annotation.DataManager);
                    if (owner == null)
                    {
                        throw new Exception("Datamanager " + annotation.DataManager + " not found!");
                    }
                }

                // The element type comes from the property's first generic argument and must
                // derive from PersistentObject.
                listType = info.PropertyType.GetGenericArguments()[0];
                if (!listType.IsSubclassOf(typeof(PersistentObject)))
                {
                    throw new Exception("Type '" + listType + "' is not an instance of PersistentObject!");
                }
                type = listType;
                // A direct list matches ToField against this object's MyField value, while a list
                // over a link table selects ToField values through Over. Example: Over UserRole,
                // OverFrom userId, OverTo roleId, ToField id and MyField value 7 give id IN
                // (SELECT roleId FROM UserRole WHERE userId = ToSql(7)). A Where clause is then
                // ANDed on.
                if (annotation.Over == null)
                {
                    whereQuery = owner.Quote(annotation.ToField) + " = " + ToSql(obj.GetPersistentValue(annotation.MyField));
                }
                else
                {
                    whereQuery = annotation.ToField + " IN (SELECT " + annotation.OverTo + " FROM " + annotation.Over + " WHERE " + annotation.OverFrom + " = " + ToSql(obj.GetPersistentValue(annotation.MyField)) + ")";
                }
                if (annotation.Where != null)
                {
                    whereQuery += " AND " + annotation.Where;
                }
                lock (owner)
                {
                    resolveStep = 6;
                    // The list is loaded through GetOrdered on the owner with the annotation's
                    // OrderBy. A copy of its elements is kept in PersistentLists under the
                    // annotation; IsDirty and UpdatePersistentLists compare the property's list
                    // against this copy.
                    entity = (GenerateOrderedMethod(type).Invoke(owner, whereQuery, annotation.OrderBy));
                    if (entity != null && obj != null)
                    {
                        if (obj.PersistentLists == null)
                        {
                            obj.PersistentLists = new Dictionary<DbList, List<object>>();
                        }
                        resolveStep = 7;
                        obj.PersistentLists[annotation] = new List<object>();
                        foreach (object o in (IList)entity)
                        {
                            obj.PersistentLists[annotation].Add(o);
                        }
                    }
                }
                resolveStep = 8;
                if (listType != type)
                {
                    MethodInfo mi = typeof(Enumerable).GetMethod("ToList").MakeGenericMethod(listType);
                    entity = mi.Invoke(null, new object[] { entity });
                }
                // The property receives the list GetOrdered returned, not the copy, so later edits
                // to the property's list leave the snapshot alone.
                info.SetValue(obj, entity, null);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to resolve list " + t.Name + "." + info.Name + " (Step: " + resolveStep + ")", ex);
            }
        }

        /// <summary>
        /// Replaces the lists of this Instance that haven't been initalized using
        /// ResolveList.
        /// </summary>
        public void ResolveLists(IPersistent obj, bool forceResolve)
        {
            var lists = obj.PersistentType.GetDbLists(obj.GetType());
            foreach (KeyValuePair<PropertyInfo, DbList> kvp in lists)
            {
                PropertyInfo info = kvp.Key;
                object list = info.GetValue(obj, null);
                // A list is resolved when forced, when the property already holds a list (as
                // Create with createLists leaves it), or when the annotation sets AutoResolve.
                // Other lists stay as they are.
                if (forceResolve || list != null || kvp.Value.AutoResolve)
                {
                    ResolveList(obj, info);
                }
            }
        }

        /// <summary>
        /// Resolves all references and lists of this Instance.
        /// </summary>
        public void ResolveRelations(IPersistent obj, bool forceResolve = false)
        {
            // References are resolved before lists.
            ResolveReferences(obj);
            ResolveLists(obj, forceResolve);
        }

        /// <summary>
        /// Checks if the instance is cached.
        /// </summary>
        public virtual bool IsInCache(IPersistent obj)
        {
            // The lookup uses the base type, so extended types and subtypes are found in their
            // base's bucket. The bucket is created if absent, and with caching disabled the answer
            // is always false.
            Type t = GetBaseType(obj.GetType());
            if (!InstanceCache.ContainsKey(t))
            {
                InstanceCache.Add(t, new PanDictionary<PrimaryKey, IPersistent>());
            }
            return CachingEnabled && InstanceCache[t].ContainsKey(obj.PrimaryKey);
        }

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public virtual void ClearCache()
        {
            // All three caches are cleared, so the next GetAllCached queries again. The
            // AccessDeniedObjects and MissingRefObjects placeholders are kept.
            Globals.Logger.Info("Clearing Cache [" + Name + "]");
            InstanceCache.Clear();
            RelationCache.Clear();
            _GetAllCache.Clear();
        }

        /// <summary>
        /// Clears the instance cache and relation cache for objects of type <paramref name="t"/>.
        /// </summary>
        public virtual void ClearCache(Type t)
        {
            // The type is used as given, not mapped to its base type, so it has to be the key the
            // caches were filled under.
            if (this.InstanceCache.ContainsKey(t))
            {
                this.InstanceCache[t].Clear();
            }
            if (this.RelationCache.ContainsKey(t))
            {
                this.RelationCache[t].Clear();
            }
            if (this._GetAllCache.ContainsKey(t))
            {
                // The cached GetAll list is emptied before its entry is removed. A list a caller
                // received from GetAllCached for this type is the same object, so it is emptied
                // too.
                this._GetAllCache[t].Clear();
                this._GetAllCache.Remove(t);
            }
        }

        /// <summary>
        /// Removes an instance of IPersistent from this Instance.
        /// </summary>
        public virtual void RemoveFromCache(IPersistent obj)
        {
            // Removes the object from its base type's bucket, then from every relation-cache
            // column of that type whose value is this very object, compared by reference.
            Type t = GetBaseType(obj.GetType());
            PrimaryKey key = obj.PrimaryKey;
            if (InstanceCache.ContainsKey(t) && InstanceCache[t].ContainsKey(key))
            {
                InstanceCache[t].Remove(obj.PrimaryKey);
            }
            if (RelationCache.ContainsKey(t))
            {
                foreach (string k in RelationCache[t].Keys)
                {
                    if (RelationCache[t][k].ContainsValue(obj))
                    {
                        // The keys are copied with ToList so entries can be removed while
                        // iterating.
                        foreach (var k2 in RelationCache[t][k].Keys.ToList())
                        {
                            if (RelationCache[t][k][k2] == obj)
                            {
                                RelationCache[t][k].Remove(k2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the instance cache and relation cache for objects of type <typeparamref name="T"/>.
        /// </summary>
        public void ClearCache<T>()
        {
            ClearCache(typeof(T));
        }

        /// <summary>
        /// Gets an instance of IPersistent from the cache.
        /// </summary>
        /// <returns>Returns Null if the object is not in Cache.</returns>
        public virtual IPersistent GetFromCache(IPersistent obj)
        {
            // Maps to the base type and, if that is a registered ORM subtype, on to its ORM base,
            // then looks up by PrimaryKey. A miss returns null.
            Type t = GetBaseType(obj.GetType());
            if (BackORMappings.ContainsKey(t))
            {
                t = BackORMappings[t];
            }
            PrimaryKey key = obj.PrimaryKey;
            if (InstanceCache.ContainsKey(t) && InstanceCache[t].ContainsKey(key))
            {
                return InstanceCache[t][key];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Caches an Instance of IPersistent.
        /// </summary>
        public virtual IPersistent CacheObject(IPersistent obj)
        {
            // Stores obj under its base (or ORM base) type and primary key unless an instance is
            // already there, and returns whatever instance the cache holds, so callers should
            // continue with the return value. When caching is disabled, the table isn't Cachable
            // or there is no primary key, obj itself is returned uncached.
            Type t = GetBaseType(obj.GetType());
            if (t != null)
            {
                DbTable table = obj.PersistentType.DbTable;
                if (BackORMappings.ContainsKey(t))
                {
                    t = BackORMappings[t];
                }
                if (CachingEnabled && table.Cachable && obj?.PrimaryKey != null)
                {
                    // Both branches keep the first cached instance and fill a null entry. The fast
                    // branch uses TryGetValue to save repeated lookups.
                    if (PanConfig.PersistenceEngine.FastCacheObjectInDataManager)
                    {
                        PanDictionary<PrimaryKey, IPersistent> typedCache = null;
                        if (!InstanceCache.TryGetValue(t, out typedCache))
                        {
                            typedCache = new PanDictionary<PrimaryKey, IPersistent>();
                            InstanceCache[t] = typedCache;
                        }
                        IPersistent result = null;
                        typedCache.TryGetValue(obj.PrimaryKey, out result);
                        if (result == null)
                        {
                            typedCache[obj.PrimaryKey] = obj;
                            result = obj;
                        }
                        try
                        {
                            // A single-column key is also entered into the relation cache under
                            // the lowercased column name, so a reference over that column resolves
                            // without a query. Composite keys are skipped, and any error here is
                            // ignored.
                            var pk = this.PrimaryKey(obj);
                            if (pk.Count == 1)
                            {
                                string pkString = pk[0].Key.ToLower();
                                this.CacheRelation(t, pkString, pk[0].Value, obj);
                            }
                        }
                        catch
                        {
                        }
                        return result;
                    }
                    else
                    {
                        if (!InstanceCache.ContainsKey(t))
                        {
                            InstanceCache.Add(t, new PanDictionary<PrimaryKey, IPersistent>());
                        }
                        if (!InstanceCache[t].ContainsKey(obj.PrimaryKey) || InstanceCache[t][obj.PrimaryKey] == null)
                        {
                            InstanceCache[t][obj.PrimaryKey] = obj;
                        }
                        // Also cache the primary key in Relations
                        try
                        {
                            // Same relation-cache entry as in the fast branch.
                            var pk = this.PrimaryKey(obj);
                            if (pk.Count == 1)
                            {
                                string pkString = pk[0].Key.ToLower();
                                this.CacheRelation(t, pkString, pk[0].Value, obj);
                            }
                        }
                        catch
                        {
                        }
                        IPersistent cachedObj;
                        return InstanceCache[t].TryGetValue(obj.PrimaryKey, out cachedObj) ? cachedObj : obj;
                    }
                }
                else
                {
                    // Object can't be cached, because no primary key is set
                    return obj;
                }
            }
            else
            {
                // Type is not cached!
                return obj;
            }
        }

        /// <summary>
        /// Gets whether the where string t.<paramref name="_key"/> = <paramref name="value"/>
        /// is in the relation cache.
        /// </summary>
        public virtual bool IsInRelationCache(Type t, string _key, object value)
        {
            // The column name is lowercased and the type mapped to its base, so lookups ignore
            // case and subtype. Missing inner dictionaries are created on the way.
            string key = _key.ToLower();
            t = GetBaseType(t);
            if (!RelationCache.ContainsKey(t))
            {
                RelationCache.Add(t, new PanDictionary<string, PanDictionary<object, IPersistent>>());
            }
            if (!RelationCache[t].ContainsKey(key))
            {
                RelationCache[t].Add(key, new PanDictionary<object, IPersistent>());
            }
            return RelationCache[t][key].ContainsKey(value);
        }

        /// <summary>
        /// Adds an instance to the relation cache, resolving the relation referenced by <paramref name="_key"/> = <paramref name="value"/>.
        /// </summary>
        /// <param name="t">The Type under which the Cache is sorted.</param>
        /// <param name="_key">The Field, Column name on which the cache is sorted.</param>
        /// <param name="value">The Search Value, If the Column matches this, return the associated instance.</param>
        /// <param name="obj">The result instance.</param>
        public virtual IPersistent CacheRelation(Type t, string _key, object value, IPersistent obj)
        {
            // Only persistent objects and missing-reference placeholders are stored; anything else
            // is returned as is. The first entry for a value wins, and the cached object is
            // returned.
            if (obj.IsPersistent || obj.IsMissingRefObject)
            {
                string key = _key.ToLower();
                t = GetBaseType(t);
                if (!IsInRelationCache(t, key, value))
                {
                    RelationCache[t][key][value] = obj;
                }
                return RelationCache[t][key][value];
            }
            else
            {
                return obj;
            }
        }

        /// <summary>
        /// Returns an instance from the relation cache resolving the relation referenced by <paramref name="_key"/> = <paramref name="value"/>.
        /// </summary>
        /// <param name="t">The Type under which the Cache is sorted.</param>
        /// <param name="key">The Field, Column name on which the cache is sorted.</param>
        /// <param name="value">The Search Value, If the Column matches this, return the associated instance.</param>
        public virtual IPersistent GetFromRelationCache(Type t, string _key, object value)
        {
            // Returns null both when the value isn't cached and when null is cached for it.
            string key = _key.ToLower();
            IPersistent obj = null;
            t = GetBaseType(t);
            if (IsInRelationCache(t, key, value))
            {
                obj = RelationCache[t][key][value];
            }
            return obj;
        }

        /// <summary>
        /// Gets a list of all entities T that are returned by the query.
        /// </summary>
        /// <param name="where">The Where string.</param>
        public List<T> GetWhere<T>(string where = "") where T : IPersistent
        {
            // An empty orderBy leaves the query unsorted.
            return this.GetOrdered<T>(where, "");
        }

        /// <summary>
        /// Gets a list of all entities where <param name="where"></param> is true,
        /// with customized query generation depending on <param name="info">info</param>.
        /// </summary>
        /// <param name="where"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public List<T> GetWhereExt<T>(string where, QueryInfo info) where T : IPersistent
        {
            // Same as GetWhere, but the caller's QueryInfo shapes the query and its joins.
            return this.GetOrderedExt<T>(where, "", info);
        }

        /// <summary>
        /// Copies the values of a row into a new object of Type <param name="t"/>.
        /// </summary>
        public IPersistent Init(Type t, DataRow row, long tId, QueryInfo info, string prefix = "")
        {
            // Builds one entity from a result row. When an ORM column is registered for the base
            // type, the row's discriminator value picks the concrete class; prefix selects the
            // aliased column set of a joined query.
            Type bt = GetBaseType(t);
            IPersistent result = null;
            IPersistent resultTmp = null;
            string orColumn = null;
            lock (ORMappingsColumns)
            {
                if (ORMappingsColumns.TryGetValue(bt, out orColumn))
                {
                    string orVal = row[prefix + orColumn].ToString();
                    lock (ORMappings)
                    {
                        // An unknown discriminator value falls back to the base type and is
                        // reported through CodeReportTools instead of failing.
                        if (ORMappings[bt].ContainsKey(orVal))
                        {
                            t = ORMappings[bt][orVal];
                        }
                        else
                        {
                            t = bt;
                            CodeReportTools.Report("ORM Error: unknown Mapping " + bt.Name + "." + orColumn + " = " + orVal + "!");
                        }
                    }
                    // The entity is created without lists, then filled from the row with the
                    // transaction id and query info.
                    result = GenerateCreateMethod(t).Invoke(this, false);
                }
                else
                {
                    result = GenerateCreateMethod(t).Invoke(this, false);
                }
            }
            result.Init(this, row, tId, info);
            // Inaccessible rows yield null and are never cached.
            if (result.IsAccessible)
            {
                // A new object goes into the cache. For one already cached, CacheObject returns
                // the existing instance. With CheckIfDirtyOnResolve, a cached instance with
                // unsaved changes is returned untouched, so this row doesn't overwrite those
                // changes.
                if (!IsInCache(result))
                {
                    resultTmp = CacheObject(result);
                }
                else
                {
                    // Check if changed
                    if (PanConfig.PersistenceEngine.CheckIfDirtyOnResolve)
                    {
                        IPersistent dirtyCheck = GetFromCache(result);
                        if (dirtyCheck != null && dirtyCheck.IsDirty)
                        {
                            resultTmp = dirtyCheck;
                        }
                        else
                        {
                            try
                            {
                                // If caching throws, the entry is removed and caching is retried,
                                // so the new instance replaces the old. With AutoRefreshObjects,
                                // the cached instance is then reloaded from this row.
                                resultTmp = CacheObject(result);
                            }
                            catch
                            {
                                RemoveFromCache(result);
                                resultTmp = CacheObject(result);
                            }
                            if (PanConfig.PersistenceEngine.AutoRefreshObjects)
                            {
                                resultTmp.Init(this, row, tId, info);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            resultTmp = CacheObject(result);
                        }
                        catch
                        {
                            RemoveFromCache(result);
                            resultTmp = CacheObject(result);
                        }
                        if (PanConfig.PersistenceEngine.AutoRefreshObjects)
                        {
                            resultTmp.Init(this, row, tId, info);
                        }
                    }
                }
                // The returned instance can differ from the one just built, so its accessibility
                // is checked again.
                return resultTmp.IsAccessible ? resultTmp : null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a list of all entities T that are returned by the query.
        /// The query is ordered by orderBy.
        /// </summary>
        /// <param name="where">The Where string.</param>
        /// <param name="orderBy">The Column to order by.</param>
        public List<T> GetOrdered<T>(string where, string orderBy) where T : IPersistent
        {
            // Code-first mode checks T's table before querying. UseAutoJoin picks the join-capable
            // loader; otherwise the older loader reads one table and resolves references
            // separately.
            if (IsCodeFirst)
            {
                CodeFirstManager.CheckTable<T>(this);
            }
            if (UseAutoJoin)
            {
                return GetOrderedExt<T>(where, orderBy);
            }
            else
            {
                return GetOrderedOld<T>(where, orderBy);
            }
        }

        private List<T> GetOrderedOld<T>(string where, string orderBy) where T : IPersistent
        {
            // Works on the extended type of T and caches its metadata on first use. A type that
            // still has no entry raises an exception.
            Type t = GetExtType(typeof(T));
            List<T> objs = new List<T>();
            // Create a query for all public properties.
            string query;
            DataTable result;
            DbTable att = null;
            if (!PersistentObject.Types.ContainsKey(t))
            {
                PersistentObject.CacheType(t);
            }
            if (PersistentObject.Types.ContainsKey(t))
            {
                att = PersistentObject.Types[t].DbTable;
            }
            else
            {
                throw new Exception("No DbTable set for class " + t);
            }
            // The table filter is ANDed to the caller's condition. Example: where a = 1 with
            // Filter deleted = 0 gives (a = 1) AND deleted = 0; an empty where leaves just the
            // filter.
            if (!string.IsNullOrEmpty(att.Filter))
            {
                where = ((where != "" && where != null) ? "(" + where + ") AND " : "") + att.Filter;
            }
            // Multi-client types also restrict organisationId according to the table's AccessMode.
            // ParentHasAccess uses Globals.OrganisationIds, ChildrenHaveAccess uses
            // Globals.OrganisationAndParentIds, and any other mode a single
            // Globals.OrganisationId. Rows with no organisation always pass, and
            // DisbaleMultiClientAccessCheck turns the restriction off.
            if (t.IsInstanceOf(typeof(MultiClientObject)) && !DisbaleMultiClientAccessCheck)
            {
                // Check what ids can be accessed
                AccessMode mode = att.AccessMode;
                if (where != "" && where != null)
                {
                    where = "(" + where + ") AND ";
                }
                if (mode == AccessMode.ParentHasAccess)
                {
                    where += "(organisationId IS NULL OR organisationId IN ("
                        + Globals.OrganisationIds + "))";
                }
                else if (mode == AccessMode.ChildrenHaveAccess)
                {
                    where += "(organisationId IS NULL OR organisationId IN ("
                        + Globals.OrganisationAndParentIds + "))";
                }
                else
                {
                    where += "(organisationId IS NULL OR organisationId = "
                        + Globals.OrganisationId + ")";
                }
            }
            // WHERE and ORDER BY are appended only when they are non-empty.
            query = !(where == "" || where == null) ? PersistentObject.SelectBase(this, t) + " WHERE " + where : PersistentObject.SelectBase(this, t);
            query += !(orderBy == null || orderBy == "") ? " ORDER BY " + orderBy : "";
            long tId;
            DateTime before;
            long qryTime;
            tId = CreateTransactionId();
            before = DateTime.Now;
            result = Query(query);
            qryTime = (DateTime.Now - before).Milliseconds;
            if (IsCodeFirst)
            {
                CodeFirstManager.LogSelect<T>(query.ToString(), qryTime);
            }
            if (result != null)
            {
                System.Reflection.ConstructorInfo constructor;
                // A parameterless constructor is required. Without one, an error dialog is shown
                // and no rows are turned into objects.
                constructor = t.GetConstructor(new Type[] { });
                List<Tuple<bool, T>> objectsToResolve = new List<Tuple<bool, T>>();
                int i = 0;
                // Create instances
                if (constructor == null)
                {
                    ErrorForm.ShowError(Globals.Translator.Translate("Missing constructor " + t.Name + "(DataRow row)!"), Globals.Translator.Translate("Check class definition of " + t.Name + " and add the missing constructor."), null);
                }
                else
                {
                    foreach (DataRow row in result.Rows)
                    {
                        i++;
                        try
                        {
                            // For each row, the ORM column, if registered for the base type, picks
                            // the class: a known value selects the subtype, an unknown one the
                            // base type.
                            Type bt = GetBaseType(t);
                            T obj;
                            T obj2 = default(T);
                            lock (ORMappingsColumns)
                            {
                                if (ORMappingsColumns.ContainsKey(bt))
                                {
                                    string orVal = row[ORMappingsColumns[bt]].ToString();
                                    t = bt;
                                    lock (ORMappings)
                                    {
                                        if (ORMappings[bt].ContainsKey(orVal))
                                        {
                                            t = ORMappings[bt][orVal];
                                        }
                                    }
                                    obj = (T)GenerateCreateMethod(t).Invoke(this, false);
                                }
                                else
                                {
                                    if (t != typeof(T))
                                    {
                                        obj = (T)GenerateCreateMethod(t).Invoke(this, false);
                                    }
                                    else
                                    {
                                        obj = Create<T>(false);
                                    }
                                }
                            }
                            obj.Init(this, row, tId);
                            // Rows not yet cached are cached and marked for relation resolving.
                            // For rows already cached, the cache's instance is reloaded from the
                            // row and kept without resolving. Inaccessible objects are dropped.
                            if (obj.IsAccessible)
                            {
                                if (!IsInCache(obj))
                                {
                                    obj2 = (T)CacheObject(obj);
                                    objectsToResolve.Add(new Tuple<bool, T>(true, obj2));
                                }
                                else
                                {
                                    try
                                    {
                                        obj2 = (T)CacheObject(obj);
                                    }
                                    catch
                                    {
                                        RemoveFromCache(obj);
                                        obj2 = (T)CacheObject(obj);
                                    }
                                    // This line might cause performance issues
                                    obj2.Init(this, row, tId);
                                    if (obj2.IsAccessible)
                                    {
                                        objectsToResolve.Add(new Tuple<bool, T>(false, obj2));
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing row is skipped after being shown or logged, except in test
                            // mode, where it is rethrown.
                            if (Globals.TestMode)
                            {
                                throw;
                            }
                            if (Globals.Application == null || Globals.Application.Type == "Application")
                            {
                                ErrorForm.ShowError(Globals.Translator.Translate("Unable to load ${t.name}: ", new Dictionary<string, object> { ["t.name"] = t.Name }) + ex.Message, ex);
                            }
                            else
                            {
                                Globals.Logger.Error(Globals.Translator.Translate("Unable to load ${t.name}: ", new Dictionary<string, object> { ["t.name"] = t.Name }) + ": " + ex.Message);
                                Globals.Logger.LogException(ex);
                            }
                        }
                    }
                }
                // Resolve objects: order is important.
                foreach (var obj in objectsToResolve)
                {
                    // Relations are resolved only after every row is cached, so references between
                    // rows of this result are served from the cache. Objects that turn
                    // inaccessible while resolving are left out, and resolve failures are reported
                    // without stopping the loop.
                    if (obj.Item1)
                    {
                        try
                        {
                            obj.Item2.ResolveRelations();
                            if (obj.Item2.IsAccessible)
                            {
                                objs.Add(obj.Item2);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (Globals.TestMode)
                            {
                                throw;
                            }
                            if (Globals.Application == null || Globals.Application.Type == "Application")
                            {
                                Globals.Logger.LogException(ex);
                                ErrorForm.ShowError(Globals.Translator.Translate("Unable to resolve ${t.name}: ", new Dictionary<string, object> { ["t.name"] = t.Name }) + ex.Message, ex);
                            }
                            else
                            {
                                Globals.Logger.LogException(ex);
                                Globals.Logger.Error(Globals.Translator.Translate("Unable to resolve ${t.name}: ", new Dictionary<string, object> { ["t.name"] = t.Name }) + ": " + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        objs.Add(obj.Item2);
                    }
                }
            }
            return objs;
        }

        /// <summary>
        /// Adds an alias prefix to any column in @param queryPart which has not a .COLUMN suffix.
        /// (Used e.g. in orderBy statements.)
        /// </summary>
        public string AddAliases(QueryInfo info, string queryPart)
        {
            // Splits on spaces and prefixes each token that names a field of info.PersistentType
            // with info.Alias and a dot. It recurses into parentheses and strips a trailing comma
            // or ')'. Example: alias t0 with fields name and id turns name DESC, id into t0.name
            // DESC, t0.id.
            string withAliases = "";

            bool first = true;
            foreach (string queryPart2 in queryPart.Split(new char[] { ' ' }))
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    withAliases += " ";
                }
                if (queryPart2.StartsWith("("))
                {
                    withAliases += "(" + AddAliases(info, queryPart2.Substring(1));
                }
                else if (queryPart2.Contains('(') && queryPart2.Contains(')'))
                {
                    bool first3 = true;
                    foreach (string queryPart3 in queryPart2.Split(new char[] { '(' }))
                    {
                        withAliases += (first3 ? "" : "(") + AddAliases(info, queryPart3);
                        first3 = false;
                    }
                }
                else if (queryPart2.EndsWith(")"))
                {
                    withAliases += AddAliases(info, queryPart2.Substring(0, queryPart2.Length - 1)) + ")";
                }
                else if (queryPart2.EndsWith(","))
                {
                    withAliases += AddAliases(info, queryPart2.Substring(0, queryPart2.Length - 1)) + ",";
                }
                else if (queryPart2.StartsWith(this.Db.QuotePrefix) && info.PersistentType.HasField(queryPart2.Substring(1, queryPart2.Length - 2))
                    || info.PersistentType.HasField(queryPart2))
                {
                    withAliases += info.Alias + "." + queryPart2;
                }
                else
                {
                    withAliases += queryPart2;
                }
            }

            return withAliases;
        }

        /// <summary>
        /// A new version of GetOrdered that downloads nested objects over one query.
        /// </summary>
        private List<T> GetOrderedExt<T>(string where, string orderBy, QueryInfo info = null) where T : IPersistent
        {
            // Loads T through the QueryInfo's SqlBase, which can join referenced tables so nested
            // objects arrive in the same result set. Without an info, the default from
            // QueryInfo.GetDefault is used.
            Type t = GetExtType(typeof(T));
            List<T> objs = new List<T>();
            // Create a query for all public properties.
            StringBuilder query = new StringBuilder();
            // If queryinfo is not null, another type is queried presumely T.
            if (info == null)
            {
                info = QueryInfo.GetDefault(this, t, 5);
            }
            if (!PersistentObject.Types.ContainsKey(t))
            {
                PersistentObject.CacheType(t);
            }
            DataTable result;
            DbTable att = PersistentObject.Types[t].DbTable;
            if (!string.IsNullOrEmpty(att.Filter))
            {
                where = ((where != "" && where != null) ? "(" + where + ") AND " : "") + att.Filter;
            }
            if (t.IsInstanceOf(typeof(MultiClientObject)) && !DisbaleMultiClientAccessCheck)
            {
                // Check what ids can be accessed
                AccessMode mode = att.AccessMode;
                if (where != "" && where != null)
                {
                    where = "(" + where + ") AND ";
                }
                if (mode == AccessMode.ParentHasAccess)
                {
                    where += "(organisationId IS NULL OR organisationId IN ("
                        + Globals.OrganisationIds + "))";
                }
                else if (mode == AccessMode.ChildrenHaveAccess)
                {
                    where += "(organisationId IS NULL OR organisationId IN ("
                        + Globals.OrganisationAndParentIds + "))";
                }
                else
                {
                    where += "(organisationId IS NULL OR organisationId = "
                        + Globals.OrganisationId + ")";
                }
            }
            // With joins, column names in where and orderBy need the table alias. Equal signs are
            // padded so a=1 splits into separate tokens, aliased, then unpadded: name='x' becomes
            // t0.name='x' for alias t0.
            if (info.HasJoins && where != "" && where != null)
            {
                where = AddAliases(info, where.Replace("=", " = ")).Replace(" = ", "=");
            }
            if (info.HasJoins && orderBy != "" && orderBy != null)
            {
                orderBy = AddAliases(info, orderBy);
            }
            query.Append(info.SqlBase + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where));
            query.Append(!(orderBy == null || orderBy == "") ? " ORDER BY " + orderBy : "");
            long tId;
            DateTime before;
            long qryTime;
            tId = CreateTransactionId();
            before = DateTime.Now;
            result = Query(query.ToString());
            qryTime = (DateTime.Now - before).Milliseconds;
            if (IsCodeFirst)
            {
                CodeFirstManager.LogSelect<T>(query.ToString(), qryTime);
            }
            var objectsToResolve = new List<Tuple<bool, IPersistent>>();
            if (result != null)
            {
                foreach (DataRow row in result.Rows)
                {
                    // Each row goes through Init, which handles ORM types and caching and returns
                    // null for inaccessible rows. Objects already marked IsResolved skip relation
                    // resolving.
                    var obj = (T)this.Init(t, row, tId, info);
                    if (obj != null)
                    {
                        if (obj.IsResolved)
                        {
                            objectsToResolve.Add(new Tuple<bool, IPersistent>(false, obj));
                        }
                        else
                        {
                            objectsToResolve.Add(new Tuple<bool, IPersistent>(true, obj));
                        }
                    }
                }
            }
            // Resolve objects: order is important.
            foreach (var obj in objectsToResolve)
            {
                // Unlike GetOrderedOld, a resolve failure is rethrown after being logged, so one
                // bad object stops the whole load. AutoShowErrors only decides whether the dialog
                // appears in the application case.
                if (obj.Item1)
                {
                    try
                    {
                        obj.Item2.ResolveRelations();
                        if (obj.Item2.IsAccessible)
                        {
                            objs.Add((T)obj.Item2);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Globals.TestMode)
                        {
                            throw;
                        }
                        if (Globals.Application == null || Globals.Application.Type == "Application")
                        {
                            if (AutoShowErrors)
                            {
                                Globals.Logger.LogException(ex);
                                ErrorForm.ShowError(Globals.Translator.Translate("Unable to resolve ${t.name}: ", new Dictionary<string, object> { ["t.name"] = t.Name }) + ex.Message, ex);
                            }
                        }
                        else
                        {
                            Globals.Logger.LogException(ex);
                            Globals.Logger.Error(Globals.Translator.Translate("Unable to resolve ${t.name}: ", new Dictionary<string, object> { ["t.name"] = t.Name }) + ": " + ex.Message);
                        }
                        throw;
                    }
                }
                else
                {
                    objs.Add((T)obj.Item2);
                }
            }
            return objs;
        }

        /// <inheritdoc />
        /// <param name="sql">The SQL Query</param>
        public List<T> GetByQuery<T>(string sql) where T : IPersistent
        {
            // Runs caller-written SQL for T, whose rows must carry T's columns. Here t starts as
            // typeof(T), not as its extended type.
            Type t = typeof(T);
            List<T> objs = new List<T>();
            if (!PersistentObject.Types.ContainsKey(t))
            {
                PersistentObject.CacheType(t);
            }
            DataTable result;
            long tId;
            tId = CreateTransactionId();
            result = Query(sql);
            System.Reflection.ConstructorInfo constructor = t.GetConstructor(new Type[] { });
            List<T> objectsToResolve = new List<T>();
            // Objects already cached are reloaded and added to the result during this loop, while
            // new ones are added only after resolving below, so the result is not in row order.
            foreach (DataRow row in result.Rows)
            {
                if (constructor == null)
                {
                    ErrorForm.ShowError(Globals.Translator.Translate("Missing constructor " + t.Name + "(DataRow row)!"), Globals.Translator.Translate("Check class definition of " + t.Name + " and add the missing constructor."), null);
                }
                else
                {
                    try
                    {
                        Type bt = GetBaseType(t);
                        T obj;
                        lock (ORMappingsColumns)
                        {
                            if (ORMappingsColumns.ContainsKey(bt))
                            {
                                string orVal = row[ORMappingsColumns[bt]].ToString();
                                t = bt;
                                lock (ORMappings)
                                {
                                    if (ORMappings[bt].ContainsKey(orVal))
                                    {
                                        t = ORMappings[bt][orVal];
                                    }
                                }
                                obj = (T)GenerateCreateMethod(t).Invoke(this, false);
                            }
                            else
                            {
                                if (t != typeof(T))
                                {
                                    obj = (T)GenerateCreateMethod(t).Invoke(this, false);
                                }
                                else
                                {
                                    obj = Create<T>(false);
                                }
                            }
                        }
                        obj.Init(this, row, tId);
                        if (obj.IsAccessible)
                        {
                            if (!IsInCache(obj))
                            {
                                T obj2 = (T)CacheObject(obj);
                                objectsToResolve.Add(obj2);
                            }
                            else
                            {
                                T obj2 = (T)CacheObject(obj);
                                obj2.Init(this, row, tId);
                                if (obj2.IsAccessible)
                                {
                                    objs.Add(obj2);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Globals.Application == null || Globals.Application.Type == "Application")
                        {
                            ErrorForm.ShowError(Globals.Translator.Translate("Unable to load " + t.Name) + ": " + ex.Message, ex);
                        }
                        else
                        {
                            Globals.Logger.Error(Globals.Translator.Translate("Unable to load " + t.Name) + ": " + ex.Message);
                            Globals.Logger.LogException(ex);
                        }
                    }
                }
            }
            long qryTime;
            // Only the relation-resolving phase is timed. With LogStats on, its duration is
            // written through the global DataManager under the category "Resolve relations".
            qryTime = Valtevel.Tools.DateTools.UnixTimestampMillis;
            // Resolve objects: order is important.
            foreach (var obj in objectsToResolve)
            {
                // Unlike GetOrderedExt, resolve failures here are reported and skipped.
                try
                {
                    obj.ResolveRelations();
                    if (obj.IsAccessible)
                    {
                        objs.Add(obj);
                    }
                }
                catch (Exception ex)
                {
                    if (Globals.Application == null || Globals.Application.Type == "Application")
                    {
                        ErrorForm.ShowError(Globals.Translator.Translate("Unable to resolve " + t.Name) + ": " + ex.Message, ex);
                    }
                    else
                    {
                        Globals.Logger.Error(Globals.Translator.Translate("Unable to resolve " + t.Name) + ": " + ex.Message);
                        Globals.Logger.LogException(ex);
                    }
                }
            }
            if (LogStats)
            {
                Globals.DataManager.LogSqlStats(Db.Name, sql, (int)(Valtevel.Tools.DateTools.UnixTimestampMillis - qryTime), "Resolve relations");
            }
            return objs;
        }

        /// <summary>
        /// Creates a new transaction id.
        /// This is used internally for caching.
        /// </summary>
        public long CreateTransactionId()
        {
            // Returns the counter before incrementing it, so the first id is 1. The lock keeps ids
            // unique per DataManager across threads.
            lock (this)
            {
                return _transactionCounter++;
            }
        }

        /// <summary>
        /// Queries the database and resturns an entity.
        /// </summary>
        /// <param name="query">The naked SQL query to execute.</param>
        public T GetEntityByQuery<T>(string sql) where T : IPersistent
        {
            T obj = default(T);
            // Yields default(T), which is null for entity classes, when the query produces no
            // accessible object.
            List<T> objs = this.GetByQuery<T>(sql);
            if (objs.Count > 0)
            {
                obj = objs[0];
            }
            return obj;
        }

        /// <summary>
        /// Gets a list of all instances of Type T.
        /// </summary>
        public virtual List<T> GetAll<T>() where T : IPersistent
        {
            // Loads every row of T, with table filter and access rules still applied through
            // GetWhere. Each item passes through CacheObject so the cache's instance is returned,
            // and a copy of the list is stored for GetAllCached.
            var queried = this.GetWhere<T>("");
            var result = new List<T>();
            foreach (T item in queried)
            {
                var cached = CacheObject(item);
                result.Add((T)cached);
            }
            _GetAllCache[typeof(T)] = result.ToList();
            return result;
        }

        /// <summary>
        /// Gets a list of all instances of Type T from the cache. If there is no
        /// cache available use GetAll<typeparamref name="T"/>.
        /// </summary>
        public virtual List<T> GetAllCached<T>() where T : IPersistent
        {
            Type t = typeof(T);
            if (!this._GetAllCache.ContainsKey(t))
            {
                // The first call loads through GetAll and keeps the list it returned. Later calls
                // return that same list object until ClearCache removes it.
                this._GetAllCache[t] = this.GetAll<T>();
            }
            return (List<T>)_GetAllCache[t];
        }

        /// <summary>
        /// Like <see cref="GetWhere"/> but only returns the first result.
        /// </summary>
        /// <param name="where">The Where string used to query.</param>
        public T GetEntityWhere<T>(string where) where T : IPersistent
        {
            // Loads all matches and returns the first, or default(T) if there are none.
            T obj = default(T);
            List<T> objs = this.GetWhere<T>(where);
            if (objs.Count > 0)
            {
                obj = objs[0];
            }
            return obj;
        }

        /// <summary>
        /// Gets the value of the first row and column from the query.
        /// </summary>
        /// <returns>The value.</returns>
        /// <param name="query">The Query.</param>
        /// <param name="nullValue">The value, if the database returns null.</param>
        /// <typeparam name="T">The return type.</typeparam>
        public T GetValueByQuery<T>(string query, object nullValue = null)
        {
            object o = GetValueByQuery(query);
            // DBNull always becomes nullValue, while a plain null does so only when a nullValue is
            // given.
            if (o == null && nullValue != null || o is DBNull)
            {
                o = nullValue;
            }
            // Values already of type T pass through, null becomes default(T), and anything else
            // goes through Convert.ChangeType, with a nullable target converted to its underlying
            // type. Example: a long 5 read as int? converts to 5.
            return (T)(o is T ? o : (o == null ? (object)default(T) : Convert.ChangeType(o, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T))));
        }

        /// <summary>
        /// Gets the instance of Type T with <param name="primaryKey">primaryKey</param>.
        /// </summary>
        /// <param name="primaryKey">The primary key values.</param>
        /// <typeparam name="T">The class to query.</typeparam>
        public virtual T Get<T>(object primaryKey) where T : IPersistent
        {
            T obj = default(T);
            if (primaryKey != null)
            {
                // Cache lookups here use the extended type of T as the InstanceCache key.
                Type t = GetExtType(typeof(T));
                if (!PersistentObject.Types.ContainsKey(t))
                {
                    PersistentObject.CacheType(t);
                }
                PrimaryKey pk;
                PersistentType pt = PersistentObject.Types[t];
                // A scalar key is allowed only when the type has at most one prime column.
                // Composite keys need a PrimaryKey or a dictionary from names to values.
                if (!(primaryKey is PrimaryKey) && !(primaryKey is Dictionary<string, object>) && pt.PrimeColumns.Count > 1)
                {
                    throw new ArgumentException("You must use a PrimaryKey instance if you have more than one field declared as primary key!");
                }
                if (primaryKey is Dictionary<string, object>)
                {
                    pk = new PrimaryKey(this, (Dictionary<string, object>)primaryKey);
                }
                else if (primaryKey is PrimaryKey)
                {
                    pk = (PrimaryKey)primaryKey;
                }
                else
                {
                    // A scalar is bound to the first prime column's property name, or, for types
                    // keyed only by references, to the first prime reference's MyField. Example:
                    // Get<T>(42) on a type keyed by Id builds a PrimaryKey for Id = 42.
                    Dictionary<string, object> d = new Dictionary<string, object>();
                    if (pt.PrimeColumns.Count > 0)
                    {
                        pk = new PrimaryKey(this, new Dictionary<string, object>() { [pt.PrimeColumns.First().Key.Name] = primaryKey });
                    }
                    else
                    {
                        pk = new PrimaryKey(this, new Dictionary<string, object>() { [pt.PrimeRefs.First().Value.MyField] = primaryKey });
                    }
                }
                bool hasType = InstanceCache.ContainsKey(t);
                bool hasTypePk = hasType && InstanceCache[t].ContainsKey(pk);
                if (!hasType)
                {
                    InstanceCache.Add(t, new PanDictionary<PrimaryKey, IPersistent>());
                }
                IPersistent tmpObj;
                // A hit returns the cached instance without a query. A cached null is queried
                // again and the result is stored even when it is null. On a miss, only a found
                // object is stored.
                if (InstanceCache[t].TryGetValue(pk, out tmpObj))
                {
                    obj = (T)tmpObj;
                    if (obj == null)
                    {
                        obj = GetEntityWhere<T>(pk.Where);
                        InstanceCache[t][pk] = obj;
                    }
                }
                else
                {
                    obj = GetEntityWhere<T>(pk.Where);
                    if (obj != null)
                    {
                        InstanceCache[t][pk] = obj;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Creates a new instance of T with all DbLists initialized.
        /// </summary>
        /// <typeparam name="T">The entity type.</typeparam>
        public T CreateInstance<T>() where T : IPersistent
        {
            return Create<T>(true);
        }

        /// <summary>
        /// Creates a new instance of T.
        /// </summary>
        /// <typeparam name="T">The entity type.</typeparam>
        /// <param name="createLists">Whether to create lists.</param>
        public T Create<T>(bool createLists = true) where T : IPersistent
        {
            return (T)Create(typeof(T), createLists);
        }

        /// <summary>
        /// Creates a new instance of T.
        /// </summary>
        /// <param name="t">The type of the entity.</param>
        /// <param name="createLists">Whether to create lists.</param>
        public IPersistent Create(Type t, bool createLists = true)
        {
            // Instantiates the extended type through its parameterless constructor and ties it to
            // this DataManager. With createLists, every DbList property gets a new empty list from
            // its own parameterless constructor.
            t = GetExtType(t);
            IPersistent obj = (IPersistent)t.GetConstructor(new Type[0]).Invoke(new object[0]);
            obj.DataManager = this;
            Type listType;
            String colName;
            object a;
            if (createLists)
            {
                foreach (PropertyInfo pInfo in obj.PersistentType.GetDbLists(t).Keys)
                {
                    listType = pInfo.PropertyType;
                    a = listType.GetConstructor(new Type[0]).Invoke(new object[0]);
                    pInfo.SetValue(obj, a, null);
                }
            }
            // Set or type
            if (PersistentObject.EnableORM && PersistentObject.AdvancedORM && BackORMappings.ContainsKey(t))
            {
                // With advanced ORM on, a registered subtype gets its discriminator reference set
                // at creation. The reference property whose MyField matches the ORM column is
                // found, ignoring case, and the subtype's identifier is looked up in ORMappings.
                // That entity is loaded with Get on the DataManager named by the reference, or on
                // this one. No matching property raises an exception.
                PersistentType pt = PersistentObject.GetPersistentType(t);
                string orColumn = ORMappingsColumns[BackORMappings[t]];
                var pInfo = pt.GetDbReferences(t, this)
                    .FirstOrDefault(r => r.Value.MyField.ToLower() == orColumn.ToLower()).Key;
                if (pInfo != null)
                {
                    colName = pInfo.Name;
                    string val = ORMappings[GetBaseType(t)].First(k => k.Value == t).Key;
                    a = GetInstance(pt.DbReferences.First(r => r.Value.MyField.ToLower() == orColumn.ToLower()).Value.DataManager ?? Name)
                        .GenericInvoke("Get", pInfo.PropertyType, val);
                    obj.SetProperty(colName, a);
                }
                else
                {
                    throw new Exception("Unable to Create Instance of " + t.FullName + ": value ...");
                }
            }
            // AfterCreate runs last, once lists and the ORM reference are in place.
            obj.AfterCreate();
            return obj;
        }

        /// <summary>
        /// Copies an Instance of IPersistent, but without its primary keys.
        /// </summary>
        /// <typeparam name="T">The Type.</typeparam>
        /// <param name="obj">The obj to copy.</param>
        [Obsolete("Use Clone<T>")]
        public T Copy<T>(T obj) where T : IPersistent
        {
            return Clone<T>(obj);
        }

        /// <summary>
        /// Copies an Instance of IPersistent, but without its primary keys.
        /// </summary>
        /// <typeparam name="T">The Type.</typeparam>
        /// <param name="obj">The obj to copy.</param>
        /// <param name="createLists">Whether to create lists.</param>
        public T Clone<T>(IPersistent obj, bool createLists = true) where T : IPersistent
        {
            // The clone is created by this DataManager, then receives the values of columns that
            // are neither primary nor generated keys and are marked Clone.
            Type t = GetExtType(typeof(T));
            T clone = this.Create<T>(createLists);
            clone.DataManager = this;
            Dictionary<PropertyInfo, DbColumn> dbCols = PersistentObject.Types[t].GetDbColumns(t, this);
            foreach (var kvp in dbCols)
            {
                PropertyInfo info = kvp.Key;
                DbColumn dbCol = kvp.Value;
                if (!dbCol.IsPrimaryKey && !dbCol.IsGeneratedKey && dbCol.Clone)
                {
                    object o = info.GetValue(obj, null);
                    info.SetValue(clone, o, null);
                }
            }
            var dbRefs = PersistentObject.Types[t].GetDbReferences(t, this);
            foreach (var kvp in dbRefs)
            {
                PropertyInfo info = kvp.Key;
                DbReference dbRef = kvp.Value;
                // References are copied by sharing the same referenced object, except key
                // references, those not marked Clone, and AutoDelete ones. A failing copy is
                // skipped.
                if (!dbRef.IsPrimaryKey && dbRef.Clone && !dbRef.AutoDelete)
                {
                    try
                    {
                        object o = info.GetValue(obj, null);
                        info.SetValue(clone, o, null);
                    }
                    catch { }
                }
            }
            return clone;
        }

        /// <summary>
        /// Saves an instance of a PersistentObject to the Database
        /// and resolves unresolved properties.
        /// </summary>
        /// <param name="obj"></param>
        public virtual void Save(IPersistent obj)
        {
            // We need to set the dataManager, as we sometimes start here
            // using Type.SaveNew, which is a legacy method.
            obj.DataManager = this;
            // The object's own flag is checked first, and the table is asked through
            // IsPersistent(obj) only when the flag is false. Existing rows go through Update; new
            // ones get a fresh transaction id and go through Insert. Both run under the instance
            // lock.
            if (obj.IsPersistent || IsPersistent(obj))
            {
                lock (this)
                {
                    Update(obj);
                }
            }
            else
            {
                lock (this)
                {
                    obj.TransactionId = CreateTransactionId();
                    Insert(obj);
                }
            }
            // ForceUpdate is reset after every save, so it applies to a single Update.
            obj.ForceUpdate = false;

        }

        /// <summary>
        /// Quotes the "Quote" string found in PanConfig.
        /// </summary>
        /// <param name="field">The field (e.g. Column).</param>
        public string Quote(string field)
        {
            // Each dot-separated part is wrapped separately in the database's quote prefix and
            // suffix. Example: with [ and ] as quotes, dbo.Users becomes [dbo].[Users].
            StringBuilder result = new StringBuilder();
            string[] parts = field.Split(new char[] { '.' });
            bool first = true;
            foreach (var part in parts)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    result.Append('.');
                }
                result.Append(Db.QuotePrefix);
                result.Append(part);
                result.Append(Db.QuoteSuffix);
            }
            return result.ToString();
        }

        /// <summary>
        /// Escapes the sql escaping character " \' "
        /// </summary>
        public string Escape(string unescaped)
        {
            return Db.Escape(unescaped);
        }

        /// <summary>
        /// Gets whether the object has dirty fields - need to call update to update the database.
        /// </summary>
        public bool IsDirty(IPersistent obj)
        {
            // A non-persistent object always counts as dirty. Otherwise current values are
            // compared with the PersistentValues snapshot: null and DBNull both equal a null
            // value, read-only columns are skipped, and differences on IgnoreDirtyFlag members
            // don't count.
            if (!obj.IsPersistent)
            {
                // not persistent!
                return true;
            }
            foreach (var kvp in obj.PersistentType.GetDbColumns(obj.GetType(), this))
            {
                PropertyInfo pInfo = kvp.Key;
                var dbCol = kvp.Value;
                string name = string.IsNullOrEmpty(dbCol.Name) ? pInfo.Name : dbCol.Name;
                var val = pInfo.GetValue(obj, null);
                if (!dbCol.ReadOnly)
                {
                    object o = obj.PersistentValues.ContainsKey(name) ? obj.PersistentValues[name] : null;
                    if ((o == null && val == null)
                        || (o is DBNull && val == null)
                        || (o != null && o.Equals(val)))
                    {
                        continue;
                    }
                    else
                    {
                        if (!dbCol.IgnoreDirtyFlag)
                        {
                            return true;
                        }
                    }
                }
            }
            // References compare the referenced object's ToField value with the stored foreign
            // value.
            foreach (var kvp in obj.PersistentType.GetDbReferences(obj.GetType(), this))
            {
                PropertyInfo pInfo = kvp.Key;
                DbReference dblCol = kvp.Value;
                string name = (dblCol.MyField == null ? pInfo.Name : dblCol.MyField);
                IPersistent inst = (IPersistent)pInfo.GetValue(obj, null);
                object o = PersistentObject.GetValue(this, inst, dblCol.ToField);
                object oStored = obj.PersistentValues[name];
                if ((o == null && oStored == null)
                    || (o is DBNull && oStored == null)
                    || (o != null && o.Equals(oStored)))
                {
                    continue;
                }
                else
                {
                    if (!dblCol.IgnoreDirtyFlag)
                    {
                        return true;
                    }
                }
            }
            // Lists compare the PersistentLists snapshot with the property's current list. A null
            // current list counts as unchanged and a size difference as changed; otherwise
            // membership is checked both ways, so reordering is not a change.
            foreach (var kvp in obj.PersistentLists.Where(a => !a.Key.IgnoreDirtyFlag))
            {
                IList cpwOld = kvp.Value;
                if (cpwOld != null)
                {
                    PropertyInfo info = obj.PersistentType.GetDbLists(obj.GetType()).First(key => key.Value == kvp.Key).Key;
                    IList cpwNew = (IList)info.GetValue(obj, null);
                    if (cpwNew == null)
                    {
                        continue;
                    }
                    if (cpwOld.Count != cpwNew.Count)
                    {
                        return true;
                    }
                    if (!PanConfig.QuickListComparisonInDataManager)
                    {
                        foreach (object o in cpwOld)
                        {
                            if (!cpwNew.Contains(o))
                            {
                                return true;
                            }
                        }
                        foreach (object o in cpwNew)
                        {
                            if (!cpwOld.Contains(o))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // Quick mode reaches the same answer with hash sets, which relies on the
                        // elements' GetHashCode agreeing with Equals.
                        var oldSet = new HashSet<object>();
                        foreach (var obj1 in cpwOld)
                        {
                            oldSet.Add(obj1);
                        }
                        var newSet = new HashSet<object>();
                        foreach (var obj2 in cpwNew)
                        {
                            newSet.Add(obj2);
                        }
                        // The quick mode compares each list as a set.
                        if (!oldSet.SetEquals(newSet))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Updates collections of this instance with the current values from the database.
        /// </summary>
        public void UpdatePersistentLists(IPersistent obj)
        {
            // Brings each PersistentLists snapshot in line with the property's current list,
            // adding new elements and removing dropped ones, so IsDirty sees no list change
            // afterwards.
            foreach (var kvp in obj.PersistentLists)
            {
                IList cpwOld = kvp.Value;
                if (cpwOld != null)
                {
                    PropertyInfo info = obj.PersistentType.DbLists.First(key => key.Value == kvp.Key).Key;
                    DbList attList = obj.PersistentType.DbLists.First(key => key.Value == kvp.Key).Value;
                    IList cpwNew = (IList)info.GetValue(obj, null);
                    if (cpwNew != null)
                    {
                        if (!PanConfig.QuickListComparisonInDataManager)
                        {
                            List<object> removeCache = new List<object>();
                            foreach (object o in cpwNew)
                            {
                                if (!cpwOld.Contains(o))
                                {
                                    cpwOld.Add(o);
                                }
                            }
                            foreach (object o in cpwOld)
                            {
                                if (!cpwNew.Contains(o))
                                {
                                    removeCache.Add(o);
                                }
                            }
                            foreach (object o in removeCache)
                            {
                                cpwOld.Remove(o);
                                // In the slow path, a removed element is deleted from the database
                                // when its list is AutoDelete, the element is an IPersistent, and
                                // the list is direct rather than over a link table. The quick path
                                // only updates the snapshot.
                                if (attList.AutoDelete && o is IPersistent && string.IsNullOrEmpty(attList.Over))
                                {
                                    ((IPersistent)o).Delete();
                                }
                            }
                        }
                        else
                        {
                            var oldSet = new HashSet<object>();
                            var a = new HashSet<object>();
                            HashSet<object> b = null;
                            foreach (object o in cpwNew)
                            {
                                oldSet.Add(o);
                            }
                            foreach (object o in cpwOld)
                            {
                                a.Add(o);
                            }
                            // Here oldSet holds the current elements and a the snapshot. b,
                            // current minus snapshot, is added; a, reduced to snapshot minus
                            // current, is removed.
                            b = new HashSet<object>(oldSet);

                            b.ExceptWith(a);
                            foreach (object o in b)
                            {
                                cpwOld.Add(o);
                            }

                            a.ExceptWith(oldSet);
                            foreach (object o in a)
                            {
                                cpwOld.Remove(o);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets a list all properties that have changed in this instance.
        /// </summary>
        public List<PropertyInfo> GetDirtyFields(IPersistent obj)
        {
            var result = new List<PropertyInfo>();
            // For a non-persistent object, every column and every reference counts as dirty.
            // Otherwise columns are compared as in IsDirty and every differing reference is added;
            // lists are not reported.
            if (!obj.IsPersistent)
            {
                // not persistent!
                result.AddRange(obj.PersistentType.GetDbColumns(obj.GetType(), this).Keys);
                result.AddRange(obj.PersistentType.DbReferences.Keys);
                return result;
            }
            foreach (var kvp in obj.PersistentType.GetDbColumns(obj.GetType(), this))
            {
                PropertyInfo pInfo = kvp.Key;
                var att = kvp.Value;
                string name = string.IsNullOrEmpty(att.Name) ? pInfo.Name : att.Name;
                var val = pInfo.GetValue(obj, null);
                if (!att.ReadOnly)
                {
                    object o = obj.PersistentValues.ContainsKey(name) ? obj.PersistentValues[name] : null;
                    if ((o == null && val == null)
                        || (o is DBNull && val == null)
                        || (o != null && o.Equals(val)))
                    {
                        continue;
                    }
                    else
                    {
                        if (!att.IgnoreDirtyFlag)
                        {
                            result.Add(pInfo);
                        }
                    }
                }
            }
            foreach (var kvp in obj.PersistentType.DbReferences)
            {
                PropertyInfo pInfo = kvp.Key;
                DbReference dblCol = kvp.Value;
                string name = (dblCol.MyField == null ? pInfo.Name : dblCol.MyField);
                IPersistent inst = (IPersistent)pInfo.GetValue(obj, null);
                object o = PersistentObject.GetValue(this, inst, dblCol.ToField);
                object oStored = obj.PersistentValues[name];
                if ((o == null && oStored == null)
                    || (o is DBNull && oStored == null)
                    || (o != null && o.Equals(oStored)))
                {
                    continue;
                }
                else
                {
                    result.Add(pInfo);
                }
            }
            return result;
        }

        /// <summary>
        /// Inserts the object of Type <paramref name="t"/> into the database and updates the generated keys.
        /// </summary>
        public void Insert(IPersistent obj)
        {
            Type t = obj.GetType();
            string query;
            List<object> objs = new List<object>();
            Dictionary<string, object> simDic = new Dictionary<string, object>();
            PropertyInfo keyInfo = null;
            long? lastId = null;
            // Builds one INSERT statement from the object's columns and references and records the
            // values written. Afterwards those values become the object's stored snapshot.
            query = "INSERT INTO " + Quote(obj.PersistentType.DbTable.Name) + " (";
            // With SimulateAutoIncrement, the next key is MAX of the generated primary key column
            // plus one. Example: MAX 41 gives 42, and an empty table (DBNull) gives 1.
            if (SimulateAutoIncrement)
            {
                foreach (var kvp in obj.PersistentType.GetDbColumns(t, this))
                {
                    PropertyInfo pInfo = kvp.Key;
                    DbColumn dbCol = kvp.Value;
                    if (dbCol.IsPrimaryKey && dbCol.IsGeneratedKey)
                    {
                        string name = dbCol.Name == null ? pInfo.Name : dbCol.Name;
                        object o = GetValueByQuery("SELECT MAX(" + Quote(name) + ") FROM " + Quote(obj.PersistentType.DbTable.Name));
                        if (o is int)
                        {
                            lastId = (o == null || o is DBNull ? 1 : (int)o + 1);
                        }
                        else
                        {
                            lastId = (o == null || o is DBNull ? 1 : (long)o + 1);
                        }
                    }
                }
            }
            foreach (var kvp in obj.PersistentType.GetDbColumns(t, this))
            {
                PropertyInfo pInfo = kvp.Key;
                DbColumn dbCol = kvp.Value;
                try
                {
                    string name = dbCol.Name == null ? pInfo.Name : dbCol.Name;
                    object newVal = pInfo.GetValue(obj, null);

                    // Special treatment of json object
                    JsonObject jsonO = newVal as JsonObject;
                    // JsonObject values are stored as their JSON text.
                    if (jsonO != null)
                    {
                        newVal = jsonO.JsonString;
                    }

                    // A generated key column is remembered in keyInfo and written only when
                    // simulated; otherwise the database assigns it.
                    if (dbCol.IsGeneratedKey)
                    {
                        keyInfo = pInfo;
                        if (SimulateAutoIncrement)
                        {
                            query += Quote(name) + ", ";
                            objs.Add(lastId.Value);
                            simDic.Add(name, lastId.Value);
                        }
                    }
                    else if (dbCol.ReadOnly)
                    {
                        // ReadOnly Decorator - don't Insert!
                    }
                    else
                    {
                        // Don't include what is null!
                        // This is not Transactsql parseable!
                        if (newVal == null && dbCol.GenerateGuid)
                        {
                            // A null column marked GenerateGuid gets a new GUID as 32 hex digits
                            // without dashes. Other nulls are left out of the statement unless the
                            // column is nullable.
                            var guid = Guid.NewGuid().ToString("N");
                            query += Quote(name) + ", ";
                            objs.Add(guid);
                            simDic.Add(name, guid);
                        }
                        else if (newVal != null || dbCol.IsNullable)
                        {
                            query += Quote(name) + ", ";
                            objs.Add(newVal);
                            simDic.Add(name, newVal);
                            obj.PersistentTypes[name] = newVal?.GetType();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failing column is logged and left out, and the insert continues with the
                    // remaining columns.
                    Logger.LogException(ex);
                }
            }
            foreach (var kvp in obj.PersistentType.GetDbReferences(t, this))
            {
                PropertyInfo pInfo = kvp.Key;
                DbReference dblCol = kvp.Value;
                if (!dblCol.ReadOnly)
                {
                    try
                    {
                        string name = (dblCol.MyField == null ? pInfo.Name : dblCol.MyField);
                        IPersistent newVal = (IPersistent)pInfo.GetValue(obj, null);
                        // A reference writes the referenced object's ToField value, or the
                        // declared NullValue when that is null. The column is included when a
                        // referenced object is set or the reference is nullable.
                        object newValM = PersistentObject.GetValue(this, newVal, dblCol.ToField);
                        if (dblCol.NullValue != null && newValM == null)
                        {
                            newValM = dblCol.NullValue;
                        }
                        if (newVal != null || dblCol.IsNullable)
                        {
                            query += Quote(name) + ", ";
                            objs.Add(newValM);
                            simDic.Add(name, newValM);
                            obj.PersistentTypes[name] = newValM?.GetType();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                }
            }
            // Drops the trailing ", " after the last column name; the same trimming follows the
            // last value below.
            query = query.Substring(0, query.Length - 2);
            query += ") VALUES (";
            foreach (object o in objs)
            {
                query += ToSql(o) + ", ";
            }
            query = query.Substring(0, query.Length - 2);
            query += ")";
            // There are three paths. Without a generated key, a plain statement runs. A simulated
            // key runs it and assigns the precomputed id. Otherwise ExecuteInsert returns the
            // database-assigned id, converted to the key property's int, uint, long or ulong type,
            // or set as returned for other types. Failures are rethrown wrapped with the SQL text.
            if (keyInfo == null)
            {
                try
                {
                    DateTime before = DateTime.Now;
                    ExecuteStatement(query);
                    if (IsCodeFirst)
                    {
                        CodeFirstManager.LogInsert(t, query, (DateTime.Now - before).Milliseconds);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to execute " + query, ex);
                }
            }
            else
            {
                if (SimulateAutoIncrement)
                {
                    try
                    {
                        DateTime before = DateTime.Now;
                        ExecuteStatement(query);
                        if (IsCodeFirst)
                        {
                            CodeFirstManager.LogInsert(t, query, (DateTime.Now - before).Milliseconds);
                        }
                        string primaryKeyName = keyInfo.Name;
                        if (keyInfo.PropertyType == typeof(int))
                        {
                            keyInfo.SetValue(obj, (int)lastId.Value, null);
                        }
                        else
                        {
                            keyInfo.SetValue(obj, lastId.Value, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Unable to execute " + query, ex);
                    }
                }
                else
                {
                    try
                    {
                        DateTime before = DateTime.Now;
                        object o = ExecuteInsert(obj.PersistentType.DbTable.Name, query);
                        if (IsCodeFirst)
                        {
                            CodeFirstManager.LogInsert(t, query, (DateTime.Now - before).Milliseconds);
                        }
                        string primaryKeyName = keyInfo.Name;
                        if (keyInfo.PropertyType == typeof(int))
                        {
                            keyInfo.SetValue(obj, Convert.ToInt32(o), null);
                        }
                        else if (keyInfo.PropertyType == typeof(uint))
                        {
                            keyInfo.SetValue(obj, Convert.ToUInt32(o), null);
                        }
                        else if (keyInfo.PropertyType == typeof(long))
                        {
                            keyInfo.SetValue(obj, Convert.ToInt64(o), null);
                        }
                        else if (keyInfo.PropertyType == typeof(ulong))
                        {
                            keyInfo.SetValue(obj, Convert.ToUInt64(o), null);
                        }
                        else
                        {
                            keyInfo.SetValue(obj, o, null);
                        }
                        simDic.Add(primaryKeyName, o);
                        obj.PersistentTypes[primaryKeyName] = objs.GetType();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Unable to execute " + query, ex);
                    }
                }
            }
            // The written values become the object's PersistentValues snapshot, which IsDirty and
            // Update compare against. The object is then marked persistent and cached if its table
            // is Cachable.
            foreach (string k in simDic.Keys)
            {
                obj.PersistentValues[k] = simDic[k];
            }
            obj.IsPersistent = true;
            if (obj.PersistentType.DbTable.Cachable)
            {
                CacheObject(obj);
            }
        }

        /// <summary>
        /// Updates a database entry with values from this instance.
        /// </summary>
        public void Update(IPersistent obj)
        {
            // Builds an UPDATE whose SET lists only values that differ from the PersistentValues
            // snapshot, or every writable column when ForceUpdate is set. The WHERE clause comes
            // from the primary key columns and references.
            Type t = obj.GetType();
            string query;
            string where = "";
            bool changed = false;
            Dictionary<string, object> simDic = new Dictionary<string, object>();

            if (!PersistentObject.Types.ContainsKey(t))
            {
                PersistentObject.CacheType(t);
            }

            query = "UPDATE " + obj.PersistentType.DbTable.Name + " SET ";
            foreach (var kvp in obj.PersistentType.GetDbColumns(t, this))
            {
                PropertyInfo pInfo = kvp.Key;
                var att = kvp.Value;
                try
                {
                    string name = att.Name == null ? pInfo.Name : att.Name;
                    object newVal = pInfo.GetValue(obj, null);
                    // Special treatment of json object
                    JsonObject jsonO = newVal as JsonObject;
                    if (jsonO != null)
                    {
                        newVal = jsonO.JsonString;
                    }
                    if (!att.ReadOnly)
                    {
                        object oldVal = obj.PersistentValues.ContainsKey(name) ? obj.PersistentValues[name] : null;
                        // ForceUpdate writes a column even when it is unchanged. IgnoreDirtyFlag
                        // columns are written when changed but don't by themselves make the
                        // statement run.
                        if (!obj.ForceUpdate &&
                          ((oldVal == null && newVal == null)
                            || (oldVal is DBNull && newVal == null)
                            || (oldVal != null && oldVal.Equals(newVal))))
                        {
                        }
                        else
                        {
                            if (!att.IgnoreDirtyFlag)
                            {
                                changed = true;
                            }
                            query += " " + Quote(name) + " = " + ToSql(newVal) + ", ";
                            simDic.Add(name, newVal);
                            obj.PersistentTypes[name] = newVal?.GetType();
                        }
                    }
                    if (att.IsPrimaryKey)
                    {
                        where += Quote(name) + " = " + ToSql(newVal) + " AND ";
                    }
                }
                catch (Exception ex)
                {
                    // A failing column is shown and logged, then skipped.
                    ErrorForm.ShowError("Unable to update obj (try refreshing object before saving)!", ex);
                    Logger.LogException(ex);
                }
            }
            foreach (var kvp in obj.PersistentType.GetDbReferences(t, this))
            {
                PropertyInfo pInfo = kvp.Key;
                DbReference dblCol = kvp.Value;
                try
                {
                    string name = (dblCol.MyField == null ? pInfo.Name : dblCol.MyField);
                    IPersistent newInst = (IPersistent)pInfo.GetValue(obj, null);
                    object newVal = PersistentObject.GetValue(this, newInst, dblCol.ToField);
                    object oldVal = obj.PersistentValues.ContainsKey(name) ? obj.PersistentValues[name] : null;
                    if (!dblCol.ReadOnly)
                    {
                        // References holding the access-denied placeholder are not written, so the
                        // placeholder never replaces the stored foreign key. References are
                        // compared without regard to ForceUpdate.
                        if (!(newInst?.IsAccessDeniedObject == true))
                        {
                            if (dblCol.NullValue != null && newVal == null)
                            {
                                newVal = dblCol.NullValue;
                            }
                            if ((oldVal == null && newVal == null)
                            || (oldVal is DBNull && newVal == null)
                            || (oldVal != null && oldVal.Equals(newVal)))
                            {
                            }
                            else
                            {
                                changed = true;
                                query += " " + Quote(name) + " = " + ToSql(newVal) + ", ";
                                simDic.Add(name, newVal);
                                obj.PersistentTypes[name] = newVal?.GetType();
                            }
                        }
                    }
                    if (dblCol.IsPrimaryKey)
                    {
                        // An update keyed on an access-denied reference is refused; the exception
                        // is logged and passed on.
                        if (newInst?.IsAccessDeniedObject == true)
                        {
                            throw new Exception("[PersistentObject] Instance is not accessible!");
                        }
                        where += Quote(name) + " = " + ToSql(newVal) + " AND ";
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    // Errors on key references are rethrown after logging, since the WHERE clause
                    // would lack that key without them; other reference errors are only logged.
                    if (dblCol.IsPrimaryKey)
                    {
                        throw;
                    }
                }
            }
            // The statement runs only if something changed or ForceUpdate is set. Trimming two
            // characters drops the last ", " of the SET list, and five drop the final " AND ".
            // Example: SET [a] = 1, with WHERE [id] = 5 AND becomes SET [a] = 1 WHERE [id] = 5.
            if (changed || obj.ForceUpdate)
            {
                query = query.Substring(0, query.Length - 2);
                where = where.Substring(0, where.Length - 5);
                query += " WHERE " + where;
                // A new transaction id is assigned before the statement runs. Afterwards the
                // snapshot is updated only with the columns actually written.
                obj.TransactionId = CreateTransactionId();
                ExecuteStatement(query);
                foreach (string k in simDic.Keys)
                {
                    obj.PersistentValues[k] = simDic[k];
                }
            }
        }

        /// <summary>
        /// Deletes the object of Type <paramref name="t"/> from the Database.
        /// </summary>
        public virtual void Delete(IPersistent obj)
        {
            // Deletion is refused only when the table disallows it, names a deletion role, and the
            // current user lacks that role. The refusal is shown as an error dialog and nothing is
            // thrown.
            User user = Globals.User;
            Type t = obj.GetType();
            if (!PersistentObject.Types.ContainsKey(t))
            {
                PersistentObject.CacheType(t);
            }
            DbTable table = obj.PersistentType.DbTable;
            if (!table.AllowDelete && table.DeletionRole != null && !user.HasRole(table.DeletionRole))
            {
                ErrorForm.ShowError(Globals.Translator.Translate("Deleting not allowed!"), Globals.Translator.Translate("You may not delete instances of " + t.Name + " because it is forbidden!"), null);
            }
            else
            {
                string query;
                // Deletes the row matching PrimaryWhere and drops the object from the cache bucket
                // of its runtime type. Relation cache entries stay in place.
                query = "DELETE FROM " + table.Name + " WHERE " + this.PrimaryWhere(obj);
                if (!InstanceCache.ContainsKey(t))
                {
                    InstanceCache[t] = new PanDictionary<PrimaryKey, IPersistent>();
                }
                if (InstanceCache[t].ContainsKey(obj.PrimaryKey))
                {
                    InstanceCache[t].Remove(obj.PrimaryKey);
                }
                ExecuteStatement(query);
                // Deleted is set only after the statement ran without throwing.
                obj.Deleted = true;
            }
            // The cache entry is removed again after the delete, if the type has a cache bucket.
            if (InstanceCache.ContainsKey(t) && InstanceCache[t].ContainsKey(obj.PrimaryKey))
            {
                InstanceCache[t].Remove(obj.PrimaryKey);
            }
        }

        /// <summary>
        /// Converts the object to an sql string.
        /// </summary>
        /// <returns>The string in sql format.</returns>
        /// <param name="nullString">Null string.</param>
        public string ToSql(object o, string nullString = null)
        {
            // nullString replaces the literal NULL that Db.ToSql produces. Example: ToSql(null,
            // "''") returns '' when Db.ToSql gives NULL.
            if (nullString != null)
            {
                string conv = Db.ToSql(o);
                return (conv == "NULL") ? nullString : conv;
            }
            else
            {
                return Db.ToSql(o);
            }
        }

        /// <summary>
        /// Converts the datamanagers name to its string representation.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Calls one of the generic methods (Get, GetWhere, Create...) with a type known only at
        /// run time; missing optional arguments take their defaults.
        /// </summary>
        public object GenericInvoke(string method, Type genericType, params object[] parameters)
        {
            // Picks the first public generic method with this name and one type parameter whose
            // parameters beyond those given are all optional. It fills those with their defaults
            // and invokes the method. Example: GenericInvoke("Get", typeof(X), 3) calls Get<X>(3).
            var mi = GetType().GetMethods().FirstOrDefault(m => m.Name == method && m.IsGenericMethodDefinition
                && m.GetGenericArguments().Length == 1 && m.GetParameters().Length >= parameters.Length
                && m.GetParameters().Skip(parameters.Length).All(p => p.IsOptional));
            if (mi == null)
                throw new MissingMethodException(GetType().Name, method);
            var args = parameters.Concat(mi.GetParameters().Skip(parameters.Length).Select(p => p.DefaultValue)).ToArray();
            try
            {
                return mi.MakeGenericMethod(genericType).Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown inside the invoked method is rethrown unwrapped from
                // TargetInvocationException, keeping its original stack trace.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public object GenericInvoke(string method, Type[] types, Type genericType, params object[] parameters)
        {
            // Forwards to ClassTools.GenericInvoke, passing the types array along with the generic
            // type and the arguments.
            return Valtevel.Tools.ClassTools.GenericInvoke(this, method, types, genericType, parameters);
        }
    }
}
