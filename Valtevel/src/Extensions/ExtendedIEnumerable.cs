using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Extensions
{
    public static class ExtendedIEnumerable
    {
        /// <summary>
        /// The items and their direct children.
        /// </summary>
        public static IEnumerable<T> SelfAndChildren<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> childrenFunc)
            => source.SelectMany(item => new[] { item }.Concat(childrenFunc(item) ?? Enumerable.Empty<T>()));

        /// <summary>
        /// The items and all their descendants, depth first.
        /// </summary>
        public static IEnumerable<T> SelfAndAll<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> childrenFunc)
        {
            foreach (T item in source)
            {
                yield return item;
                foreach (T descendant in SelfAndAll(childrenFunc(item) ?? Enumerable.Empty<T>(), childrenFunc))
                    yield return descendant;
            }
        }

        /// <summary>
        /// True when all items equal the first (also for no items).
        /// </summary>
        public static bool AllTheSame<T>(this IEnumerable<T> source)
        {
            using (IEnumerator<T> e = source.GetEnumerator())
            {
                if (!e.MoveNext())
                    return true;
                T first = e.Current;
                while (e.MoveNext())
                    if (!EqualityComparer<T>.Default.Equals(first, e.Current))
                        return false;
                return true;
            }
        }
    }
}
