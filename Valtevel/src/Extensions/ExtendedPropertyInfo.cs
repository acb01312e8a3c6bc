/*
 * Reflection helpers for properties: detecting setters whose IL matches a minimal fixed shape,
 * reading a property's name, and telling whether a property is static.
 */
using System.Linq;
using System.Reflection;

namespace Valtevel.Extensions
{
    public static class ExtendedPropertyInfo
    {
        public static bool HasSimpleSetMethod(this PropertyInfo info)
        {
            // Passing true includes non-public setters, so a private setter is still examined.
            var method = info.GetSetMethod(true);

            //does this property even have a writeable setter?
            if (method == null)
                return false;

            // GetMethodBody returns null for abstract or extern setters.
            var methodBody = method.GetMethodBody();
            if (methodBody == null)
                return false;
            var methodBodyBytes = methodBody.GetILAsByteArray();

            // The setter qualifies only if its IL is exactly 7 or 8 bytes long and matches fixed
            // bytes at its first positions and its last byte. Any extra instruction changes the
            // length and gives false.
            return
                //static method
                (methodBodyBytes.Length == 7 && methodBodyBytes[0] == 0x02 && methodBodyBytes[1] == 0x80 && methodBodyBytes[6] == 0x2A)
                //instance method
                || (methodBodyBytes.Length == 8 && methodBodyBytes[0] == 0x02 && methodBodyBytes[1] == 0x03 && methodBodyBytes[2] == 0x7D && methodBodyBytes[7] == 0x2A);
        }

        public static string CSharpName(this PropertyInfo info)
        {
            string name = info.Name;

            return name;
        }

        /// <summary>
        /// Checks every accessor, including non-public ones; the property counts as static if any
        /// of them is.
        /// </summary>
        public static bool IsStatic(this PropertyInfo info)
            => info.GetAccessors(true).Any(a => a.IsStatic);
    }
}
