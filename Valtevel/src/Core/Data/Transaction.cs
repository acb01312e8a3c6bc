/*
 * Collects objects to be written and writes them later in one pass. Each object is filed by
 * runtime type into an insert queue or an update queue. Save picks the queue from the object's
 * IsPersistent flag or, on request, from a data manager lookup, and skips an object already in
 * that list. Commit saves all inserts before all updates and passes over Organisation objects. It
 * sets ForceUpdate before each save. A failed save either shows an error dialog or is logged, and
 * the loop moves on to the next object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Gui.Forms;

namespace Valtevel.Core.Data {
	#pragma warning disable 612

	public class Transaction {

		public DataManager DataManager { get; set; }

		public Dictionary<Type, List<IPersistent>> Inserts = new Dictionary<Type, List<IPersistent>>();
		public Dictionary<Type, List<IPersistent>> Updates = new Dictionary<Type, List<IPersistent>>();

		public Transaction(DataManager dataManager) {
			this.DataManager = dataManager;
        }

		public void Commit(bool giveFeedback) {

			foreach (var entry in Inserts) {
				var objs = entry.Value;
				foreach (var obj in objs) {
					if (obj is Core.Model.Organisation) {
						continue;
                    }
					try {
						obj.ForceUpdate = true;
						obj.Save();
					} catch (Exception exception) {
						if (giveFeedback) {
							ErrorForm.ShowError("Unable to create object of type " + entry.Key.Name + "!", exception);
                        } else {
							Globals.Logger.LogException(exception);
						}
					}
				}
            }

			foreach (var entry in Updates) {
				var objs = entry.Value;
				foreach (var obj in objs) {
					if (obj is Core.Model.Organisation) {
						continue;
					}

					try {
						obj.ForceUpdate = true;
						obj.Save();
					} catch (Exception exception) {
						if (giveFeedback) {
							ErrorForm.ShowError("Unable to update object of type " + entry.Key.Name + "!", exception);
						} else {
							Globals.Logger.LogException(exception);
						}
					}
				}
			}
		}

		public void Save(IPersistent obj) {
			this.Save(obj, false);
        }

        public void Save(IPersistent obj, bool checkPersistence) {
			var type = obj.GetType();
			// Short-circuiting means the data manager is asked only when checkPersistence is true
			// and the object's own flag reports it as not persistent.
			if (obj.IsPersistent || (checkPersistence && this.DataManager.IsPersistent(obj))) {
				if (!Updates.ContainsKey(type)) {
					Updates[type] = new List<IPersistent>();
				}

				if (!Updates[type].Contains(obj)) {
					Updates[type].Add(obj);
				}
			} else {
				if (!Inserts.ContainsKey(type)) {
					Inserts[type] = new List<IPersistent>();
				}

				if (!Inserts[type].Contains(obj)) {
					Inserts[type].Add(obj);
				}
			}
        }
	}
}
