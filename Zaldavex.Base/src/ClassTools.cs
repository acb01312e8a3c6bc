/*
 * Reflection helpers that find a method by name, return type and exact parameter types, searching
 * a type and then its base classes. GetMethodInfo gathers the candidates. TryGetMethod returns
 * null when nothing matches, while GetMethod throws with a message naming what was missing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace Zaldavex.Base
{
    public class ClassTools
    {

        /// <summary>
        /// Collects the methods declared with this name on the type itself, then recurses up the
        /// base chain until the base is object. Derived declarations therefore come first and win
        /// the match in the callers.
        /// </summary>
        public static List<MethodInfo> GetMethodInfo(Type type, string name)
        {
            List<MethodInfo> output = type.GetTypeInfo().GetDeclaredMethods(name).ToList();

            if (type.GetTypeInfo().BaseType != typeof(object))
            {
                output.AddRange(GetMethodInfo(type.GetTypeInfo().BaseType, name));
            }


            return output;
        }

        /// <summary>
        /// Returns null for a null type or an empty name. Types are compared by equality, so a
        /// method returning a subtype does not match; parameterTypes must be non-null.
        /// </summary>
        public static MethodInfo TryGetMethod(Type type, string methodName, Type returnType, List<Type> parameterTypes)
        {
            MethodInfo output = null;

            if (type != null && !string.IsNullOrEmpty(methodName))
            {
                List<MethodInfo> methods = GetMethodInfo(type, methodName);

                foreach (MethodInfo method in methods)
                {
                    if (method.ReturnType != returnType)
                    {
                        continue;
                    }

                    ParameterInfo[] parameterInfo = method.GetParameters();

                    // SequenceEqual also checks count and order, so (int, string) does not match
                    // (string, int).
                    if (parameterTypes.SequenceEqual(parameterInfo.Select(pt => pt.ParameterType).ToList()))
                    {
                        output = method;
                        break;
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Same search as TryGetMethod, but each failure throws: a null type, an empty name, no
        /// method with that name, or no overload with the signature.
        /// </summary>
        public static MethodInfo GetMethod(Type type, string methodName, Type returnType, List<Type> parameterTypes)
        {
            MethodInfo output = null;

            if (type == null)
            {
                throw new Exception("The type cannot be empty");
            }

            if (string.IsNullOrEmpty(methodName))
            {
                throw new Exception("The method name cannot be empty");
            }

            List<MethodInfo> methods = GetMethodInfo(type, methodName);

            if (methods.Count == 0)
            {
                throw new Exception("No method with the name '" + methodName + "' in the type '" + type.FullName + "' found");
            }

            foreach (MethodInfo method in methods)
            {
                if (method.ReturnType != returnType)
                {
                    continue;
                }

                ParameterInfo[] parameterInfo = method.GetParameters();

                if (parameterTypes.SequenceEqual(parameterInfo.Select(pt => pt.ParameterType).ToList()))
                {
                    output = method;
                    break;
                }
            }

            if (output == null)
            {
                throw new Exception("No method with signature '" + (returnType == null ? "void" : returnType.Name) + " " + methodName + "(" + string.Join(", ", parameterTypes.Select(pt => pt.Name)) + ")' found");
            }

            return output;
        }
    }
}
