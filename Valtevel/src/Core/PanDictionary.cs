/*
 * ConcurrentDictionary whose Add and Remove never throw: a duplicate key keeps the existing value,
 * and a missing key is ignored.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Valtevel.Core {
    public class PanDictionary<T, V> : ConcurrentDictionary<T, V> {
        // Members

        private object Mutex = new object();

        // Methods

        public void Add(T key, V value) {
            this.TryAdd(key, value);
        }

        new public void Remove(T key) {
            V value;

            this.TryRemove(key, out value);
        }

        public bool ContainsValue(V value) {
            bool contains = false;

            // The lock only orders ContainsValue calls among themselves; Add and Remove do not
            // take it.
            lock(Mutex) {
                contains = this.Values.Contains(value);
            }

            return contains;
        }
    }
}
