using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Valtevel.Extensions
{
    public static class ExtendedMethodBase
    {
        /// <summary>
        /// True when the arguments fit the parameters: not more of them, each assignable (null
        /// only to a type that takes null), and every parameter left out has a default.
        /// </summary>
        public static bool CanCall(this MethodBase method, IList<object> args)
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (args.Count > parameters.Length)
                return false;
            for (int i = 0; i < parameters.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                if (i >= args.Count)
                {
                    if (!parameters[i].IsOptional)
                        return false;
                }
                else if (args[i] == null)
                {
                    if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                        return false;
                }
                else if (!type.IsInstanceOfType(args[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// As CanCall, and the call gives a T (a method's return value, a constructor's object).
        /// </summary>
        public static bool CanCall<T>(this MethodBase method, IList<object> args)
        {
            Type result = method is MethodInfo mi ? mi.ReturnType : method.DeclaringType;
            return typeof(T).IsAssignableFrom(result) && method.CanCall(args);
        }

        /// <summary>
        /// Calls the method (or constructor) with the arguments, the parameters left out taking
        /// their defaults.
        /// </summary>
        public static object InvokeFillDefaults(this MethodBase method, object instance, object[] args)
        {
            ParameterInfo[] parameters = method.GetParameters();
            object[] all = parameters.Select((p, i) => i < args.Length ? args[i] : p.DefaultValue).ToArray();
            return method is ConstructorInfo ci ? ci.Invoke(all) : method.Invoke(instance, all);
        }
    }

    public static class ExtendedMemberInfo
    {
        /// <summary>
        /// The member's name as C# writes it; for methods with their parameter types.
        /// </summary>
        public static string CSharpName(this MemberInfo member)
        {
            switch (member)
            {
                case Type type: return type.CSharpName();
                case PropertyInfo property: return property.CSharpName();
                case MethodBase method: return method.CSharpName(true);
                default: return member.Name;
            }
        }

        public static string CSharpName(this MethodBase method, bool withParameters)
        {
            string name = method is ConstructorInfo ? method.DeclaringType.CSharpName() : method.Name;
            return withParameters ? name + "(" + string.Join(", ", method.GetParameters().Select(p => p.ParameterType.CSharpName())) + ")" : name;
        }
    }
}
