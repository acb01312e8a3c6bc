using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Tools;
using System;
using System.Linq;

namespace Valtevel.Core.Model {
  /// <summary>
  /// A row in ObjectLocks marks one object as being edited; the object is found by data manager
  /// name, full type name and primary-key condition.
  /// </summary>
  [DbTable(Name = "ObjectLocks")]
  public class ObjectLock : PersistentObject {

    public static string Describe(ObjectLock lockedBy, string name = null) => lockedBy != null ?
        $"Der Benutzer {lockedBy.User?.DisplayName ?? "#UNKNOWN#"} verwendet '{name ?? lockedBy.PersistentObject?.ToString() ?? lockedBy.ObjType.Split('.').Last()}' seit {lockedBy.AgeFormattedSince}." :
        $"'{name ?? "Objekt"}' wird verwendet.";

    public static ObjectLock GetLock(PersistentObject obj) => Globals.DataManager.GetEntityWhere<ObjectLock>($"objDataManager = '{obj.DataManager.Name}' AND objType = '{obj.GetType().FullName}' AND objPK = { obj.DataManager.ToSql(obj.PrimaryWhere)}");



    /// <summary>
    /// Locks the object for other users.
    /// </summary>
    /// <returns>True if a lock was obtained</returns>
    public static bool TryLock(PersistentObject obj, out ObjectLock objLock, out ObjectLock lockedBy, DateTime? lockUntil = null) {

      // If the object is persistent, try to lock it.
      if (obj.IsPersistent) {
        // Any existing row for the object wins, whoever owns it.
        lockedBy = GetLock(obj);
        objLock = null;


        if (lockedBy == null) {
          try {
            // If saving fails, the lock is read again, so a row that appeared in the meantime is
            // reported in lockedBy.
            objLock = Globals.DataManager.Create<ObjectLock>();
            objLock.User = Globals.User;
            objLock.Application = Globals.Application;
            objLock.LockDate = DateTime.Now;
            objLock.ObjDataManager = obj.DataManager.Name;
            objLock.ObjType = obj.GetType().FullName;
            objLock.ObjPk = obj.PrimaryWhere;
            objLock.LockUntil = lockUntil;
            objLock._PersistentObject = obj;
            objLock.Save();
          } catch {
            objLock = null;
            lockedBy = GetLock(obj);
          }
        } else {
          // An expired lock is deleted and the attempt is repeated with the lock row now gone.
          if (lockedBy.LockUntil != null && lockedBy.LockUntil < DateTime.Now) {
            lockedBy.Unlock();
            TryLock(obj, out objLock, out lockedBy, lockUntil);
          }else if (lockedBy.User == Globals.User && lockedBy.Application == Globals.Application) {
            objLock = lockedBy;
            lockedBy = null;
            objLock.LockUntil = lockUntil;
            objLock._PersistentObject = obj;
            objLock.Save();
          }
        }
      // If the object is not persistent, create a not persistent lock for view information purposes.
      } else {
        // A lock on an unsaved object is never written, because Save and Delete skip it while
        // NonPersistent is set; it only carries display information.
        objLock = Globals.DataManager.Create<ObjectLock>();
        objLock.User = Globals.User;
        objLock.Application = Globals.Application;
        objLock.LockDate = DateTime.Now;
        objLock.NonPersistent = obj;
        objLock.LockUntil = lockUntil;
        objLock._PersistentObject = obj;
        lockedBy = null;
      }

      // This is false when another user or application holds an unexpired lock.
      return objLock != null;

    }

    /// <summary>
    /// Locks the object for other users.
    /// </summary>
    /// <returns>True if a lock was obtained</returns>
    public static bool Lock(PersistentObject obj, DateTime? lockUntil = null) => TryLock(obj, out ObjectLock objLock, out ObjectLock lockedBy, lockUntil);



    /// <summary>
    /// All locks of the current user will be removed.
    /// </summary>
    public static void ClearLocks(User user) {
      // Deletes by Globals.User, not by the user argument.
      Globals.DataManager.Db.ExecuteStatement($"DELETE FROM ObjectLocks WHERE userId = {Globals.User.Id}");
    }

    /// <summary>
    /// Unlock the object.
    /// </summary>
    public static void Unlock(PersistentObject obj)=> GetLock(obj)?.Unlock();

    public PersistentObject NonPersistent { get; set; }
    public bool IsNonPersistent => NonPersistent != null;


    // Attributes


    [DbColumn(IsPrimaryKey = true, ReadOnly = true, IsGeneratedKey = true)]
    public int Id { get; set; }

    [DbReference]
    public User User { get; set; }

    [DbReference]
    public Application Application { get; set; }

    [DbColumn]
    public DateTime LockDate { get; set; }

    /// <summary>
    /// unlocking date - null for no limit
    /// </summary>
    [DbColumn]
    public DateTime? LockUntil { get; set; }

    [DbColumn]
    public string ObjDataManager { get; set; }

    [DbColumn]
    public string ObjType { get; set; }

    [DbColumn]
    public string ObjPk { get; set; }

    /// <summary>
    /// A lock that only holds display information never reaches the database.
    /// </summary>
    public override void Save(int depth = 0) {
      if (!IsNonPersistent)
        base.Save(depth);
    }

    public override void Delete() {
      if (!IsNonPersistent)
        base.Delete();
    }

    /// <summary>
    /// fetchet object
    /// </summary>
    private PersistentObject _PersistentObject { get; set; } = null;

    /// <summary>
    /// The locked object is loaded once through its data manager and cached; it stays null when the
    /// type or the data manager cannot be resolved.
    /// </summary>
    public PersistentObject PersistentObject {
      get {
        var obj = _PersistentObject;
        if (obj == null && !IsNonPersistent) {
          var dm = DataManager.GetInstance(ObjDataManager);
          var type = ClassTools.GetTypeByName(ObjType);
          if (type != null && dm != null) {
            obj = (PersistentObject)dm.GenerateEntityWhereMethod(type).Invoke(dm, ObjPk);
            _PersistentObject = obj;

          }
        }
        return obj;
      }
    }


    public void Unlock() {

      // If object is not a NonPersistent one, unlock!
      if (!IsNonPersistent) {
        // Another user may release the lock, but a warning is logged.
        if (User != Globals.User)
          Globals.Logger.Warn("ObjectLock", $"The lock from '{User}' on object '{PersistentObject?.ToString() ?? "#NULL#"}' was released by '{Globals.User}'.");
        Delete();
      }
    }


    public TimeSpan Age => DateTime.Now - LockDate;

    /// <summary>
    /// Format the age to a common time representation.
    /// </summary>
    public string AgeFormatted => Age.ToCommon();

    public string AgeFormattedSince => Age.ToCommonSince();

    public string LockDateFormatted => Globals.Translator.FormatDateTime(LockDate);

    /// <summary>
    /// This is shown as a string when there is no expiry.
    /// </summary>
    public object LockUntilFormatted => LockUntil.HasValue ? Globals.Translator.FormatDateTime(LockUntil) : "Keine Begrenzung";

    /// <summary>
    /// Exists an object lock that belongs to me?
    /// </summary>
    public bool IsMyLock => !Deleted && User == Globals.User && (LockUntil == null || LockUntil > DateTime.Now);

    /// <summary>
    /// Update ObjDataManager, ObjType and ObjPk by the NonPersistent object.
    /// </summary>
    public void UpdateLock() {
      // Turns a display-only lock into a stored one once its object has been saved and has a
      // primary key.
      if (IsNonPersistent) {
        ObjDataManager = NonPersistent.DataManager.Name;
        ObjType = NonPersistent.GetType().FullName;
        ObjPk = NonPersistent.PrimaryWhere;
        // Needed!
        NonPersistent = null;
        Save();
      } else {
        throw new Exception("Lock is already persistent");
      }
    }

    /// <summary>
    /// This is true only while the lock row in the database is still this one.
    /// </summary>
    public bool CheckStillLocked() => IsNonPersistent || this == GetLock(PersistentObject);
  }
}
