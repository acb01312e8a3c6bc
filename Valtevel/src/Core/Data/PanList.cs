/*
 * List of persistent items that can delete every item and then empty itself.
 */
using System.Collections.Generic;

namespace Valtevel.Core.Data {
    public class PanList<T> : List<T> where T : IPersistent {
        public void ClearData() {
            foreach(var item in this) {
                item.Delete();
            }
            // Cleared only after the loop, because changing a List during foreach throws.
            this.Clear();
        }
    }
}
