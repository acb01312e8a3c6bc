/*
 * Adds a revision history to a persistent object: each qualifying save or delete writes a
 * RevisionObj recording user, date, action, revision number and a text diff. Each record is tied
 * to the object by its full type name and WHERE text. Revisions loads that history lazily through
 * Globals.DataManager, and FullRevisions adds the histories of items held in revisionable
 * persistent lists. RefreshRevisions drops both caches. Save raises Revision before the object row
 * is written and saves the record once the key is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valtevel.Core.Model;

namespace Valtevel.Core.Data
{
    public class RevisionableObject : PersistentObject
    {
        /// <summary>
        /// 1 after the first revisioned insert, plus one on each later revisioned save; a delete
        /// records the current value unchanged.
        /// </summary>
        [DbColumn]
        public int Revision { get; set; }
        private List<RevisionObj> _FullRevisions { get; set; }
        private List<RevisionObj> _Revisions { get; set; }
        public string TransactionRemark { get; set; }

        public RevisionableObject() : base()
        {
        }

        public void RefreshRevisions()
        {
            // The next read of Revisions or FullRevisions queries the database again.
            _Revisions = null;
            _FullRevisions = null;
        }

        public List<RevisionObj> Revisions
        {
            get
            {
                if (_Revisions == null)
                {
                    string type = GetType().FullName;
                    string pri = PrimaryWhere;
                    // Records match by exact type name and WHERE text, so an object whose type
                    // name or key text changes no longer finds its earlier records. Ordering by Id
                    // puts the oldest record first.
                    _Revisions = Globals.DataManager.GetWhere<RevisionObj>("objType = " + PrimaryKey.ToSql(type) + " AND objPK = " + PrimaryKey.ToSql(pri)).OrderBy(r => r.Id).ToList();
                    foreach (var r in _Revisions)
                    {
                        r.Owner = this;
                    }
                }
                return _Revisions;
            }
        }

        public List<RevisionObj> FullRevisions
        {
            get
            {
                if (_FullRevisions == null)
                {
                    _FullRevisions = new List<RevisionObj>();
                    foreach (var r in Revisions)
                    {
                        _FullRevisions.Add(r);
                    }
                    // Only lists whose key is flagged Revisionable are included; each of their
                    // items is cast to RevisionableObject.
                    foreach (var pl in PersistentLists.Where(k => k.Key.Revisionable).ToList())
                    {
                        foreach (RevisionableObject o in pl.Value)
                        {
                            foreach (var r in o.Revisions)
                            {
                                _FullRevisions.Add(r);
                            }
                        }
                    }
                }
                return _FullRevisions;
            }
        }

        public RevisionObj Created { get => Revisions.FirstOrDefault(); }

        /// <summary>
        /// The newest record other than the first; null while the object has only its creation
        /// record.
        /// </summary>
        public RevisionObj LastChange { get => Revisions.LastOrDefault(key => key != Created); }

        /// <summary>
        /// Delegates to the shared RevisionTransaction; Save and Delete attach
        /// RevisionTransaction.Instance to each record they create.
        /// </summary>
        public void BeginTransaction(string remark)
        {
            RevisionTransaction.Begin(remark);
        }

        public void EndTransaction()
        {
            RevisionTransaction.End();
        }

        /// <summary>
        /// One line per changed property, skipping Revision, with eight ';'-terminated fields: diff
        /// key, property name, property type, PropType, RefDb, RefColumn, old SQL value and new SQL
        /// value.
        /// </summary>
        public string Changes
        {
            get
            {
                string s = "";
                var changes = GetDiff();
                foreach (var t in changes)
                {
                    string name = t.Key;
                    if (name == "Revision") continue;
                    var value = t.Value;
                    s += name + ";";
                    s += value.Property.Name + ";";
                    s += value.Property.PropertyType.FullName + ";";
                    s += value.PropType + ";";
                    s += value.RefDb + ";";
                    s += value.RefColumn + ";";
                    // Newlines and semicolons inside values are replaced by placeholders, so a
                    // stored record still splits cleanly into lines and fields; 'a;b' is stored as
                    // 'a<SEMIKOLON>b'.
                    s += this.DataManager.ToSql(value.OldValue, null).Replace("\n", "<CONST_NEWLINE>").Replace(";", "<SEMIKOLON>") + ";";
                    s += this.DataManager.ToSql(value.NewValue, null).Replace("\n", "<CONST_NEWLINE>").Replace(";", "<SEMIKOLON>") + ";";
                    s += "\n";
                }
                return s;
            }
        }

        public bool RevisioningEnabled { get; set; } = true;

        public override void Save(int depth = 0)
        {
            string chg = null;
            // chg is assigned only when IsDirty is true; a forced update or a pending remark also
            // writes a record even with no diff.
            if (RevisioningEnabled && ((IsDirty && !String.IsNullOrEmpty(chg = Changes)) || ForceUpdate || TransactionRemark != null))
            {
                bool isPersistent = IsPersistent;
                RevisionObj r = Globals.DataManager.Create<RevisionObj>(true);
                // Set before base.Save so the new number is written with the row.
                Revision = isPersistent ? (Revision + 1) : 1;
                r.Transaction = RevisionTransaction.Instance;
                r.User = Globals.User;
                r.RevisionNo = Revision;
                r.RevisionDate = DateTime.Now;
                r.ObjDataManager = this.DataManager.Name;
                r.ObjType = this.GetType().FullName;
                r.UserAction = isPersistent ? "UPDATE" : "INSERT";
                // The diff is taken before base.Save writes the object.
                r.Changes = chg ?? Changes;
                r.Owner = this;
                base.Save(depth);
                // Read after base.Save because a generated key exists only after the insert.
                r.ObjPK = this.PrimaryWhere;
                r.Save(0);
                // Appended only when the history is already loaded; otherwise the next lazy load
                // reads the record from the database.
                if (_Revisions != null) Revisions.Add(r);
                this.TransactionRemark = null;
            }
            else base.Save(depth);
        }

        public override void Delete()
        {
            // A non-persistent object is neither deleted nor recorded.
            if (IsPersistent)
            {
                // The record is filled before base.Delete so PrimaryWhere and Revision are read
                // while the row still exists; it is saved after the row is gone.
                RevisionObj r = null;
                if (RevisioningEnabled)
                {
                    r = Globals.DataManager.Create<RevisionObj>(true);
                    r.Transaction = RevisionTransaction.Instance;
                    r.User = Globals.User;
                    r.RevisionNo = Revision;
                    r.RevisionDate = DateTime.Now;
                    r.ObjDataManager = this.DataManager.Name;
                    r.ObjType = this.GetType().FullName;
                    r.ObjPK = this.PrimaryWhere;
                    r.UserAction = "DELETE";
                    r.Changes = "";
                    r.Owner = this;
                }
                base.Delete();
                if (RevisioningEnabled)
                {
                    r.Save(0);
                    if (_Revisions != null) Revisions.Add(r);
                }
            }
        }
    }

}
