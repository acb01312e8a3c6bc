/*
 * Gives a data manager that many threads can share. Each database call runs on a connection taken
 * from a stack of cloned connections, and the caches are kept in concurrent dictionaries. The
 * query-style methods take a connection with EnterConnection, run one call and give it back with
 * LeaveConnection, so callers running at the same time each work on their own clone. Objects are
 * cached by type and primary key, relations by base type, lower-cased field name and field value,
 * and GetAll results by element type. Clone returns this same instance, so every user shares the
 * connections and caches.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Valtevel.Core.Data {
  /// <summary>
  /// Overrides the base manager's data access and caching so that one instance can serve several
  /// threads at once.
  /// </summary>
  public class DataManagerTS : DataManager {
    /// <summary>
    /// Maps a type to its cached objects keyed by PrimaryKey; most lookups create the inner
    /// dictionary on first use through GetOrAdd.
    /// </summary>
    public ConcurrentDictionary<Type, ConcurrentDictionary<PrimaryKey, IPersistent>> InstanceCacheTS { get; set; }

    /// <summary>
    /// Three levels: type, then lower-cased field name, then field value, leading to the object
    /// that holds that value; GetRelationCache builds any missing level.
    /// </summary>
    public ConcurrentDictionary<Type, ConcurrentDictionary<string, ConcurrentDictionary<object, IPersistent>>> RelationCacheTS { get; set; }

    /// <summary>
    /// Holds the last GetAll result for each element type, which GetAllCached reads.
    /// </summary>
    private ConcurrentDictionary<Type, IList> _GetAllCache = new ConcurrentDictionary<Type, IList>();

    /// <summary>
    /// Holds idle connections for reuse; EnterConnection pops from it and LeaveConnection pushes
    /// back.
    /// </summary>
    private ConcurrentStack<IDatabase> ConnectionStack { get; set; } = new ConcurrentStack<IDatabase>();

    /// <summary>
    /// Counts the clones EnterConnection has created; it only grows, because returned connections
    /// are reused rather than thrown away.
    /// </summary>
    public int TotalConnection = 0;

    public DataManagerTS(string name, IDatabase db, Logging.ILogger logger) : base(name, db, logger) {
      InstanceCacheTS = new ConcurrentDictionary<Type, ConcurrentDictionary<PrimaryKey, IPersistent>>();
      RelationCacheTS = new ConcurrentDictionary<Type, ConcurrentDictionary<string, ConcurrentDictionary<object, IPersistent>>>();
    }

    /// <summary>
    /// Returns this same instance rather than a copy, so all callers share the connection stack and
    /// the caches.
    /// </summary>
    public override DataManager Clone() => this;

    /// <summary>
    /// Reuses an idle connection when the stack has one and otherwise clones Db. Cloning and
    /// counting happen under a lock on Db, but each caller that finds the stack empty still gets
    /// its own new clone. For example, two threads that both miss raise TotalConnection from 3 to
    /// 5.
    /// </summary>
    public IDatabase EnterConnection() {
      IDatabase connection;
      if (!ConnectionStack.TryPop(out connection)) {
        lock (Db) {
          TotalConnection++;
          Console.WriteLine(string.Format("{0} Total Connections {1}", Name, TotalConnection));
          connection = Db.Clone();
        }
      }
      return connection;
    }

    /// <summary>
    /// Pair each EnterConnection with one call here using the same connection; a connection that is
    /// never pushed back is never reused.
    /// </summary>
    public void LeaveConnection(IDatabase database) {
      ConnectionStack.Push(database);
    }

    /// <summary>
    /// Each wrapper below borrows a connection for exactly one call and returns it before handing
    /// back the result.
    /// </summary>
    public override DataTable Query(string sql) {
      IDatabase connection = EnterConnection();
      DataTable result = connection.Query(sql, null);
      LeaveConnection(connection);
      return result;
    }

    public override void ExecuteStatement(string sql) {
      IDatabase connection = EnterConnection();
      connection.ExecuteStatement(sql);
      LeaveConnection(connection);
    }

    public override DataRow EntityQuery(string sql) {
      IDatabase connection = EnterConnection();
      DataRow result = connection.EntityQuery(sql);
      LeaveConnection(connection);
      return result;
    }

    public override long ExecuteInsert(string table, string sql) {
      IDatabase connection = EnterConnection();
      long result = connection.ExecuteInsert(table, sql);
      LeaveConnection(connection);
      return result;
    }

    public override object GetValueByQuery(string query) {
      IDatabase connection = EnterConnection();
      object result = connection.GetValueByQuery(query);
      LeaveConnection(connection);
      return result;
    }

    /// <summary>
    /// Reloads the object's row in place. The object is taken out of the instance cache,
    /// re-initialised from the fresh row, then stored again under its current key. If no row comes
    /// back, nothing changes. Any failure is shown in an error form instead of being thrown.
    /// </summary>
    public override void Refresh(IPersistent obj, bool refreshRelations) {
      try {
        Type type = obj.GetType();
        string sql = PersistentObject.SelectBase(this, type);
        sql = sql + " WHERE " + obj.PrimaryWhere;
        long transactionId = CreateTransactionId();
        DataRow row = EntityQuery(sql);
        if (row != null) {
          var cache = InstanceCacheTS.GetOrAdd(type, key => new ConcurrentDictionary<PrimaryKey, IPersistent>());
          IPersistent removed;
          cache.TryRemove(obj.PrimaryKey, out removed);
          obj.Init(this, row, transactionId, null);
          // AddOrUpdate overwrites any entry another thread added in the meantime, so the
          // refreshed object is the one left in the cache.
          cache.AddOrUpdate(obj.PrimaryKey, obj, (key, oldValue) => obj);
          if (refreshRelations) {
            obj.ResolveRelations(false);
          }
        }
      } catch (Exception ex) {
        Gui.Forms.ErrorForm.ShowError("Unable to refresh object " + obj?.ToString(), ex);
      }
    }

    /// <summary>
    /// On a miss this leaves entity untouched and keeps the empty per-type dictionary that GetOrAdd
    /// created.
    /// </summary>
    public override bool GetFromInstanceCache(Type baseType, PrimaryKey pk, ref object entity) {
      IPersistent cached;
      if (InstanceCacheTS.GetOrAdd(baseType, key => new ConcurrentDictionary<PrimaryKey, IPersistent>()).TryGetValue(pk, out cached)) {
        entity = cached;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Always false while caching is off, whatever the dictionary holds.
    /// </summary>
    public override bool IsInCache(IPersistent obj) =>
      CachingEnabled && InstanceCacheTS.GetOrAdd(GetBaseType(obj.GetType()), key => new ConcurrentDictionary<PrimaryKey, IPersistent>()).ContainsKey(obj.PrimaryKey);

    public override void ClearCache() {
      InstanceCacheTS.Clear();
      RelationCacheTS.Clear();
      _GetAllCache.Clear();
    }

    /// <summary>
    /// Drops all three caches for one type. The removed GetAll list is also emptied, so a caller
    /// still holding the list from GetAllCached sees it empty.
    /// </summary>
    public override void ClearCache(Type t) {
      ConcurrentDictionary<PrimaryKey, IPersistent> instances;
      InstanceCacheTS.TryRemove(t, out instances);
      ConcurrentDictionary<string, ConcurrentDictionary<object, IPersistent>> relations;
      RelationCacheTS.TryRemove(t, out relations);
      IList all;
      if (_GetAllCache.TryRemove(t, out all)) {
        all.Clear();
      }
    }

    /// <summary>
    /// Removes the object from the instance cache and from each relation entry of its base type
    /// that points to this exact instance. Entries pointing to other instances with equal keys
    /// stay. ConcurrentDictionary enumeration does not throw when entries are removed during the
    /// loop.
    /// </summary>
    public override void RemoveFromCache(IPersistent obj) {
      Type baseType = GetBaseType(obj.GetType());
      PrimaryKey pk = obj.PrimaryKey;
      IPersistent removed;
      InstanceCacheTS.GetOrAdd(baseType, type => new ConcurrentDictionary<PrimaryKey, IPersistent>()).TryRemove(pk, out removed);
      ConcurrentDictionary<string, ConcurrentDictionary<object, IPersistent>> relations;
      if (RelationCacheTS.TryGetValue(baseType, out relations)) {
        foreach (var relation in relations) {
          foreach (var entry in relation.Value) {
            if (ReferenceEquals(entry.Value, obj)) {
              relation.Value.TryRemove(entry.Key, out removed);
            }
          }
        }
      }
    }

    /// <summary>
    /// Looks up by the base type, as CacheObject does.
    /// </summary>
    public override IPersistent GetFromCache(IPersistent obj) {
      ConcurrentDictionary<PrimaryKey, IPersistent> cache;
      IPersistent cached;
      Type baseType = GetBaseType(obj.GetType());
      // BackORMappings is shared, so it is read under its own lock; when the base type has a
      // mapping, the mapped type becomes the cache key.
      lock (BackORMappings) {
        Type mapped;
        baseType = BackORMappings.TryGetValue(baseType, out mapped) ? mapped : baseType;
      }
      // Unlike most other lookups here, a miss does not create an empty per-type dictionary.
      if (InstanceCacheTS.TryGetValue(baseType, out cache) && cache.TryGetValue(obj.PrimaryKey, out cached)) {
        return cached;
      }
      return null;
    }

    /// <summary>
    /// Returns the canonical instance for the object's key. If an object with that key is already
    /// cached, the earlier object is returned and the argument is not stored; otherwise the
    /// argument is stored and returned. With no base type, a non-cachable table, a null key or
    /// caching off, the argument comes back uncached.
    /// </summary>
    public override IPersistent CacheObject(IPersistent obj) {
      Type baseType = GetBaseType(obj.GetType());
      if (baseType == null) {
        return obj;
      }
      DbTable table = obj.PersistentType.DbTable;
      lock (BackORMappings) {
        Type mapped;
        baseType = BackORMappings.TryGetValue(baseType, out mapped) ? mapped : baseType;
      }
      if (CachingEnabled && table.Cachable && obj.PrimaryKey != null) {
        // The update delegate keeps the existing value, so the first instance cached for a key
        // stays; it is replaced only when the stored value is null.
        IPersistent cached = InstanceCacheTS.GetOrAdd(baseType, key => new ConcurrentDictionary<PrimaryKey, IPersistent>())
          .AddOrUpdate(obj.PrimaryKey, obj, (key, oldValue) => oldValue ?? obj);
        try {
          // With a single-column key, the object is also put in the relation cache under that
          // lower-cased column and its value, where ResolveReferences can find it. Composite keys
          // skip this, and any error here is ignored so the instance stays cached.
          List<DataManager.KeyValue> keys = this.PrimaryKey(obj);
          if (keys.Count == 1) {
            string field = keys[0].Key.ToLower();
            CacheRelation(baseType, field, keys[0].Value, obj);
          }
        } catch {
        }
        return cached;
      }
      return obj;
    }

    /// <summary>
    /// Sets this manager as owner first, then updates when the object says it is persistent or
    /// IsPersistent finds it, and inserts otherwise; ForceUpdate is reset after either path.
    /// </summary>
    public override void Save(IPersistent obj) {
      obj.DataManager = this;
      if (obj.IsPersistent || IsPersistent(obj)) {
        Update(obj);
      } else {
        Insert(obj);
      }
      obj.ForceUpdate = false;
    }

    /// <summary>
    /// Fetches one T by key, checking the instance cache of the extension type first. The key may
    /// be a PrimaryKey, a column-to-value dictionary or one raw value. A raw value is refused when
    /// there are several primary columns and is bound to the first primary column, or without one
    /// to the first primary reference's field. For example Get&lt;T&gt;(42) with primary column Id
    /// builds {Id: 42}. A null key returns default(T).
    /// </summary>
    public override T Get<T>(object primaryKey) {
      T result = default(T);
      if (primaryKey != null) {
        Type extType = GetExtType(typeof(T));
        // Registers the type's persistence metadata on first use so the Types lookup below finds
        // it.
        if (!PersistentObject.Types.ContainsKey(extType)) {
          PersistentObject.CacheType(extType);
        }
        PersistentType persistentType = PersistentObject.Types[extType];
        if (!(primaryKey is PrimaryKey) && !(primaryKey is Dictionary<string, object>) && persistentType.PrimeColumns.Count > 1) {
          throw new ArgumentException("You must use a PrimaryKey instance if you have more than one field declared as primary key!");
        }
        PrimaryKey pk;
        if (primaryKey is Dictionary<string, object>) {
          pk = new PrimaryKey(this, (Dictionary<string, object>)primaryKey);
        } else if (primaryKey is PrimaryKey) {
          pk = (PrimaryKey)primaryKey;
        } else if (persistentType.PrimeColumns.Count > 0) {
          pk = new PrimaryKey(this, new Dictionary<string, object> { { persistentType.PrimeColumns.First().Key.Name, primaryKey } });
        } else {
          pk = new PrimaryKey(this, new Dictionary<string, object> { { persistentType.PrimeRefs.First().Value.MyField, primaryKey } });
        }
        var cache = InstanceCacheTS.GetOrAdd(extType, type => new ConcurrentDictionary<PrimaryKey, IPersistent>());
        IPersistent cached;
        // A cached null counts as a miss, so a key that was not found before is queried again.
        if (cache.TryGetValue(pk, out cached) && cached != null) {
          result = (T)cached;
        } else {
          result = this.GetEntityWhere<T>(pk.Where);
          // The query result is stored even when null, and it replaces any entry another thread
          // added meanwhile.
          cache.AddOrUpdate(pk, result, (key, oldValue) => result);
        }
      }
      return result;
    }

    /// <summary>
    /// Loads the list property info of obj. It builds a WHERE clause from the DbList settings, runs
    /// it through the generated where-method of the element's extension type on the chosen manager,
    /// records the items in obj.PersistentLists and sets the property. The value of step is
    /// reported in the wrapped exception.
    /// </summary>
    public override void ResolveList(IPersistent obj, PropertyInfo info) {
      Type type = obj.GetType();
      int step = 1;
      if (!PersistentObject.Types.ContainsKey(type)) {
        throw new Exception("Type " + type.Name + " not cached!");
      }
      try {
        DbList list = obj.PersistentType.DbLists[info];
        DataManager manager = this;
        object value = null;
        step = 1;
        // A list can name another data manager, and the query then runs on that manager.
        if (list.DataManager != null) {
          manager = DataManager.GetInstance(list.DataManager);
          if (manager == null) {
            throw new Exception("Datamanager " + list.DataManager + " not found!");
          }
        }
        // The property must be generic, and its first type argument must derive from
        // PersistentObject.
        Type elementType = info.PropertyType.GetGenericArguments()[0];
        if (!elementType.IsSubclassOf(typeof(PersistentObject))) {
          throw new Exception("Type '" + elementType?.ToString() + "' is not an instance of PersistentObject!");
        }
        Type extType = GetExtType(elementType);
        string where;
        // Without an Over table, rows match when ToField equals this object's MyField value; with
        // one, rows match through that link table by selecting OverTo where OverFrom equals that
        // value.
        if (list.Over == null) {
          where = manager.Quote(list.ToField) + " = " + ToSql(obj.GetPersistentValue(list.MyField), null);
        } else {
          where = list.ToField + " IN (SELECT " + list.OverTo + " FROM " + list.Over + " WHERE " + list.OverFrom + " = " + ToSql(obj.GetPersistentValue(list.MyField), null) + ")";
        }
        if (list.Where != null) {
          where = where + " AND " + list.Where;
        }
        // ORDER BY is appended last so that it follows any extra condition.
        if (list.OrderBy != null) {
          where = where + " ORDER BY " + list.OrderBy;
        }
        step = 6;
        value = GenerateWhereMethod(extType).Invoke(manager, where);
        if (value != null && obj != null) {
          if (obj.PersistentLists == null) {
            obj.PersistentLists = new Dictionary<DbList, List<object>>();
          }
          step = 7;
          // Each resolve replaces the recorded items for this list instead of adding to them.
          obj.PersistentLists[list] = new List<object>();
          foreach (object item in (IList)value) {
            obj.PersistentLists[list].Add(item);
          }
        }
        step = 8;
        // When the extension type differs from the declared element type, the result is rebuilt as
        // a List of the declared element type for the property setter.
        if (elementType != extType) {
          MethodInfo toList = typeof(Enumerable).GetMethod("ToList").MakeGenericMethod(elementType);
          value = toList.Invoke(null, new object[] { value });
        }
        info.SetValue(obj, value, null);
      } catch (Exception ex) {
        throw new Exception("Unable to resolve list " + type.Name + "." + info.Name + " (Step: " + step.ToString() + ")", ex);
      }
    }

    /// <summary>
    /// Fills each reference property of obj in ResolveSort order. A null or DBNull key sets the
    /// property to null. A relation-cache hit returns the cached object, or an access-denied object
    /// when it is not accessible. On a miss or a cached null, the instance cache is tried for id
    /// fields when auto-join is on, then the database. The result, or a missing-reference object,
    /// is stored in the relation cache.
    /// </summary>
    public override void ResolveReferences(IPersistent obj) {
      Dictionary<PropertyInfo, DbReference> references = obj.PersistentType.GetDbReferences(obj.GetType(), this);
      foreach (var pair in references.OrderBy(k => k.Value.ResolveSort)) {
        PropertyInfo property = pair.Key;
        DbReference reference = pair.Value;
        try {
          if (obj.GetPersistentValue(reference.MyField) == null) {
            property.SetValue(obj, null, null);
            continue;
          }
          Type extType = GetExtType(property.PropertyType);
          Type baseType = GetBaseType(extType);
          object value = null;
          object key = obj.PersistentValues[reference.MyField];
          DataManager manager = this;
          if (key is DBNull) {
            property.SetValue(obj, null, null);
            continue;
          }
          if (reference.DataManager != null) {
            manager = DataManager.GetInstance(reference.DataManager);
            if (manager == null) {
              throw new Exception("Datamanager " + reference.DataManager + " not found!");
            }
          }
          if (!manager.IsInRelationCache(extType, reference.ToField, key) || manager.GetFromRelationCache(extType, reference.ToField, key) == null) {
            // Only a target field named id, in any case, uses the primary-key cache shortcut, and
            // the key goes to the target type's first primary column.
            if (reference.ToField.ToLower() == "id" && DataManager.UseAutoJoin) {
              PrimaryKey pk = new PrimaryKey(manager, new Dictionary<string, object> { { PersistentType.Get(extType).PrimeColumns.First().Key.Name, key } });
              manager.GetFromInstanceCache(baseType, pk, ref value);
            }
            if (key != null && value == null) {
              string where = manager.Quote(reference.ToField) + " = " + ToSql(key, null);
              try {
                value = GenerateEntityWhereMethod(extType).Invoke(manager, where);
                if (value == null && manager.IsInRelationCache(extType, reference.ToField, key)) {
                  IPersistent cached = manager.GetFromRelationCache(extType, reference.ToField, key);
                  if (cached != null && !cached.IsAccessible) {
                    value = GetAccessDeniedObject(extType);
                  }
                }
              } catch (Exception ex) {
                // Query errors are shown only when there is no application or when an admin uses
                // the application; either way the value stays null.
                if (Globals.Application == null || (Globals.Application.IsApplication && Globals.User.IsAdmin)) {
                  Gui.Forms.ErrorForm.ShowError(ex);
                }
                value = null;
              }
            }
            if (value == null && key != null) {
              // Caching the missing-reference object for this key means later resolves of the same
              // key take the cache branch instead of querying again.
              manager.CacheRelation(extType, reference.ToField, key, manager.GetMissingReferenceObject(extType));
            } else if (value != null) {
              manager.CacheRelation(extType, reference.ToField, key, (IPersistent)value);
            }
          } else {
            value = manager.GetFromRelationCache(extType, reference.ToField, key);
            IPersistent cached = value as IPersistent;
            if (cached != null && !cached.IsAccessible) {
              value = GetAccessDeniedObject(extType);
            }
          }
          property.SetValue(obj, value, null);
        } catch (Exception ex) {
          throw new Exception("Unable to resolve reference " + property.Name + ": " + ex.Message, ex);
        }
      }
    }

    /// <summary>
    /// Deletes the row only when the table allows deletion, has no deletion role, or the current
    /// user holds that role; otherwise an error form reports that deletion is forbidden. In both
    /// cases the key is removed from the instance cache of the object's runtime type.
    /// </summary>
    public override void Delete(IPersistent obj) {
      var user = Globals.User;
      Type type = obj.GetType();
      if (!PersistentObject.Types.ContainsKey(type)) {
        PersistentObject.CacheType(type);
      }
      DbTable table = obj.PersistentType.DbTable;
      IPersistent removed;
      if (table.AllowDelete || table.DeletionRole == null || user.HasRole(table.DeletionRole)) {
        string sql = "DELETE FROM " + table.Name + " WHERE " + PrimaryWhere(obj);
        InstanceCacheTS.GetOrAdd(type, t => new ConcurrentDictionary<PrimaryKey, IPersistent>()).TryRemove(obj.PrimaryKey, out removed);
        ExecuteStatement(sql);
        obj.Deleted = true;
      } else {
        Gui.Forms.ErrorForm.ShowError(Globals.Translator.Translate("Deleting not allowed!"), Globals.Translator.Translate("You may not delete instances of " + type.Name + " because it is forbidden!"), null);
      }
      InstanceCacheTS.GetOrAdd(type, t => new ConcurrentDictionary<PrimaryKey, IPersistent>()).TryRemove(obj.PrimaryKey, out removed);
    }

    /// <summary>
    /// Returns the value map for a base type and field, creating it when missing; the field name is
    /// lower-cased, so its case does not matter.
    /// </summary>
    private ConcurrentDictionary<object, IPersistent> GetRelationCache(Type t, string _key) =>
      RelationCacheTS.GetOrAdd(GetBaseType(t), type => new ConcurrentDictionary<string, ConcurrentDictionary<object, IPersistent>>())
        .GetOrAdd(_key.ToLower(), k => new ConcurrentDictionary<object, IPersistent>());

    public override bool IsInRelationCache(Type t, string _key, object value) => GetRelationCache(t, _key).ContainsKey(value);

    /// <summary>
    /// Keeps the first object stored for a value and returns it; a later call with another object
    /// for the same value leaves the first in place.
    /// </summary>
    public override IPersistent CacheRelation(Type t, string _key, object value, IPersistent obj) => GetRelationCache(t, _key).GetOrAdd(value, v => obj);

    public override IPersistent GetFromRelationCache(Type t, string _key, object value) {
      IPersistent cached;
      return GetRelationCache(t, _key).TryGetValue(value, out cached) ? cached : null;
    }

    /// <summary>
    /// Loads every row with an empty condition, passes each through CacheObject so already-cached
    /// instances take their place, and stores a copy of the list for GetAllCached.
    /// </summary>
    public override List<T> GetAll<T>() {
      List<T> loaded = this.GetWhere<T>("");
      List<T> result = new List<T>();
      foreach (T item in loaded) {
        result.Add((T)CacheObject(item));
      }
      _GetAllCache[typeof(T)] = result.ToList();
      return result;
    }

    /// <summary>
    /// On a hit this returns the stored list itself, not a copy; on a miss it loads and stores the
    /// list through GetAll.
    /// </summary>
    public override List<T> GetAllCached<T>() {
      IList cached;
      return _GetAllCache.TryGetValue(typeof(T), out cached) ? (List<T>)cached : GetAll<T>();
    }
  }
}
