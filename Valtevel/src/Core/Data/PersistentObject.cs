/*
 * Maps entity objects to database rows and back. Per-type mapping metadata is built once into the
 * static Types dictionary and shared by the SELECT builders, Init, Save, Delete and GetDiff. A
 * typical lifecycle runs in this order: the constructor looks up metadata and picks a DataManager,
 * Init fills properties from a DataRow and records raw values in PersistentValues,
 * ResolveRelations loads relations and sets IsResolved, and Save or Delete walks references and
 * lists before delegating to the DataManager. PersistentValues and PersistentLists act as the last
 * known database state, used for change diffs and link-table maintenance. Around this sit optional
 * per-object transaction monitors with debug tracing, object locks, hooks, runtime-compiled
 * extension types and a URI format registered in the static constructor.
 */
using Valtevel.Core.Model;
using Valtevel.Core.Search;
using Valtevel.Extensions;
using Valtevel.Tools;
using Valtevel.Tools.Json;
using Valtevel.Core.Uri;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.Types;
using Valtevel.Core.Model.DynTables;
using Valtevel.Gui.Forms;
using Valtevel.Net;

namespace Valtevel.Core.Data {
    public class PersistentObject : IPersistent, ISearchableData {

        /// <summary>
        /// Per entity type, holds the compiled extension assembly, or null when no DynTable exists,
        /// so GetExtensionType generates and compiles at most once per type.
        /// </summary>
        private static Dictionary<Type, Assembly> GenericExtensions { get; set; } = new Dictionary<Type, Assembly>();

        /// <summary>
        /// Read only in the constructor, so changing it affects only objects created afterwards; it
        /// chooses whether PersistentValues looks keys up case-insensitively.
        /// </summary>
        public static bool UseCaseInsensitiveProperties { get; set; } = false;
        public static bool EnableORM { get; set; } = false;
        public static bool AdvancedORM { get; set; } = false;

        /// <summary>
        /// Prefix under which the static constructor registers the URI creator for these objects.
        /// </summary>
        public static string UriObjectCreatorPrefix { get; } = "PO";

        /// <summary>
        /// Metadata cache keyed by CLR type, filled lazily through CacheType, which builds and
        /// stores entries while holding a lock on this dictionary.
        /// </summary>
        internal static Dictionary<Type, PersistentType> Types = new Dictionary<Type, PersistentType>();

        /// <summary>
        /// Stays -1 until the constructor assigns the next counter value; SimpleComparer uses it as
        /// an identity hash.
        /// </summary>
        public int InternalObjectId { get; set; } = -1;
        /// <summary>
        /// Starts at 1 and is incremented once per constructed instance.
        /// </summary>
        internal static int InternalObjectIdCounter = 1;

        public static Dictionary<Type, string> TypePrefixes { get; set; } = new Dictionary<Type, string>();

        /// <summary>
        /// Filled lazily by the Extension getter; a null result is not remembered, so GetExtension
        /// runs again on each access while no extension exists.
        /// </summary>
        private PersistentObject _Extension = null;

        /// <summary>
        /// Cached hash of PrimaryWhere; -1 means not yet computed. Save and GetHashCode set it.
        /// </summary>
        private int _HashCode = -1;

        /// <summary>
        /// For each DbList, the items last known to be stored. SaveLists compares the current list
        /// against this to decide which link rows to insert or delete, and GetDiff reports
        /// differences.
        /// </summary>
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public Dictionary<DbList, List<object>> PersistentLists { get; set; } = new Dictionary<DbList, List<object>>();
        /// <summary>
        /// Raw values as last read from the row, keyed by unprefixed column name, plus foreign-key
        /// fields of references and the owner fields of lists. GetDiff treats it as the stored
        /// state, and Delete and SaveLists take link-table key values from it.
        /// </summary>
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public Dictionary<string, object> PersistentValues { get; private set; }
        /// <summary>
        /// Declared property type for each PersistentValues key; it always uses a case-insensitive
        /// comparer, unlike PersistentValues.
        /// </summary>
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public Dictionary<string, Type> PersistentTypes { get; private set; }

        /// <summary>
        /// Created by the constructor with this object as owner; Equals and the == operator compare
        /// objects through it.
        /// </summary>
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public PrimaryKey PrimaryKey { get; private set; }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool Deleted { get; set; }

        private DataManager _DataManager { get; set; }

        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public DataManager DataManager {
            get { return _DataManager; }
            // The primary where clause is produced by the data manager, so a cached clause from
            // the previous manager must be dropped.
            set {
                _DataManager = value;
                _PrimaryWhere = null;
            }
        }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public PanApplicationClient ServiceClient { get; set; }

        private string _PrimaryWhere;

        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public string PrimaryWhere {
            get {
                // The clause is cached only when the data manager uses auto-join; otherwise it is
                // rebuilt on every access. DataManager's setter and Save clear the cache.
                if (DataManager.UseAutoJoin) {
                    if (_PrimaryWhere == null)
                        _PrimaryWhere = DataManager.PrimaryWhere(this);

                    return _PrimaryWhere;
                }
                else {
                    return DataManager.PrimaryWhere(this);
                }
            }
        }

        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool IsPersistent { get; set; }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool HasBeenDeleted { get; set; }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool ForceUpdate { get; set; }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool IsInitialized { get; set; }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public virtual bool IsAccessible {
            get { return true; }
        }
        /// <summary>
        /// Without a DataManager, an object is never reported as dirty.
        /// </summary>
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public virtual bool IsDirty {
            get { return DataManager != null ? DataManager.IsDirty(this) : false; }
        }
        /// <summary>
        /// Builds the whole dirty-field list on each call and matches the property name exactly,
        /// including case.
        /// </summary>
        public bool IsDirtyField(string ident) {
            return DirtyFields.Select(p => p.Name).Contains(ident);
        }
        /// <summary>
        /// Returns a new empty list when there is no DataManager, so callers can enumerate the
        /// result without a null check.
        /// </summary>
        public List<PropertyInfo> DirtyFields {
            get { return DataManager == null ? new List<PropertyInfo>() : DataManager.GetDirtyFields(this); }
        }
        public List<PropertyInfo> SavedFields { get; set; }
        public string ToStringProperty {
            get { return ToString(); }
        }
        public virtual bool MayDelete {
            get { return false; }
        }
        public virtual bool MayEdit {
            get { return true; }
        }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public PersistentType PersistentType {
            get { return _PersistentType; }
        }
        public long TransactionId { get; set; }
        public virtual ContextMenuStrip ContextMenu {
            get { return null; }
        }
        public virtual string ContextMenuType {
            get { return null; }
        }
        /// <summary>
        /// Whether the text shall be shown in bold letters
        /// </summary>
        public virtual bool FontBold {
            get { return false; }
        }
        /// <summary>
        /// An icon with 16x16 pixels
        /// </summary>
        public virtual Image Image_16x16 {
            get { return null; }
        }
        /// <summary>
        /// An icon with 32x32 pixels
        /// </summary>
        public virtual Image Image_32x32 {
            get { return null; }
        }
        /// <summary>
        /// The text that is used within gui components. Use ToString() for the plain text!
        /// </summary>
        public virtual string Text {
            get { return ToString(); }
        }

        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public virtual bool IsResolved { get; set; } = false;
        /// <summary>
        /// True as soon as one primary-key column is a generated key; a type without primary
        /// columns yields false.
        /// </summary>
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool HasGeneratedValue {
            get {
                foreach (DbColumn info in _PersistentType.PrimeColumns.Values) {
                    if (info.IsGeneratedKey)
                        return true;
                }
                return false;
            }
        }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool IsAccessDeniedObject { get; set; }
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool IsMissingRefObject { get; set; }
        private PersistentType _PersistentType = null;
        [PanInfoProperty(DisableCache = true, AllowExchange = false)]
        public bool IndividualCellColors { get; set; } = false;
        
        public virtual WarnLevel WarnLevel {
            get { return WarnLevel.Okay; }
        }
        public virtual Color? DisplayColorEnabled {
            get { return null; }
        }
        public virtual Color? DisplayColorDisabled {
            get { return null; }
        }
        public virtual bool ReadOnly {
            get { return false; }
        }
        public virtual bool IncrementalIndexing => true;

        /// <summary>
        /// Builds metadata on first request while holding the same lock that CacheType takes, which
        /// Monitor allows again on the same thread. If building fails, CacheType only reports the
        /// error and stores nothing, so the indexer then throws KeyNotFoundException.
        /// </summary>
        public static PersistentType GetPersistentType(Type t) {
            lock (Types) {
                if (!Types.ContainsKey(t))
                    CacheType(t);
                return Types[t];
            }
        }

        /// <summary>
        /// Rebuilds the entry unconditionally, replacing one that already exists. A failure in the
        /// PersistentType constructor is shown through ErrorForm and not rethrown.
        /// </summary>
        public static void CacheType(Type t) {
            // Locks on the shared dictionary, so construction and writes for all types are serialised.
            lock (Types) {
                try {
                    PersistentType ptype = new PersistentType(t);
                    Types[t] = ptype;
                }
                catch (Exception ex) {
                    ErrorForm.ShowError(string.Format("Unable to cache type {0}", t.Name), ex);
                }
            }
        }

        public static void CacheType<T>() {
            CacheType(typeof(T));
        }

        /// <summary>
        /// Builds a full "SELECT columns FROM table" statement for the data manager's base type of
        /// the given type, and throws when the manager has no database. For example, with quote
        /// prefix "[" and suffix "]", columns Id and Name and a reference field OwnerId, the result
        /// is "SELECT [Id], [Name], [OwnerId] FROM " followed by the table name.
        /// </summary>
        public static string SelectBase(DataManager dataManager, Type type) {
            string select = "SELECT ";
            Type t = dataManager.GetBaseType(type);
            IDatabase db = dataManager.Db;
            if (db == null)
                throw new Exception("PersistentObject::SelectBase(): " + "Database is null!");
            if (!Types.ContainsKey(t))
                CacheType(t);
            PersistentType ptype = Types[t];
            // Tables flagged for star select skip the column list entirely.
            if (ptype.DbTable.StarSelect) {
                select += "*";
            }
            else {
                foreach (KeyValuePair<PropertyInfo, DbColumn> info in ptype.GetDbColumns(null, dataManager)) {
                    DbColumn ia = info.Value;
                    // A column without an explicit name uses the property name; each entry is
                    // followed by ", ", and the last separator is cut off after both loops.
                    select += string.Concat(db.QuotePrefix, ia.Name ?? info.Key.Name, db.QuoteSuffix, ", ");
                }
                foreach (DbReference ra in ptype.GetDbReferences(null, dataManager).Values) {
                    select += string.Concat(db.QuotePrefix, ra.MyField, db.QuoteSuffix, ", ");
                }
                select = select.Substring(0, select.Length - 2);
            }
            select += " FROM " + ptype.DbTable.Name;
            return select;
        }

        /// <summary>
        /// Registers, once per application domain, how these objects are written to and rebuilt
        /// from a URI of the form DataManagerName(Full.Type.Name) followed by the primary URI.
        /// </summary>
        static PersistentObject() {
            UriObjectCreator.Register(new UriObjectCreator
            {
                Prefix = UriObjectCreatorPrefix,
                Creator = uri =>
                {
                    // For "Main(App.Customer)K", the split on '(' gives "Main" and
                    // "App.Customer)K", and the split on ')' then gives the type name
                    // "App.Customer" and the primary URI "K".
                    string[] phase1 = uri.Split('(');
                    DataManager dm = DataManager.GetInstance(phase1[0]);
                    string[] phase2 = phase1[1].Split(')');
                    string primaryWhere = dm.PrimaryUriToPrimaryWhere(phase2[1]);
                    // The generic GetEntityWhere method is called through reflection, because the
                    // entity type is known only as a name at run time.
                    return ClassTools.GenericInvoke(dm, "GetEntityWhere", ClassTools.GetTypeByName(phase2[0]),
                        new object[] { primaryWhere });
                },
                CanRepresent = obj => obj is PersistentObject,
                RepresentObj = obj =>
                {
                    // Produces exactly the format that Creator parses, using the object's own
                    // DataManager name and runtime type.
                    PersistentObject po = obj as PersistentObject;
                    if (po != null)
                        return po.DataManager.Name + "(" + po.GetType().FullName + ")" + po.PrimaryUri;
                    else
                        throw new Exception("Cannot represent");
                }
            });
        }

        /// <summary>
        /// Unlike SelectBase, returns only the comma-separated column list, without SELECT or FROM,
        /// and ignores star select. An empty alias leaves names unqualified; alias "c" gives
        /// entries such as [c].[Id] when the quotes are [ and ].
        /// </summary>
        public static string GetSelect(DataManager dataManager, Type type, string alias) {
            Type t = dataManager.GetBaseType(type);
            StringBuilder select = new StringBuilder();
            IDatabase db = dataManager.Db;
            if (!Types.ContainsKey(t))
                CacheType(t);
            PersistentType ptype = Types[t];
            bool first = true;
            foreach (KeyValuePair<PropertyInfo, DbColumn> info in ptype.GetDbColumns(null, dataManager)) {
                DbColumn ia = info.Value;
                if (first)
                    first = false;
                else
                    select.Append(", ");
                // The alias is quoted separately from the column and joined with a dot, so each
                // entry reads alias.column.
                if (!string.IsNullOrEmpty(alias)) {
                    select.Append(db.QuotePrefix + alias + db.QuoteSuffix);
                    select.Append('.');
                }
                select.Append(db.QuotePrefix + (ia.Name ?? info.Key.Name) + db.QuoteSuffix);
            }
            foreach (DbReference ra in ptype.GetDbReferences(null, dataManager).Values) {
                if (first)
                    first = false;
                else
                    select.Append(", ");
                if (!string.IsNullOrEmpty(alias)) {
                    select.Append(db.QuotePrefix + alias + db.QuoteSuffix);
                    select.Append('.');
                }
                select.Append(db.QuotePrefix + ra.MyField + db.QuoteSuffix);
            }
            return select.ToString();
        }

        /// <summary>
        /// Every instance starts non-persistent and not deleted, with its metadata and PrimaryKey
        /// in place. The DataManager comes from the manager name on the table attribute when one is
        /// set, and from the global manager otherwise.
        /// </summary>
        public PersistentObject() {
            Type t = GetType();
            if (!Types.ContainsKey(t))
                CacheType(t);
            _PersistentType = Types[t];

            this.PrimaryKey = new PrimaryKey(this);
            Deleted = false;
            IsPersistent = false;
            HasBeenDeleted = false;
            // The comparer is fixed at construction; toggling the static flag later does not
            // change existing instances.
            if (UseCaseInsensitiveProperties) {
                PersistentValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            }
            else
            {
                PersistentValues = new Dictionary<string, object>();
            }
            PersistentTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            // Assigning through the property also clears any cached primary where clause.
            if (_PersistentType.DbTable.DataManager != null)
                DataManager = DataManager.GetInstance(_PersistentType.DbTable.DataManager);
            else
                DataManager = Globals.DataManager;
            // Gives each constructed instance its own number, later used by SimpleComparer.
            InternalObjectId = InternalObjectIdCounter;
            InternalObjectIdCounter++;
        }
        

        public virtual string SearchContent {
            get { return ToString(); }
        }

        public virtual List<MenuItem> MenuItems {
            get { return null; }
        }

        /// <summary>
        /// Monitor.IsEntered reports only whether the calling thread holds the lock, so this is
        /// false on other threads and whenever BeginTransaction did not enter the monitor because
        /// TransactionsEnabled was off.
        /// </summary>
        public bool InTransaction => Monitor.IsEntered(_TransactionLock);

        /// <summary>
        /// Defaults to true for properties without a PanInfoProperty attribute; if several are
        /// found, the last one enumerated decides.
        /// </summary>
        public static bool AllowExchange(PropertyInfo info) {
            bool res = true;
            foreach (Attribute attrib in info.GetCustomAttributes(true)) {
                if (attrib is PanInfoProperty)
                    res = ((PanInfoProperty)attrib).AllowExchange;
            }
            return res;
        }

        public SerializedPersistentObject SerializationItem {
            get {
                // Without a DataManager, the item stored by the setter is re-initialised from this
                // object and returned. With a DataManager, a fresh wrapper is created on every
                // get.
                if (DataManager == null) {
                    _SerializationItem.Init(this);
                    return _SerializationItem;
                }
                else {
                    SerializedPersistentObject serItem = new SerializedPersistentObject();
                    serItem.PersistentObject = this;
                    return serItem;
                }
            }
            // The incoming values are applied to this object before the item is kept for later
            // gets.
            set {
                value.ApplyTo(this);
                _SerializationItem = value;
            }
        }

        private SerializedPersistentObject _SerializationItem = null;
        /// <summary>
        /// Joined objects that Init created from the same row; ResolveRelations resolves them
        /// before this object. Init clears the list only when query info is passed.
        /// </summary>
        public List<IPersistent> ToResolve { get; set; } = new List<IPersistent>();

        /// <summary>
        /// Looks a field up on refObj and returns null when refObj is null or nothing matches. The
        /// order is: exact property name, then per property a case-insensitive name match, a mapped
        /// column name, a dotted path into a non-column property, or a reference's foreign-key
        /// field read from PersistentValues.
        /// </summary>
        public static object GetValue(DataManager dm, object refObj, string field) {
            object val = null;
            string tableName = null;
            string subField = null;

            // The text before the first dot is lowercased and compared to property names; the rest
            // is looked up recursively on that property's value. For "owner.name", the value of
            // property Owner is searched for "name".
            if (field.Contains('.')) {
                int index = field.IndexOf('.');
                tableName = field.Substring(0, index).ToLower();
                subField = field.Substring(index + 1);
            }

            if (refObj != null) {
                Type baseType = dm.GetBaseType(refObj.GetType());
                // Assumes the base type is already in the cache; an uncached type makes this
                // indexer throw.
                PersistentType ptype = Types[baseType];
                if (ptype.Properties.ContainsKey(field))
                    val = ptype.Properties[field].GetValue(refObj, null);
                else
                {
                    val = null;
                    foreach (KeyValuePair<string, PropertyInfo> kvp in ptype.Properties) {
                        string propName = kvp.Key;
                        PropertyInfo info = kvp.Value;
                        // A case-insensitive property-name match ends the search immediately.
                        if (propName.ToLower() == field.ToLower()) {
                            val = ptype.Properties[propName].GetValue(refObj, null);
                            break;
                        }

                        // A match on a column name does not end the loop, so a later property that
                        // also matches can replace the value.
                        if (ptype.GetDbColumns(baseType, dm).ContainsKey(info)) {
                            DbColumn column = ptype.GetDbColumns(baseType, dm)[info];
                            if (column.Name != null && column.Name.ToLower() == field.ToLower()) {
                                val = ptype.Properties[propName].GetValue(refObj, null);
                            }
                        }
                        else {
                            // Dotted paths are followed only through properties that are not
                            // mapped columns, which in practice means references.
                            if (tableName != null && propName.ToLower() == tableName) {
                                object subObj = ptype.Properties[propName].GetValue(refObj, null);
                                val = GetValue(dm, subObj, subField);
                                break;
                            }

                            // For a reference, its foreign-key field is matched
                            // case-insensitively, but the stored value is read with the field name
                            // as passed, and refObj is cast to PersistentObject for that.
                            if (ptype.DbReferences.ContainsKey(info)) {
                                DbReference dbRef = ptype.DbReferences[info];
                                if (dbRef.MyField.ToLower() == field.ToLower()) {
                                    if (((PersistentObject)refObj).PersistentValues.ContainsKey(field))
                                        val = ((PersistentObject)refObj).PersistentValues[field];
                                    else
                                        val = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return val;
        }

        /// <summary>
        /// Hook instances cached by class name; Hook creates each one on first use and sets its
        /// owner.
        /// </summary>
        public Dictionary<string, IHook> Hooks { get; set; } = new Dictionary<string, IHook>();

        /// <summary>
        /// Reference-equal operands are equal, and a null on either side makes them unequal. An
        /// unsaved left operand is equal only to itself. Otherwise the primary keys decide,
        /// provided the runtime types are the same or one is an instance of the other's type.
        /// </summary>
        public static bool operator ==(PersistentObject o1, IPersistent o2) {
            if (ReferenceEquals(o1, o2))
                return true;

            // The cast to object prevents this comparison from calling the operator itself
            // recursively.
            if ((object)o1 == null || o2 == null)
                return false;

            // Two distinct unsaved objects are never equal, even when their key values match.
            if (!o1.IsPersistent)
                return false;

            // A base-type object and a derived-type object with the same key count as equal;
            // unrelated types never do.
            if (o1.GetType() != o2.GetType()) { // Object type differs
                if (o1.IsInstanceOf(o2.GetType()))
                    return o1.PrimaryKey.Equals(o2.PrimaryKey);
                else if (o2.IsInstanceOf(o1.GetType()))
                    return o1.PrimaryKey.Equals(o2.PrimaryKey);
                else
                    return false;
            }

            return o1.PrimaryKey.Equals(o2.PrimaryKey);
        }

        public static bool operator !=(PersistentObject o1, IPersistent o2) {
            return !(o1 == o2);
        }

        public object Mutex { get; set; } = new object();

        /// <summary>
        /// Unsaved objects fall back to the operator, which for a distinct object yields false.
        /// Saved objects compare only primary keys, without the type check the operator makes; any
        /// object that is not a PersistentObject is unequal.
        /// </summary>
        public override bool Equals(object obj) {
            PersistentObject p = obj as PersistentObject;
            if (p != null) {
                if (!IsPersistent)
                    return this == p; // Use overridden reference equality

                return PrimaryKey.Equals(p.PrimaryKey);
            }
            return false;
        }

        /// <summary>
        /// Hidden from the debugger, because merely evaluating the getter can load or compile the
        /// extension.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public PersistentObject Extension {
            get {
                if (_Extension == null)
                    _Extension = GetExtension(this);
                return _Extension;
            }
        }

        /// <summary>
        /// Resolves the identifier on the extension object; when the type has no extension,
        /// Extension is null and is passed on as such.
        /// </summary>
        public object GetExtProperty(string ident) {
            return ClassTools.Resolve(Extension, ident);
        }

        public object GetPersistentValue(string ident) {
            object val = null;
            // Tries the dictionary's own comparer first, then scans all keys case-insensitively. A
            // missing key yields null, because FirstOrDefault returns a default pair whose value
            // is null.
            if (!PersistentValues.TryGetValue(ident, out val)) // Attempt to get quick
                val = PersistentValues.FirstOrDefault(t => t.Key.Equals(ident, StringComparison.OrdinalIgnoreCase)).Value;
            return val;
        }

        /// <summary>
        /// Subclasses that offer a preview override this; the base version only warns and returns
        /// null.
        /// </summary>
        public virtual Control CreatePreviewControl() {
            Globals.Warn(string.Format("{0} does not implement CreatePreviewControl!", GetType()), false);
            return null;
        }

        public string Eval(string str, bool recompile = true) {
            return this.EvalString(str, recompile);
        }

        /// <summary>
        /// Builds a new reference tree from this object's runtime type on every access.
        /// </summary>
        public string AutoLoadMap {
            get {
                RefMap map = new RefMap(GetType());
                map.Analyze();
                return map.FormattedMap;
            }
        }

        public string PrimaryUri {
            get {
                return DataManager.PrimaryUri(this);
            }
        }

        /// <summary>
        /// Indexing runs by runtime type, so subclasses are indexed by their own metadata.
        /// </summary>
        public virtual void Indexing(SearchJob job) {
            Indexer.Index(this.GetType(), job);
        }

        public virtual void AfterCreate() {
        }

        protected virtual void AfterInit() {
        }
        protected virtual void AfterResolve() {
        }

        public virtual Color? GetCellColor(string ident) {
            return null;
        }

        /// <summary>
        /// Fills this object from a DataRow; a non-null query info supplies the column prefix, an
        /// overriding data manager and joins. The whole body runs between BeginTransaction and
        /// EndTransaction, and the finally block releases the monitor even when a column fails to
        /// convert.
        /// </summary>
        public virtual void Init(DataManager dataManager, DataRow row, long tId, QueryInfo queryInfo = null) {
            try {
                BeginTransaction(row);
                // With transactions enabled, a TransactionId not older than tId means the row is
                // not applied; the object is refreshed through the data manager without relations
                // instead.
                if (TransactionsEnabled && TransactionId >= tId) {
                    (queryInfo?.RefDataManager ?? dataManager).Refresh(this, false);
                }
                else {
                    Type t = GetType();
                    // Joined tables deliver their columns under a prefix, so each lookup below
                    // reads the prefix plus the column name.
                    string prefix = queryInfo?.Prefix ?? "";
                    DataManager = queryInfo?.RefDataManager ?? dataManager;
                    IsInitialized = true;
                    IsPersistent = true;
                    HasBeenDeleted = false;
                    bool initialized = false;
                    // The compiled setter is tried first. Any exception disables it for the whole
                    // type, because PersistentType is shared, and falls back to the reflection
                    // loop, which writes every column again.
                    if (DataManager.UseAutoJoin && !PersistentType.IsPOSetterDisabled) {
                        try {
                            PersistentType.GetPOSetter(DataManager, t).Set(this, row, prefix);
                            initialized = true;
                        }
                        catch {
                            // After this, all later loads of the type use the reflection path.
                            PersistentType.IsPOSetterDisabled = true;
                        }
                    }
                    if (!initialized) {
                        foreach (KeyValuePair<PropertyInfo, DbColumn> kvp in PersistentType.GetDbColumns(t, DataManager)) {
                            PropertyInfo info = kvp.Key;
                            DbColumn column = kvp.Value;
                            try {
                                // Uses the mapped column name, or the property name when none is
                                // given. A column missing from the row throws here and is rethrown
                                // below with the type and property name.
                                string key = prefix + (column.Name ?? info.Name);
                                object val = row[key];
                                // A primary-key column that comes back as null is skipped
                                // completely: no property set, no cache entry, no snapshot.
                                if (!column.IsPrimaryKey || val != null) {
                                    // Indexed and key columns are registered under their prefixed
                                    // key through the data manager passed in, which can differ
                                    // from the one assigned above.
                                    if (column.Indexed || column.IsPrimaryKey)
                                        dataManager.CacheRelation(t, key, val, this);
                                    // The property is set to null and DBNull stays in the
                                    // snapshot; GetDiff treats a snapshot DBNull like null. A
                                    // non-nullable value-type property makes SetValue throw.
                                    if (val is DBNull) {
                                        try {
                                            info.SetValue(this, null, null);
                                        }
                                        catch (Exception ex) {
                                            throw new Exception("Unable to set value of " + t.Name + "." + column.Name + " to NULL", ex);
                                        }
                                    }
                                    else if (val is MySqlDateTime) {
                                        // MySQL date values are converted to the property's type,
                                        // and val is replaced so that the snapshot holds the same
                                        // value as the property.
                                        if (info.PropertyType == typeof(MySqlDateTime)) {
                                            info.SetValue(this, val, null);
                                        }
                                        else if (info.PropertyType == typeof(DateTime?)) {
                                            try {
                                                MySqlDateTime mysqlDate = (MySqlDateTime)val;
                                                // An invalid or null MySQL date, or a failed
                                                // conversion, becomes null for DateTime? properties.
                                                if (!mysqlDate.IsValidDateTime || mysqlDate.IsNull) {
                                                    info.SetValue(this, null, null);
                                                    val = null;
                                                }
                                                else {
                                                    info.SetValue(this, mysqlDate.GetDateTime(), null);
                                                    val = mysqlDate.GetDateTime();
                                                }
                                            }
                                            catch (Exception) {
                                                info.SetValue(this, null, null);
                                                val = null;
                                            }
                                        }
                                        else if (info.PropertyType == typeof(DateTime)) {
                                            try {
                                                MySqlDateTime mysqlDate = (MySqlDateTime)val;
                                                // For a non-nullable DateTime, invalid or
                                                // unconvertible dates become DateTime.MinValue
                                                // instead of null.
                                                if (!mysqlDate.IsValidDateTime || mysqlDate.IsNull) {
                                                    info.SetValue(this, DateTime.MinValue, null);
                                                    val = DateTime.MinValue;
                                                }
                                                else {
                                                    info.SetValue(this, mysqlDate.GetDateTime(), null);
                                                    val = mysqlDate.GetDateTime();
                                                }
                                            }
                                            catch (Exception) {
                                                info.SetValue(this, DateTime.MinValue, null);
                                                val = DateTime.MinValue;
                                            }
                                        }
                                        else {
                                            throw new PanException("Unable to init DateTime!");
                                        }
                                    }
                                    else if (info.PropertyType == typeof(JsonObject)) {
                                        // JSON properties are parsed from the column's string
                                        // value; a non-string value makes the cast throw.
                                        val = JsonObject.ToJsonObject((string)val);
                                        info.SetValue(this, val, null);
                                    }
                                    else if (column.CastValue) {
                                        // Nullable properties convert to their underlying type.
                                        // For example, a long 5 read for an int? property becomes
                                        // int 5, while the snapshot keeps the long it was read as.
                                        Type targetType = Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType;
                                        object castValue = val == null ? null : Convert.ChangeType(val, targetType);
                                        info.SetValue(this, castValue, null);
                                    }
                                    else {
                                        info.SetValue(this, val, null);
                                    }
                                    // Both branches store under the unprefixed column name: with
                                    // an empty prefix, key already equals that name.
                                    if (string.IsNullOrEmpty(prefix)) {
                                        PersistentValues[key] = val;
                                        PersistentTypes[key] = info.PropertyType;
                                    }
                                    else {
                                        string name = column.Name ?? info.Name;
                                        PersistentValues[name] = val;
                                        PersistentTypes[name] = info.PropertyType;
                                    }
                                }
                            }
                            catch (Exception ex) {
                                throw new PanException("[" + t.Name + "." + info.Name + "] Unable to set value for property " + info.Name + ": " + ex.Message, ex);
                            }
                        }
                    }
                    // The owner-side key of each list is stored, possibly as DBNull, because list
                    // resolution, SaveLists and Delete read it from PersistentValues.
                    foreach (DbList dbList in _PersistentType.GetDbLists(t).Values) {
                        PersistentValues[dbList.MyField] = row[prefix + dbList.MyField];
                    }
                    // Foreign-key values are stored for every reference. When a value was stored
                    // before and now differs, the reference is resolved at once, so reloading an
                    // object with changed foreign keys keeps its referenced objects current.
                    foreach (KeyValuePair<PropertyInfo, DbReference> kvp in _PersistentType.GetDbReferences(t, DataManager)) {
                        DbReference dbRef = kvp.Value;
                        string key = prefix + dbRef.MyField;
                        object oldValue = null;
                        object newValue = row[key];
                        // Example: stored 7 and new 8 triggers resolution. A first load has no
                        // stored value, so resolution waits for ResolveRelations.
                        if (PersistentValues.TryGetValue(dbRef.MyField, out oldValue) && (newValue == null && oldValue != null || !newValue.Equals(oldValue))) {
                            PersistentValues[dbRef.MyField] = newValue;
                            PersistentTypes[dbRef.MyField] = kvp.Key.PropertyType;
                            DataManager.ResolveReference(this, kvp.Key, kvp.Value);
                        }
                        else {
                            PersistentValues[dbRef.MyField] = newValue;
                            PersistentTypes[dbRef.MyField] = kvp.Key.PropertyType;
                        }
                    }
                    // Called after columns and references are filled but before joined objects are
                    // attached.
                    AfterInit();
                    // Each join that applies to this object's type is processed, and its results
                    // replace any previous ToResolve entries.
                    if (queryInfo != null) {
                        ToResolve.Clear();
                        foreach (KeyValuePair<string, QueryInfo> kvp in queryInfo.Joins) {
                            QueryInfo join = kvp.Value;
                            if (join.DeclaringType.IsInstanceOfType(this)) {
                                // A DBNull in the join's primary alias column means the joined row
                                // does not exist. If the foreign key itself is set, a
                                // missing-reference placeholder is cached for that key.
                                if (row[join.PrimeAlias] is DBNull) {
                                    object refValue = row[join.Parent.Prefix + join.DbReference.MyField];
                                    if (!(refValue is DBNull))
                                        dataManager.CacheRelation(join.Type, join.DbReference.ToField, refValue, dataManager.GetMissingReferenceObject(join.Type));
                                }
                                else {
                                    // The joined object is built from the same row under the
                                    // join's own prefix and assigned to the named property. It is
                                    // queued in ToResolve so ResolveRelations resolves it first.
                                    IPersistent joined = DataManager.Init(join.Type, row, tId, join, join.Prefix);
                                    ClassTools.SetProperty(this, join.PropertyName, joined);
                                    if (joined != null)
                                        ToResolve.Add(joined);
                                }
                            }
                        }
                    }
                }
            }
            finally {
                // Runs even when Init throws, so a monitor entered in BeginTransaction is not left
                // held.
                EndTransaction();
            }
        }

        /// <summary>
        /// Resolves joined children first, then this object through the data manager, then calls
        /// AfterResolve. Setting IsResolved last is what allows a later Save of a persistent
        /// object.
        /// </summary>
        public void ResolveRelations(bool forceResolve = false) {
            if (IsAccessible) {
                // A copy is enumerated so changes to ToResolve during nested resolution do not
                // break the loop; each entry is cast to PersistentObject.
                foreach (PersistentObject obj in ToResolve.ToList()) {
                    obj.ResolveRelations(forceResolve);
                }
            }
            // Runs even when IsAccessible is false; only the children are skipped then.
            DataManager.ResolveRelations(this, forceResolve);
            AfterResolve();
            IsResolved = true;
        }

        public T Hook<T>(string name, params object[] parameters) {
            return (T)Hook(name, parameters);
        }

        /// <summary>
        /// A null or empty name returns null. An unknown class name throws; otherwise the hook
        /// instance created on first call is reused for later calls under the same name.
        /// </summary>
        public object Hook(string name, params object[] parameters) {
            if (!string.IsNullOrEmpty(name)) {
                // The hook is created once per object and name, and its owner is set before the
                // first Execute.
                if (!Hooks.ContainsKey(name)) {
                    Type hookType = ClassTools.GetTypeByName(name);
                    if (hookType == null) {
                        throw new Exception("Unable to create Hook: Class " + name + " not found!");
                    }
                    Hooks[name] = (IHook)ClassTools.NewInstance(hookType);
                    Hooks[name].Owner = this;
                }
                return Hooks[name].Execute(parameters);
            }
            return null;
        }

        /// <summary>
        /// Enters the per-object monitor when TransactionsEnabled is set; Monitor allows the same
        /// thread to enter again, so nested Init calls on one object are allowed. With
        /// DebugTransactions, a trace is pushed before waiting and marked active once entered, so a
        /// blocked thread's trace is visible in CreateTransactionLog without the active mark.
        /// </summary>
        public void BeginTransaction(DataRow row = null) {
            string debugLog = "";
            TransactionLog log = null;
            // Any failure while building the debug trace is swallowed, so debugging never stops
            // the transaction itself.
            if (DebugTransactions) {
                try {
                    // Row values are shown in quotes, with null shown as #NULL#; without a row,
                    // the primary key text is used.
                    string ckValue = row != null
                        ? string.Join(", ", row.ItemArray.Select(i => i != null ? $@"""{i}""" : "#NULL#"))
                        : PrimaryKey?.ToString();
                    debugLog = $@"Type: {GetType().FullName}, Date: {DateTime.Now}, Ident: {ckValue}{Environment.NewLine}{new StackTrace()}";
                    // Logs are kept per thread id, then per hash code of this object's lock, and
                    // one log is shared by nested entries.
                    log = ActiveTransactions.GetOrAdd(Thread.CurrentThread.ManagedThreadId, id => new ConcurrentDictionary<int, TransactionLog>())
                        .GetOrAdd(_TransactionLock.GetHashCode(), id => new TransactionLog());
                    log.Push(debugLog);
                }
                catch { }
            }
            // EndTransaction exits only under the same flag, so the flag must not change between a
            // Begin and its End, or Monitor.Exit throws for a lock that was never entered.
            if (TransactionsEnabled) {
                Monitor.Enter(_TransactionLock);
            }
            if (DebugTransactions) {
                // The log is null when building the trace failed; the resulting exception is
                // swallowed.
                try { log.Activate(); } catch { }
            }
        }

        /// <summary>
        /// Releases one level of the monitor and pops one debug trace. The log entry for this lock
        /// is removed once its last trace is gone.
        /// </summary>
        public void EndTransaction() {
            // Must pair with a BeginTransaction on the same thread, because Monitor.Exit throws
            // when the calling thread does not hold the lock.
            if (TransactionsEnabled) {
                Monitor.Exit(_TransactionLock);
            }
            if (DebugTransactions) {
                try {
                    TransactionLog log = ActiveTransactions
                        .GetOrAdd(Thread.CurrentThread.ManagedThreadId,
                            id => new ConcurrentDictionary<int, TransactionLog>())[_TransactionLock.GetHashCode()];
                    // Nested Begin calls push several traces, and the entry is dropped only when
                    // the count reaches zero.
                    log.Pop();
                    if (log.Counter <= 0) {
                        ActiveTransactions.GetOrAdd(Thread.CurrentThread.ManagedThreadId, id => new ConcurrentDictionary<int, TransactionLog>()).TryRemove(_TransactionLock.GetHashCode(), out var _);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Each instance has its own lock object, so transactions serialise access per object, not
        /// per type.
        /// </summary>
        private object _TransactionLock { get; set; } = new object();

        /// <summary>
        /// Decides once per entity type whether a runtime extension type exists. When dynamic
        /// tables are enabled and the main form is not standalone, a DynTable with the type's full
        /// name is loaded and turned into source for a class named type name plus "_Ext" in the
        /// same namespace, mapped to the table name plus "_ext". For example, App.Customer on table
        /// customer gives App.Customer_Ext on customer_ext.
        /// </summary>
        public static Type GetExtensionType(Type t) {
            if (!Types.ContainsKey(t))
                CacheType(t);
            string tableName = Types[t].Table;
            Type outType = null;
            string nameSpace = t.Namespace;
            string typeName = t.Name + "_Ext";

            if (!GenericExtensions.ContainsKey(t)) {
                DynTable dt = null;
                // The result, including null, is cached for the life of the process, so enabling
                // dynamic tables later does not create extensions for types already asked about.
                if (Globals.DataManager?.DynTablesEnabled == true && !((Globals.ValtevelForm as MainForm)?.Standalone ?? false)) {
                    dt = Globals.DataManager?.GetEntityWhere<DynTable>("className = '" + t.FullName + "'");
                }
                if (dt != null) {
                    // The generated class derives from PersistentObject, so its instances load and
                    // save through the same machinery.
                    StringBuilder code = new StringBuilder(@"
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Valtevel.Core.Data;
using Valtevel.Tools;

" + PanCompiler.AdditionalUsings + @"

namespace " + nameSpace + @" {

    [DbTable(Name = """ + tableName + @"_ext"")]
    public class " + typeName + @" : PersistentObject {

");
                    // Each dynamic property becomes one mapped column with its key flags, typed by
                    // the data type's C# name for its nullability.
                    foreach (DynProperty prop in dt.DynProperties) {
                        code.Append(@"       [DbColumn(Name = """ + prop.Name + @"""");
                        code.Append(prop.IsPrimaryKey ? ", IsPrimaryKey = true" : "");
                        code.Append(prop.IsGeneratedKey ? ", IsGeneratedKey = true" : "");
                        code.Append(@")]" + Environment.NewLine);
                        code.Append(@"       public " + prop.DynDataType.GetTypeString(prop.IsNullable) + " " + prop.Name + @" { get; set; }" + Environment.NewLine);
                        code.Append(Environment.NewLine);
                    }
                    code.Append(@"   }" + Environment.NewLine);
                    code.Append("}" + Environment.NewLine);

                    // The compiled assembly is cached per entity type; a compile exception
                    // propagates to the caller and nothing is cached.
                    Assembly assembly = PanCompiler.CompileCode(t.Name + "_Ext.cs", code.ToString(), true);
                    GenericExtensions[t] = assembly;
                }
                else
                {
                    GenericExtensions[t] = null;
                }
            }
            // Returns null when the assembly does not contain the expected type name.
            if (GenericExtensions[t] != null)
                outType = GenericExtensions[t].GetType(nameSpace + "." + typeName);
            return outType;
        }

        public static Type GetExtensionType(PersistentObject obj) {
            return obj != null ? GetExtensionType(obj.GetType()) : null;
        }

        /// <summary>
        /// Returns null when the type has no extension. Otherwise the extension record is loaded by
        /// this object's primary key through the generic Get method, and created when missing.
        /// </summary>
        public static PersistentObject GetExtension(PersistentObject obj) {
            PersistentObject extTable = null;

            Type extType = GetExtensionType(obj);
            if (extType != null) {
                // The owner's PrimaryKey object is passed directly, so extension and owner share
                // key values.
                extTable = (PersistentObject)ClassTools.GenericInvoke(obj.DataManager, "Get", extType, new object[] { obj.PrimaryKey });
                // A new extension gets the owner's primary-key values copied by property name; it
                // is not saved here.
                if (extTable == null) {
                    extTable = (PersistentObject)ClassTools.GenericInvoke(obj.DataManager, "CreateInstance", extType, new object[0]);
                    foreach (PropertyInfo op in obj.PersistentType.PrimeColumns.Keys) {
                        ClassTools.SetProperty(extTable, op.Name, op.GetValue(obj));
                    }
                }
            }
            return extTable;
        }

        /// <summary>
        /// Gets a list of te specified type containing all referenced objects. Generates a new list or uses
        /// the given one, depending on actVal.
        /// </summary>
        public List<T> GetList<T>(string propertyName, List<T> actVal = null) {
            // A list passed in is returned unchanged. Otherwise the property is read, including
            // non-public ones, and the list is resolved and read again if it was null; a value
            // that is not a List<T> makes the cast throw.
            if (actVal == null) {
                object val = ClassTools.Resolve(this, propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (val == null) {
                    this.ResolveList(propertyName);
                    val = ClassTools.Resolve(this, propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                }
                return (List<T>)val;
            }
            return actVal;
        }

        /// <summary>
        /// Resolves a list manually
        /// </summary>
        public void ResolveList(string propertyName) {
            // Only a list property with exactly this name is resolved; an unknown name does
            // nothing.
            foreach (PropertyInfo info in _PersistentType.GetDbLists(this.GetType()).Keys.Where(i => i.Name == propertyName)) {
                if (info.Name == propertyName) {
                    this.DataManager.ResolveList(this, info);
                    break;
                }
            }
        }

        /// <summary>
        /// Without a DataManager, the call does nothing.
        /// </summary>
        public virtual void Refresh(bool refreshRelations = true) {
            if (this.DataManager != null)
                this.DataManager.Refresh(this, refreshRelations);
        }

        /// <summary>
        /// Gets a debug log of all running transactions. This is only possible if the object was initialized while DebugTransactions was set to true.
        /// </summary>
        public static string CreateTransactionLog() {
            // Regroups the debug logs from thread, then lock, to lock, then thread, so each
            // object's lock lists every thread that entered or waits for it. It is empty unless
            // DebugTransactions was on during BeginTransaction.
            StringBuilder strBuilder = new StringBuilder();

            Dictionary<int, Dictionary<int, TransactionLog>> debugLogsByObject =
                new Dictionary<int, Dictionary<int, TransactionLog>>();

            // The concurrent dictionaries are enumerated while other threads may still change
            // them, so the output is a snapshot.
            foreach (KeyValuePair<int, ConcurrentDictionary<int, TransactionLog>> kvp in ActiveTransactions) {
                foreach (KeyValuePair<int, TransactionLog> kvp2 in kvp.Value) {
                    debugLogsByObject
                        .TryGetValueOrCreate(kvp2.Key, () => new Dictionary<int, TransactionLog>())[kvp.Key] = kvp2.Value;
                }
            }

            // Output nests lock hash, thread id and traces by tab indentation, with a blank line
            // between locks.
            foreach (KeyValuePair<int, Dictionary<int, TransactionLog>> kvp in debugLogsByObject) {
                strBuilder.AppendLine($"Object Hash: {kvp.Key}");
                foreach (KeyValuePair<int, TransactionLog> log in kvp.Value) {
                    strBuilder.AppendLine($"\tThread Id: {log.Key}");
                    foreach (string traceline in log.Value.ToString().SplitLines()) {
                        strBuilder.AppendLine($"\t\t{traceline}");
                    }
                }

                strBuilder.AppendLine();
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Stack of traces for one thread on one object's lock; Counter equals the nesting depth of
        /// Begin calls not yet ended.
        /// </summary>
        public class TransactionLog
        {
            public string Description { get; set; }
            public Stack<Trace> Traces { get; set; } = new Stack<Trace>();
            /// <summary>
            /// EndTransaction removes the log when this reaches zero.
            /// </summary>
            public int Counter => Traces.Count;

            public class Trace {
                public string Stacktrace { get; set; }
                public bool Active { get; set; }

                /// <summary>
                /// Traces of threads that actually entered the monitor carry the [ACTIVE] mark.
                /// </summary>
                public override string ToString() => (Active ? "[ACTIVE]" : "") + Stacktrace;
            }

            /// <summary>
            /// Throws on an empty stack; EndTransaction swallows that.
            /// </summary>
            public string Pop() => Traces.Pop().Stacktrace;

            public void Push(string trace) => Traces.Push(new Trace { Stacktrace = trace });

            /// <summary>
            /// Peek throws on an empty stack rather than returning null; the caller swallows that.
            /// </summary>
            public void Activate() {
                Trace t = Traces.Peek();
                if (t != null)
                    t.Active = true;
            }

            /// <summary>
            /// Stack enumeration starts at the top, so [1 / n] is the most recent, innermost entry.
            /// </summary>
            public override string ToString() {
                StringBuilder builder = new StringBuilder();
                int i = 1;
                foreach(Trace trace in Traces) {
                    builder.AppendLine($"[{i} / {Traces.Count}]{trace}");
                    i++;
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Global switches read by BeginTransaction and EndTransaction; changing
        /// TransactionsEnabled while a transaction is open unbalances the monitor.
        /// </summary>
        public static bool DebugTransactions { get; set; } = false;
        public static bool TransactionsEnabled { get; set; } = false;

        /// <summary>
        /// Thread id to lock hash to trace log, filled only while DebugTransactions is on.
        /// </summary>
        public static ConcurrentDictionary<int, ConcurrentDictionary<int, TransactionLog>> ActiveTransactions { get; set; } = new ConcurrentDictionary<int, ConcurrentDictionary<int, TransactionLog>>();

        /// <returns>Copy of current object in database</returns>
        public virtual T Clone<T>() where T : PersistentObject {
            // Delegates to the data manager with true as its flag.
            return this.DataManager.Clone<T>(this, true);
        }

        /// <summary>
        /// Deletes the instance from database and removes all references
        /// of other objects to this one that are auto-delete.
        /// </summary>
        public virtual void Delete() {
            // First unlinks this object from what it references, then deletes auto-delete lists,
            // then deletes itself through the data manager and sets HasBeenDeleted.
            foreach (KeyValuePair<PropertyInfo, DbReference> kvp in _PersistentType.GetDbReferences(this.GetType(), this.DataManager)) {
                IPersistent val = (IPersistent)kvp.Key.GetValue(this, null);
                if (val != null) {
                    // On each referenced object, any reference that points back to this object is
                    // set to null, so the referenced object no longer holds the deleted one.
                    foreach (PropertyInfo subInfo in val.PersistentType.DbReferences.Keys) {
                        if (subInfo.PropertyType == this.GetType()) {
                            PersistentObject subObj = (PersistentObject)subInfo.GetValue(val, null);
                            // The operator compares by key for persistent objects, so a distinct
                            // instance with the same key is also unlinked.
                            if (subObj == this) {
                                subInfo.SetValue(val, null, null);
                            }
                        }
                    }
                    // The referenced object is deleted only when its reference is marked
                    // auto-delete and the object permits deletion.
                    if (kvp.Value.AutoDelete) {
                        if (val.MayDelete)
                            val.Delete();
                    }
                }
            }
            foreach (KeyValuePair<PropertyInfo, DbList> info2 in _PersistentType.GetDbLists(this.GetType())) {
                PropertyInfo prop = info2.Key;
                DbList dbList = info2.Value;
                // Lists not marked auto-delete are left as they are.
                if (dbList.AutoDelete) {
                    // Without a link table, the items themselves are deleted; an unloaded list is
                    // resolved first.
                    if (dbList.Over == null) {
                        IEnumerable enumerable = (IEnumerable)prop.GetValue(this, null);
                        // The items are copied first, because deleting them can change the list
                        // being enumerated.
                        List<IPersistent> lstToDelete = new List<IPersistent>();
                        if (enumerable == null) {
                            this.ResolveList(prop.Name);
                            enumerable = (IEnumerable)prop.GetValue(this, null);
                        }
                        foreach (object obj in enumerable) {
                            lstToDelete.Add((IPersistent)obj);
                        }
                        foreach (IPersistent ic in lstToDelete) {
                            if (ic.MayDelete) {
                                ic.Delete();
                            }
                        }
                    }
                    else {
                        // For many-to-many lists, only link rows are deleted, keyed by this
                        // object's stored owner field. That value must be in PersistentValues, as
                        // Init puts it there, or the indexer throws.
                        object myVal = PersistentValues[dbList.MyField];
                        DataManager dataManager = dbList.DataManager == null ? this.DataManager : DataManager.GetInstance(dbList.DataManager);
                        dataManager.Db.ExecuteStatement("DELETE FROM " + dbList.Over + " WHERE "
                                + dbList.OverFrom + " = " + dataManager.ToSql(myVal));
                    }
                }
            }
            // Runs after all references and lists are handled.
            DataManager.Delete(this);
            HasBeenDeleted = true;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ObjectLock ObjectLock { get; set; } = null;

        /// <summary>
        /// False when no lock is held.
        /// </summary>
        public bool LockedByMe => ObjectLock?.IsMyLock ?? false;

        public bool TryLock(DateTime? lockUntil = null) {
            ObjectLock my = null;
            return TryLock(out my, lockUntil);
        }

        /// <summary>
        /// If this object already holds its lock, the lock is extended to lockUntil and saved.
        /// Otherwise a new lock is attempted and kept on success. lockedBy is filled only from a
        /// failed or new attempt and stays null when the lock was already held.
        /// </summary>
        public bool TryLock(out ObjectLock lockedBy, DateTime? lockUntil = null) {
            lockedBy = null;
            ObjectLock ret = null;
            // Extending assigns lockUntil directly, so passing null replaces any previous end
            // time.
            if (LockedByMe) {
                ret = ObjectLock;
                ret.LockUntil = lockUntil;
                ret.Save(0);
            }
            else if (ObjectLock.TryLock(this, out ObjectLock newLock, out lockedBy, lockUntil)) {
                this.ObjectLock = newLock;
                ret = ObjectLock;
            }
            else {
                ret = null;
            }
            return ret != null;
        }

        /// <summary>
        /// Throws a LockException with a user message naming the current holder, or a placeholder
        /// when unknown, and the lock's end time when one is set; on success returns the held lock.
        /// </summary>
        public ObjectLock LockOrFail(DateTime? lockUntil = null) {
            ObjectLock ol;
            if (!TryLock(out ol, lockUntil)) {
                // The current holder is read again separately for the message.
                var lockedBy = ObjectLock.GetLock(this);
                throw new LockException(lockedBy,
                    $"{this} wird momentan von {lockedBy?.User.DisplayName ?? "#Unbekannt#"}{(!lockedBy.LockUntil.HasValue ? "" : " bis " + lockedBy.LockUntil.Value.ToCommon())} verwendet.");
            }

            return ObjectLock;
        }
        
        /// <summary>
        /// Retries TryLock every 400 milliseconds until it succeeds or the wait time has passed;
        /// without a wait time it waits indefinitely. Returns null on failure.
        /// </summary>
        public ObjectLock Lock(TimeSpan? maxWaitTime = null) {
            ObjectLock my = null;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // Example: a one-second limit tries at about 0, 400 and 800 milliseconds, leaves the
            // loop at about 1200, and then makes the final attempt below.
            while (my == null && (!maxWaitTime.HasValue || sw.ElapsedMilliseconds < maxWaitTime.Value.TotalMilliseconds)) {
                if (TryLock())
                    my = ObjectLock;
                else
                    Thread.Sleep(400);
            }
            // One more attempt after the time limit, so even a zero wait time tries once.
            if (my == null && TryLock())
                my = ObjectLock;
            return my;
        }

        /// <summary>
        /// Does nothing when the lock belongs to someone else or no lock is held.
        /// </summary>
        public void ReleaseLock() {
            if (LockedByMe) {
                ObjectLock?.Unlock();
                ObjectLock = null;
            }
        }

        /// <summary>
        /// Locks through the static ObjectLock call directly and does not store the lock on this
        /// object, so LockedByMe and ReleaseLock ignore it.
        /// </summary>
        [Obsolete("Use TryLock/ReleaseLock")]
        public bool Block(DateTime? lockUntil = null) {
            return ObjectLock.Lock(this, lockUntil);
        }

        [Obsolete("Use TryLock/ReleaseLock")]
        public void Release() {
            ObjectLock.Unlock(this);
        }

        /// <summary>
        /// Generates a differences map between the data object and
        /// those CLI values stored in this instance.
        /// </summary>
        public Dictionary<string, Diff> GetDiff() {
            // Compares current property values (NewValue) with the stored snapshot (OldValue).
            // Columns and lists are keyed by property name, references by their foreign-key field
            // name. For example, Name loaded as "A" and now "B" yields a DBColumn Diff from "A" to
            // "B".
            Dictionary<string, Diff> ret = new Dictionary<string, Diff>();

            foreach (KeyValuePair<PropertyInfo, DbColumn> kvp in _PersistentType.GetDbColumns(this.GetType(), this.DataManager)) {
                PropertyInfo info = kvp.Key;
                DbColumn attrs = kvp.Value;
                string name = attrs.Name ?? info.Name;
                // Read-only and excluded columns are never reported.
                if (attrs.ReadOnly || attrs.ExcludeFromDiff)
                continue;
                object ocValue = info.GetValue(this, null);
                object cliValue = PersistentValues.ContainsKey(name) ? PersistentValues[name] : null;
                // A stored null or DBNull matches a current null; otherwise the stored value's
                // Equals decides, so a stored DBNull against a current value counts as a change.
                if (cliValue == null && ocValue == null || cliValue is DBNull && ocValue == null || cliValue?.Equals(ocValue) == true)
                    continue;
                ret.Add(info.Name, new Diff(info, "DBColumn", cliValue, ocValue));
            }
            foreach (KeyValuePair<PropertyInfo, DbReference> kvp2 in _PersistentType.GetDbReferences(this.GetType(), this.DataManager)) {
                PropertyInfo info = kvp2.Key;
                DbReference attrs = kvp2.Value;
                if (attrs.ExcludeFromDiff)
                    continue;
                string name = attrs.MyField == null ? info.Name : attrs.MyField;
                IPersistent ocValue = (IPersistent)info.GetValue(this, null);
                // The referenced object is reduced to its target field's value, so the comparison
                // is between foreign-key values, and a null reference gives null.
                object refValue = GetValue(this.DataManager, ocValue, attrs.ToField);
                object cliValue = PersistentValues.ContainsKey(name) ? PersistentValues[name] : null;
                if (cliValue == null && refValue == null || cliValue is DBNull && refValue == null || cliValue?.Equals(refValue) == true)
                    continue;
                ret.Add(name, new Diff(info, "DBReference", cliValue, refValue, attrs.DataManager, attrs.ToField));
            }
            // PersistentLists
            foreach (KeyValuePair<DbList, List<object>> kvp in PersistentLists) {
                // Only lists with a snapshot entry are compared, which SaveLists creates for
                // many-to-many lists.
                IList cliValue = kvp.Value;
                if (cliValue == null)
                    continue;
                // Throws if no list property has this DbList, and the current value must not be
                // null for the loops below.
                PropertyInfo info = _PersistentType.GetDbLists(this.GetType()).First(key => key.Value == kvp.Key).Key;
                IList refValue = (IList)info.GetValue(this, null);
                string cliStr = "",
                       refStr = "";
                bool differ = false;

                // The two containment passes compare as sets: order and repeated items do not
                // count, so {A, B} and {B, A} are equal.
                foreach (object i in cliValue) {
                    if (!refValue.Contains(i)) {
                        differ = true; break;
                    }
                }
                foreach (object i in refValue) {
                    if (!cliValue.Contains(i)) {
                        differ = true; break;
                    }
                }
                // Both sides are reported as comma-joined ToString texts, not as lists.
                if (differ) {
                    foreach (object obj in cliValue) {
                        cliStr += (cliStr == "" ? "" : ", ") + obj.ToString();
                    }
                    foreach (object obj in refValue) {
                        refStr += (refStr == "" ? "" : ", ") + obj.ToString();
                    }
                    ret.Add(info.Name, new Diff(info, "DBList", cliStr, refStr));
                }
            }
            return ret;
        }

        /// <summary>
        /// One reported change: the property, the kind ("DBColumn", "DBReference" or "DBList"),
        /// stored and current values, and for references the referenced data manager name and
        /// target column.
        /// </summary>
        public class Diff {
            public PropertyInfo Property { get; set; }
            public string PropType { get; set; }
            public object OldValue { get; set; }
            public object NewValue { get; set; }
            public string RefDb { get; set; }
            public string RefColumn { get; set; }

            public Diff(PropertyInfo prop, string propType, object oldValue, object newValue, string refDb = null, string refColumn = null) {
                Property = prop;
                PropType = propType;
                OldValue = oldValue;
                NewValue = newValue;
                RefDb = refDb;
                RefColumn = refColumn;
            }
        }

        /// <summary>
        /// Copies the values of mergeable columns and references
        /// from the given object into those of this instance that are empty.
        /// Both objects must be of the same type.
        /// </summary>
        public void MergeWith(IPersistent obj) {
            // Requires exactly the same runtime type; a subclass instance is rejected.
            if (obj.GetType() != GetType())
                throw new Exception("Can't merge different types (my type: " + GetType().Name + ", with: " + obj.GetType().Name + ")!");
            // Only columns and references marked mergeable are copied, and only when this object's
            // value is null. Value-type properties are never null once boxed, so they are never
            // overwritten.
            foreach (KeyValuePair<PropertyInfo, DbColumn> kvp in _PersistentType.GetDbColumns(this.GetType(), this.DataManager)) {
                PropertyInfo info = kvp.Key;
                DbColumn attrs = kvp.Value;
                if (!attrs.MayMerge)
                    continue;
                // The other object's value is copied as it is, including null.
                object objectValue = info.GetValue(this, null);
                if (objectValue == null) {
                    object newValue = info.GetValue(obj, null);
                    info.SetValue(this, newValue, null);
                }
            }
            foreach (KeyValuePair<PropertyInfo, DbReference> kvp in _PersistentType.DbReferences) {
                PropertyInfo info = kvp.Key;
                DbReference attrs = kvp.Value;
                if (!attrs.MayMerge)
                    continue;
                object objectValue = info.GetValue(this, null);
                if (objectValue == null) {
                    object newValue = info.GetValue(obj, null);
                    info.SetValue(this, newValue, null);
                }
            }
        }

        /// <summary>
        /// Saves the current instance into database (as insert or update).
        /// </summary>
        /// <param name="depth">-1: Do not travel references (besides DbLists).</param>
        public virtual void Save(int depth = 0) {
            // Order of checks: access-denied objects throw, missing-reference placeholders only
            // refresh their hash, and a lock taken by someone else throws before anything is
            // written.
            if (IsAccessDeniedObject)
                throw new Exception("[PersistentObject] Instance is not accessible!");

            // Placeholders for missing references are never written to the database.
            if (IsMissingRefObject) {
                _HashCode = PrimaryWhere.GetHashCode();
                return;
            }

            // Only an object that believes it holds its lock checks it again; unlocked objects
            // save without a check.
            if (LockedByMe && !ObjectLock.CheckStillLocked()) {
                throw new Exception("[PersistentObject] is not locked anymore! This may happen when another one has taken your lock away.");
            }

            // Saves only when depth is at least 0 and the object is either unsaved or already
            // resolved. A depth of -1 writes nothing and only recomputes the hash. Depth is
            // lowered once here, so Save(1) saves references with depth 0, and they save
            // themselves but not their own references.
            if (depth >= 0 && (IsResolved || !IsPersistent)) {
                depth--;
                // A new object counts as resolved from now on, so saving it again after the insert
                // passes the check above.
                if (!IsPersistent)
                    IsResolved = true;
                // Save(0) lowers depth to -1 and skips references, saving only this object and the
                // lists SaveLists handles at depth -1.
                if (depth >= 0) {
                    // Save all references
                    foreach (KeyValuePair<PropertyInfo, DbReference> kvp in _PersistentType.DbReferences) {
                        IPersistent val = (IPersistent)kvp.Key.GetValue(this, null);
                        // Inside this block depth is at least 0, so every non-null reference that
                        // is not access-denied is saved, with its failure wrapped in a message
                        // naming its type.
                        if (val != null && !val.IsAccessDeniedObject &&
                            (kvp.Value.AutoSave || depth >= 0 || !val.IsPersistent)) {
                            try {
                                val.Save(depth);
                            } catch (Exception ex) {
                                throw new Exception("Unable to save Object of type " + val.GetType().Name + "!", ex);
                            }
                        }
                    }
                }
                // The cached where clause is dropped so it is rebuilt from the values current
                // after the save.
                _PrimaryWhere = null;
                DataManager.Save(this);

                // Update non-persistent lock
                if (ObjectLock?.IsMyLock == true && ObjectLock.IsNonPersistent) {
                    ObjectLock.UpdateLock();
                }

                // Lists are handled after the object itself, using the lowered depth.
                SaveLists(depth);
                // Failures while updating the list snapshots through the data manager are
                // swallowed and do not fail the save.
                try { DataManager.UpdatePersistentLists(this); }
                catch { }
            }
            else if (depth >= 0) {
                // A persistent object that is not resolved yet, for example one saved from
                // AfterInit, cannot be saved at depth 0 or more.
                throw new Exception("[" + GetType().ToString() + "] Unable to save " + this.ToString() + ": this instance is still being initialized! Please check if you have an illegal save in overridden your AfterInit() and AfterResolve() implementations.");
            }
            // Recomputed after each path through Save, including the do-nothing path for depth -1.
            _HashCode = PrimaryWhere.GetHashCode();
        }

        /// <summary>
        /// Many-to-many lists are always synchronised with their link table. Direct lists save
        /// their items only when marked auto-save or when depth is at least 0, and auto-delete
        /// removes items that dropped out of the snapshot.
        /// </summary>
        public void SaveLists(int depth = 0) {
            foreach (KeyValuePair<PropertyInfo, DbList> kvp in _PersistentType.GetDbLists(this.GetType())) {
                PropertyInfo info = kvp.Key;
                DbList argAttr = kvp.Value;
                // For many-to-many lists, the current list is compared with the snapshot. For
                // example, a snapshot {A, B} and a list {B, C} insert a link row for C, delete the
                // one for A, and leave the snapshot as {B, C}. A null list is skipped.
                if (!string.IsNullOrEmpty(argAttr.Over)) {
                    // Many to many
                    IList prop = (IList)info.GetValue(this, null);
                    IList removeAfter = new List<object>();
                    if (prop != null) {
                        if (PersistentLists == null)
                            PersistentLists = new Dictionary<DbList, List<object>>();
                        if (!PersistentLists.ContainsKey(argAttr))
                            PersistentLists[argAttr] = new List<object>();
                        // Add missing objects
                        foreach (object obj in prop) {
                            // Contains uses Equals, so for saved items membership is decided by
                            // primary key, not by instance.
                            if (!PersistentLists[argAttr].Contains(obj)) {
                                object myValue = this.GetPersistentValue(argAttr.MyField);
                                object reValue = ((IPersistent)obj).GetPersistentValue(argAttr.ToField);
                                // A missing target value on the related object, for example a key
                                // not yet read back, is loaded with a Refresh before the link row
                                // is written.
                                if (reValue == null) {
                                    ((IPersistent)obj).Refresh();
                                    reValue = ((IPersistent)obj).GetPersistentValue(argAttr.ToField);
                                }
                                this.DataManager.Db.ExecuteStatement("INSERT INTO " + argAttr.Over
                                        + " (" + argAttr.OverFrom + ", " + argAttr.OverTo + ") VALUES (" + this.DataManager.ToSql(myValue) + ", "
                                         + this.DataManager.ToSql(reValue) + ")");
                                PersistentLists[argAttr].Add(obj);
                            }
                        }
                        // Remove removed objects
                        if (PersistentLists != null) {
                            // Removed items are collected first and dropped from the snapshot
                            // afterwards, because the snapshot cannot change while it is being
                            // enumerated.
                            foreach (object obj in PersistentLists[argAttr]) {
                                if (!prop.Contains(obj)) {
                                    // remove:
                                    object myValue = this.GetPersistentValue(argAttr.MyField);
                                    object reValue = ((IPersistent)obj).GetPersistentValue(argAttr.ToField);
                                    this.DataManager.Db.ExecuteStatement("DELETE FROM " + argAttr.Over + " WHERE "
                                        + argAttr.OverFrom + " = " + this.DataManager.ToSql(myValue) + " AND "
                                        + argAttr.OverTo + " = " + this.DataManager.ToSql(reValue));
                                    removeAfter.Add(obj);
                                }
                            }
                            foreach (object obj in removeAfter) {
                                PersistentLists[argAttr].Remove(obj);
                            }
                        }
                    }
                }
                else if (argAttr.AutoSave || depth >= 0) {
                    // Items of a direct list are saved with at least depth 0, so each item itself
                    // is written even when this call runs at depth -1.
                    IList prop = (IList)info.GetValue(this, null);
                    if (prop != null) {
                        IList lstToRemove = new List<object>();
                        foreach (object obj in prop) {
                            try {
                                ((IPersistent)obj).Save(depth > 0 ? depth : 0);
                            } catch (Exception ex) {
                                throw new Exception("Unable to save Object of type " + obj.GetType().Name + "!", ex);
                            }
                        }
                        // Only items recorded in the snapshot can be deleted here, and the
                        // snapshot must already have an entry for this list.
                        if (argAttr.AutoDelete && PersistentLists != null && PersistentLists.ContainsKey(argAttr)) {
                            foreach (object obj in PersistentLists[argAttr]) {
                                if (!prop.Contains(obj)) {
                                    lstToRemove.Add(obj);
                                }
                            }
                            foreach (IPersistent i in lstToRemove) {
                                i.Delete();
                                PersistentLists[argAttr].Remove(i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tree of the types reachable from an entity through auto-resolve lists and references. A
        /// type already visited anywhere in the tree is recorded as a null child instead of being
        /// expanded again, which stops cycles. For example, Order to Customer to Order gives
        /// Customer an Order entry with no children.
        /// </summary>
        public class RefMap {

            public Type Owner { get; set; }
            public RefMap Parent { get; set; }
            /// <summary>
            /// Walks up the parents, so every node in one tree shares the root's set of visited
            /// types.
            /// </summary>
            public RefMap Root => Parent?.Root ?? this;
            private HashSet<Type> _KnownTypes { get; set; } = new HashSet<Type>();
            /// <summary>
            /// Shared by the whole tree, so a type expanded in one branch is not expanded again in
            /// a sibling branch.
            /// </summary>
            public HashSet<Type> KnownTypes => Root._KnownTypes;
            public Dictionary<PropertyInfo, RefMap> Refs { get; set; } = new Dictionary<PropertyInfo, RefMap>();
            
            /// <summary>
            /// Counts every edge in the subtree, including edges to types already listed.
            /// </summary>
            public int RefCount => Refs.Count + Refs.Sum(r => r.Value?.RefCount ?? 0);

            public RefMap(Type owner) {
                Owner = owner;
            }

            public RefMap(Type owner, RefMap parent) : this(owner) {
                Parent = parent;
            }

            /// <summary>
            /// Marks the owner as visited before looking at children, so a reference back to it is
            /// cut off.
            /// </summary>
            public void Analyze() {
                KnownTypes.Add(Owner);
                PersistentType pt = GetPersistentType(Owner);
                foreach (KeyValuePair<PropertyInfo, DbList> kvp in pt.DbLists) {
                    if (kvp.Value.AutoResolve) {
                        // The list property must have exactly one generic argument, or Single
                        // throws.
                        Type argType = kvp.Key.PropertyType.GetGenericArguments().Single();
                        if (!KnownTypes.Contains(argType)) {
                            RefMap r = new RefMap(argType, this);
                            r.Analyze();
                            Refs[kvp.Key] = r;
                        }
                        else {
                            // A null entry stands for a type shown elsewhere; GenFormattedMap
                            // prints it as already listed.
                            Refs[kvp.Key] = null;
                        }
                    }
                }
                // Unlike lists, references are included whether or not they resolve automatically.
                foreach (KeyValuePair<PropertyInfo, DbReference> kvp in pt.DbReferences) {
                    Type refType = kvp.Key.PropertyType;
                    if (!KnownTypes.Contains(refType)) {
                        RefMap r = new RefMap(refType, this);
                        r.Analyze();
                        Refs[kvp.Key] = r;
                    }
                    else {
                        Refs[kvp.Key] = null;
                    }
                }
            }

            public string GenFormattedMap(string prefix) {
                StringBuilder builder = new StringBuilder();

                int j = 0;
                int count = Refs.Count;

                foreach (KeyValuePair<PropertyInfo, RefMap> kvp in Refs) {
                    j++;
                    // The last child gets an end corner and blank continuation for its subtree;
                    // earlier children get a tee and a vertical bar, so the lines of the tree stay
                    // connected.
                    builder.AppendLine(prefix + (j != count ? "├─" : "└─") + kvp.Key.PropertyType.CSharpName() + " " + kvp.Key.Name);
                    if (kvp.Value == null)
                        builder.AppendLine(prefix + (j != count ? "│ " : "  ") + "# Already listed #");
                    else {
                        builder.Append(kvp.Value.GenFormattedMap(prefix + (j != count ? "│ " : "  ")));
                    }
                }
                return builder.ToString();
            }

            /// <summary>
            /// A header with the owner name and RefCount, followed by the drawn tree.
            /// </summary>
            public string FormattedMap {
                get {
                    StringBuilder ret = new StringBuilder();
                    ret.AppendLine(string.Format("{0} - The object contains {1} references without circular references.", Owner.Name, RefCount));
                    ret.Append(GenFormattedMap(""));
                    return ret.ToString();
                }
            }
        }

        /// <summary>
        /// Compares objects by identity and hashes by InternalObjectId, for collections that must
        /// treat two instances with equal keys as different, or whose keys change.
        /// </summary>
        public class SimpleComparer : IEqualityComparer<PersistentObject>
        {
            public bool Equals(PersistentObject x, PersistentObject y) => ReferenceEquals(x, y);
            public int GetHashCode(PersistentObject obj) => obj.InternalObjectId;
        }

        /// <summary>
        /// A persistent object hashes its primary where clause once and keeps it until Save
        /// recomputes it. An unsaved object rehashes on every call, so changing its key values
        /// changes its hash while it sits in a hash-based collection.
        /// </summary>
        public override int GetHashCode() {
            if (IsPersistent) {
                if (_HashCode == -1)
                    _HashCode = PrimaryWhere.GetHashCode();
                return _HashCode;
            }
            else {
                // For unsaved objects the clause is built again on each call, which also requires
                // a DataManager.
                return PrimaryWhere.GetHashCode();
            }
        }

    }
}
