/*
 * Adds a sequence to a HashSet item by item, so duplicates are skipped without error.
 */
using System.Collections.Generic;

namespace Valtevel.Extensions {

	public static class ExtendedHashSet {

		public static void AddRange<T>(this HashSet<T> hashset, IEnumerable<T> entries) {
			foreach (var e in entries) {
				hashset.Add(e);
			}
		}
	}
}
