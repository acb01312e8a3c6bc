using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel
{
    /// <summary>
    /// Small helpers the data, web and TCP code call as extension methods.
    /// </summary>
    internal static class CoreExtensions
    {
        public static long Min(this long a, long b) => a < b ? a : b;

        public static long Max(this long a, long b) => a > b ? a : b;

        /// <summary>
        /// The first item of each key, in the order of the source.
        /// </summary>
        public static IEnumerable<T> Distinct<T, TKey>(this IEnumerable<T> source, Func<T, TKey> key)
        {
            var seen = new HashSet<TKey>();
            return source.Where(item => seen.Add(key(item)));
        }

        public static string Join(this IEnumerable<string> source, string separator) => string.Join(separator, source);

        /// <summary>
        /// Emits code that pushes the Type object of type (typeof(type)).
        /// </summary>
        public static void Load(this System.Reflection.Emit.ILGenerator il, Type type)
        {
            il.Emit(System.Reflection.Emit.OpCodes.Ldtoken, type);
            il.Emit(System.Reflection.Emit.OpCodes.Call, typeof(Type).GetMethod(nameof(Type.GetTypeFromHandle)));
        }
    }
}
