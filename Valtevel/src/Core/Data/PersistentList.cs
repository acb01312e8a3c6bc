/*
 * A list of persistent objects that saves or deletes each element in order; Delete then empties
 * the list.
 */
using System.Collections.Generic;

namespace Valtevel.Core.Data {
    public class PersistentList<T> : List<T> where T : IPersistent {
        public void Save() {
            foreach (var obj in this) {
                obj.Save();
            }
        }

        public void Delete() {
            foreach (var obj in this) {
                obj.Delete();
            }
            Clear();
        }
    }
}
