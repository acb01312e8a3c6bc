/*
 * Creates and inspects types through reflection. AutoCreate builds an instance of a type from one
 * of its constructors and calls itself for each constructor parameter it has to fill. It falls
 * back to List or Dictionary for the generic collection interfaces and to Activator for value
 * types. CreateInstance invokes the first constructor that CanCall accepts for the given
 * arguments. The remaining helpers test nullability, implemented interfaces and the C# name of a
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Valtevel.Tools;

namespace Valtevel.Extensions {
    public static class ExtendedType {

        public static object AutoCreate(this Type type, string name = null) {
            object result = null;

            // cinfoS is the first public constructor whose parameters all have defaults, which
            // includes a parameterless constructor. cinfoB is the constructor with the fewest
            // parameters.
            var cinfoS = type.GetConstructors().Where(c => c.GetParameters().Where(p => !p.HasDefaultValue).Count() == 0).FirstOrDefault();
            var cinfoB = type.GetConstructors().OrderBy(c => c.GetParameters().Count()).FirstOrDefault();

            // Strings come from Globals.GetString. The prompt is the capitalized parameter name
            // when AutoCreate calls itself, and "Text" otherwise.
            if (type == typeof(string)) {
                result = Globals.GetString(name ?? "Text", "", true);
            }
            else if (cinfoS != null) {
                // Fills every optional parameter with its declared default value.
                result = cinfoS.Invoke(cinfoS.GetParameters().Select(p => p.DefaultValue).ToArray());
            }
            else if (cinfoB != null) {
                var parameterList = new List<object>();
                foreach (var p in cinfoB.GetParameters()) {
                    // Only a parameter of exactly the same type is caught here. A cycle through
                    // other types is not caught.
                    if (type == p.ParameterType) { // that would be an infinite recursion
                        throw new NotImplementedException();
                    }
                    var parameter = AutoCreate(p.ParameterType, p.Name.FirstCharToUpper());
                    // If any argument comes back null, building stops and result stays null.
                    if (parameter != null) {
                        parameterList.Add(parameter);
                    }
                    else {
                        parameterList = null;
                        break;
                    }
                }

                if (parameterList != null) {
                    result = cinfoB.Invoke(parameterList.ToArray());
                }
            }
            else if (type.Name == "ICollection`1") {
                result = typeof(List<>).MakeGenericType(type.GetGenericArguments()).CreateInstance();
            }
            else if (type.Name == "IDictionary`2") {
                result = typeof(Dictionary<,>).MakeGenericType(type.GetGenericArguments()).CreateInstance();
            }
            else if (type.IsValueType) {
                result = Activator.CreateInstance(type);
            }
            else {
                throw new NotImplementedException();
            }

            return result;
        }

        /// <summary>
        /// Instantiate an object
        /// </summary>
        /// <param name="source">The class to instantiate</param>
        /// <param name="parameter">The parameters of the constructor</param>
        /// <returns>The instance of the source type</returns>
        public static object CreateInstance(this Type source, params object[] parameter) {
            object result = null; // With CovariantReturns the return value could be typed like the input type
            var candidates = source.GetConstructors().ToList();
            ConstructorInfo suitableConstructor = null;

            // Takes the first match in GetConstructors order, not the best match.
            foreach (var constructor in candidates) {
                if (constructor.CanCall(parameter.ToList())) {
                    suitableConstructor = constructor;
                    break;
                }
            }

            if (suitableConstructor != null) {
                result = suitableConstructor.Invoke(parameter);
            }
            else {
                throw new Exception("No suitable constructor found");
            }

            return result;
        }

        /// <summary>
        /// True for every reference type and for Nullable&lt;T&gt;. False for other value types
        /// such as int.
        /// </summary>
        public static bool IsNullable(this Type type) {
            return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
        }

		/// <summary>
		/// Looks up the interface by its simple name, so a non-generic IEnumerable or ICollection
		/// is needed for a match.
		/// </summary>
		public static bool IsEnumerableType(this Type type) {
			return (type.GetInterface("IEnumerable") != null);
		}
		public static bool IsCollectionType(this Type type) {
			return (type.GetInterface("ICollection") != null);
		}

		public static string CSharpName(this Type type) => ClassTools.GetCSharpName(type, false);
	}
}
