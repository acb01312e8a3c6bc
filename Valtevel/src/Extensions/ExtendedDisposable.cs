/*
 * Ties disposables to owner objects through one shared static map that holds a weak reference to
 * each owner. Watch replaces an existing entry, while TryWatch keeps an existing one and returns
 * false. The parameterless DisposeIfNotAlive sweeps the map and disposes each entry whose owner
 * has been collected.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Valtevel.Extensions {

	public static class ExtendedDisposable {
		public static ConcurrentDictionary<IDisposable, WeakReference> Watches = new ConcurrentDictionary<IDisposable, WeakReference>();

		public static void DisposeIfNotAlive() {
			foreach (var kvp in Watches.ToList()) {
				if (!kvp.Value.IsAlive) {
					WeakReference w;
					// Only the caller whose TryRemove succeeds disposes, so overlapping sweeps
					// dispose an entry once.
					if (Watches.TryRemove(kvp.Key, out w)) {
						kvp.Key.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Watch Disposable. If object not alive, Disposable will disposed.
		/// </summary>
		public static void Watch(this IDisposable disposable, object obj) {
			Watches[disposable] = new WeakReference(obj);
		}

		public static bool TryWatch(this IDisposable disposable, object obj) {
			return Watches.TryAdd(disposable, new WeakReference(obj));
		}

		public static void DisposeIfNotAlive(this IDisposable disposable) {
			WeakReference target;
			var ok = Watches.TryGetValue(disposable, out target);
			// A disposable that was never watched is disposed as well.
			if (!ok || !target.IsAlive) {
				if (ok) {
					WeakReference w;
					Watches.TryRemove(disposable, out w);
				}
				disposable.Dispose();
			}
		}

		public static void DisposeIfOwner(this IDisposable disposable, object obj) {
			WeakReference target;
			var ok = Watches.TryGetValue(disposable, out target);
			// The owner is matched by reference.
			if (target?.Target == obj) {
				WeakReference w;
				Watches.TryRemove(disposable, out w);
				disposable.Dispose();
			}
		}

		public static void Unwatch(this IDisposable disposable) {
			WeakReference target;
			Watches.TryRemove(disposable, out target);
		}

		public static void UnwatchAndDispose(this IDisposable disposable) {
			WeakReference target;
			Watches.TryRemove(disposable, out target);
			disposable.Dispose();
		}
	}
}
