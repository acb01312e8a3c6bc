using System;
using System.Collections.Generic;

namespace Valtevel.Extensions {

	public static class ExtendedDictionary {

		/// <summary>
		/// Gibt den Wert von <paramref name="key"/> zurück. null, wenn es keinen Eintrag gibt.
		/// </summary>
		public static V TryGetValueOrDefault<K, V>(this IDictionary<K, V> dict, K key) {
			V value = default(V);
			// A null dictionary yields default(V), not an exception.
			dict?.TryGetValue(key, out value);
			return value;
		}

		/// <summary>
		/// Gibt den Wert von <paramref name="key"/> zurück. <paramref name="defaultValue"/> wenn es keinen Eintrag gibt.
		/// </summary>
		public static V TryGetValueOrDefault<K, V>(this IDictionary<K, V> dict, K key, V defaultValue) {
			V value;
			// Unlike the overload above, a null dictionary throws here.
			if (!dict.TryGetValue(key, out value)) {
				value = defaultValue;
			}
			return value;
		}

		/// <summary>
		/// Gibt den Wert von <paramref name="key"/> zurück. Wenn es keinen Eintrag gibt, wird dieser mit dem Wert von <paramref name="createValue"/> erstellt.
		/// </summary>
		public static V TryGetValueOrCreate<K, V>(this IDictionary<K, V> dict, K key, V createValue) {
			V value;
			if (!dict.TryGetValue(key, out value)) {
				value = createValue;
				// The value is stored on a miss. createValue is evaluated by the caller even when
				// the key exists.
				dict[key] = value;
			}
			return value;
		}

		/// <summary>
		/// Gibt den Wert von <paramref name="key"/> zurück. Wenn es keinen Eintrag gibt, wird der Rückgabewert von <paramref name="creator"/> zurückgegeben.
		/// </summary>
		public static V TryGetValueOrCreate<K, V>(this IDictionary<K, V> dict, K key, Func<V> creator) {
			V value;
			// The creator only runs on a miss.
			if (!dict.TryGetValue(key, out value)) {
				value = creator();
				dict[key] = value;
			}
			return value;
		}

		/// <summary>
		/// Prüft ob die beiden Dictionaries gleich sind.
		/// </summary>
		public static bool DictionaryEqual<TKey, TValue>(this IDictionary<TKey, TValue> first, IDictionary<TKey, TValue> second, IEqualityComparer<TValue> valueComparer = null) {
			var br = true;
			// Two null dictionaries also compare as not equal.
			if (first == null || second == null || first.Count != second.Count) {
				br = false;
			} else if (first != second) {
				valueComparer = valueComparer ?? EqualityComparer<TValue>.Default;
				foreach (var kvp in first) {
					TValue secondValue;
					if (second.TryGetValue(kvp.Key, out secondValue)) {
						if (!valueComparer.Equals(kvp.Value, secondValue)) {
							br = false;
							break;
						}
					} else {
						br = false;
						break;
					}
				}
			}
			return br;
		}
	}
}
