/*
 * Keeps a process-wide registry of URI handlers and of the routable members of each handler type,
 * and dispatches calls to them. Handlers holds handlers by lowercased name. Types caches, per
 * handler type, a UriHandlerType built by reflection from members carrying UriRoute, keyed by
 * route name. A call picks a handler with GetHandler; Route then looks up the method name, takes
 * the first route whose CouldRoute accepts the arguments and invokes it, on the UI thread for
 * control-based handlers. Registration, lookup and routing touch both dictionaries under the Sync
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valtevel.Extensions;

namespace Valtevel.Core.Uri
{
    /// <summary>
    /// Contains everything needed for the ValtevelUri.
    /// </summary>
    public class UriRegister
    {
        /// <summary>
        /// Reserved name that Register refuses with an exception.
        /// </summary>
        public static string GlobalHandlerName = "global";
        public static string ActiveHandlerName = "this";
        /// <summary>
        /// Prepended to the route keys of properties and fields, so a property Count is addressed
        /// as ".Count" and is kept apart from a method route named Count.
        /// </summary>
        public static string MemberInfoPrefix = ".";

        #region Supporting Classes

        /// <summary>
        /// It is necessary to display static classes as Type object.
        /// The UriHandlerName can not be determined.
        /// Ex. MyLib.LibDev.Manifest += Valtevel.Uri+static.LibDev.Manifest.Configure()
        /// </summary>
        /// <remarks>Static handlers must have a default constructor</remarks>
        public abstract class StaticHandler : IUriHandler
        {
            /// <summary>
            /// Create a static handler type
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            public static Type CreateType(Type type) 
                => typeof(StaticHandler<>).MakeGenericType(type);

            /// <summary>
            /// Create an IUriHandler
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            public static IUriHandler Create(Type type) 
                => (IUriHandler)Activator.CreateInstance(CreateType(type));

            /// <summary>
            /// Creates the UriHandlerName based on the type name.
            /// </summary>
            public abstract string UriHandlerName { get; }
            
            /// <summary>
            /// Returns the type of the first generic argument.
            /// </summary>
            public abstract Type Type { get; }
            /// <summary>
            /// True when the wrapped type is a WinForms control, which makes Route marshal the call
            /// onto the main form's thread.
            /// </summary>
            public abstract bool IsGUI { get; }
        }

        public class StaticHandler<T> : StaticHandler
        {
            /// <summary>
            /// Only the simple type name is used, so same-named types in different namespaces share
            /// one key, and Register keeps the first one unless overwrite is set.
            /// </summary>
            public override string UriHandlerName 
                => "static." + Type.Name;
            public override Type Type 
                => typeof(T);
            public override bool IsGUI 
                => typeof(System.Windows.Forms.Control).IsAssignableFrom(typeof(T));
        }

        public class UriHandlerType
        {
            /// <summary>
            /// Maps each route name to every member registered under it; it is a list because
            /// overloads or several attributes can share a name. Lookups are case-sensitive.
            /// </summary>
            public Dictionary<string, List<UriRouteType>> MethodRoutes { get; set; } = new Dictionary<string, List<UriRouteType>>();

            public UriHandlerType(Type type, string name)
            {
                // A StaticHandler never creates an instance of the wrapped type, so only static
                // members are collected for it; other handlers also get instance members.
                var flags = typeof(StaticHandler).IsAssignableFrom(type) ?
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy :
                    BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

                Type = type;
                Name = name;

                // Constructors and methods are keyed by the attribute's Name, or else by the
                // member name, which for a constructor is the reflection name .ctor.
                foreach(var ci in Underlying.GetConstructors(flags))
                    foreach (var ur in ci.GetCustomAttributes<UriRoute>())
                        MethodRoutes.TryGetValueOrCreate(ur.Name ?? ci.Name,
                            () => new List<UriRouteType>()).Add(
                                new UriMethodType(this, ur, ci));

                foreach (var mi in Underlying.GetMethods(flags))
                    foreach (var ur in mi.GetCustomAttributes<UriRoute>())
                        MethodRoutes.TryGetValueOrCreate(ur.Name ?? mi.Name, 
                            () => new List<UriRouteType>()).Add(
                                new UriMethodType(this, ur, mi));

                // Properties and fields get the member prefix in front of the same name choice.
                foreach (var pi in Underlying.GetProperties(flags))
                    foreach (var ur in pi.GetCustomAttributes<UriRoute>())
                        MethodRoutes.TryGetValueOrCreate(MemberInfoPrefix + (ur.Name ?? pi.Name), 
                            () => new List<UriRouteType>()).Add(
                                new UriMemberType(this, ur, pi));

                foreach (var fi in Underlying.GetFields(flags))
                    foreach (var ur in fi.GetCustomAttributes<UriRoute>())
                        MethodRoutes.TryGetValueOrCreate(MemberInfoPrefix + (ur.Name ?? fi.Name),
                            () => new List<UriRouteType>()).Add(
                                new UriMemberType(this, ur, fi));
            }

            /// <summary>
            /// If the type is a StaticHandler than the generic argument has to be returned.
            /// </summary>
            public Type Underlying 
                => typeof(StaticHandler).IsAssignableFrom(Type) ? Type.GetGenericArguments()[0] : Type;
            /// <summary>
            /// Type of the uri handler instance
            /// </summary>
            public Type Type { get; set; }
            /// <summary>
            /// Name of the uri handler
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// Only routes registered under exactly the argument's MethodName are considered,
            /// filtered by whether each one accepts the argument values; an unknown name yields an
            /// empty sequence.
            /// </summary>
            public IEnumerable<UriRouteType> GetRoutes(UriArgument uriArgument) 
                => MethodRoutes.TryGetValue(uriArgument.MethodName, out List<UriRouteType> methodTypes)
                    ? methodTypes.Where(urt => urt.CouldRoute(uriArgument))
                    : Enumerable.Empty<UriRouteType>();

            public bool CouldRoute(UriArgument uriArgument) 
                => GetRoutes(uriArgument).Any(urt => urt.CouldRoute(uriArgument));

            /// <summary>
            /// ToString override
            /// </summary>
            /// <returns></returns>
            public override string ToString() => $"{Name} - {MethodRoutes.Count} Route(n)"; 
        }

        /// <summary>
        /// One routable member. CouldRoute tests whether a UriArgument fits it, and Route performs
        /// the access against a handler instance. The generic forms take a target result type T.
        /// </summary>
        public abstract class UriRouteType
        {
            public UriRegister.UriHandlerType UriHandlerType { get; set; }
            public UriRoute UriRoute { get; set; }

            public UriRouteType(UriHandlerType uriHandlerType, UriRoute uriRoute)
            {
                UriHandlerType = uriHandlerType;
                UriRoute = uriRoute;
            }

            public abstract bool CouldRoute(UriArgument uriArgument);
            public abstract bool CouldRoute<T>(UriArgument uriArgument);
            public abstract object Route(IUriHandler handler, UriArgument uriArgument);
            public abstract T Route<T>(IUriHandler handler, UriArgument uriArgument);
        }

        public class UriMethodType : UriRouteType
        {
            public MethodBase MethodBase { get; set; }

            public UriMethodType(UriHandlerType uriHandlerType, UriRoute uriRoute, MethodBase mb)
                : base(uriHandlerType, uriRoute)
            {
                MethodBase = mb;
            }

            /// <summary>
            /// Matching is delegated to CanCall, which tests the method against the argument's
            /// MethodParam values.
            /// </summary>
            public override bool CouldRoute(UriArgument uriArgument)
                => MethodBase.CanCall(uriArgument.MethodParam);
            public override bool CouldRoute<T>(UriArgument uriArgument)
                => MethodBase.CanCall<T>(uriArgument.MethodParam);
            /// <summary>
            /// Static methods get a null target; everything else runs on the passed handler.
            /// </summary>
            public override object Route(IUriHandler handler, UriArgument uriArgument)
                => MethodBase.InvokeFillDefaults(
                            MethodBase.IsStatic ? null : handler, 
                                uriArgument.MethodParam.ToArray());
            public override T Route<T>(IUriHandler handler, UriArgument uriArgument)
                => (T)Route(handler, uriArgument);

            /// <summary>
            /// Equality and hashing use the method handle, so entries built for the same method
            /// compare equal even when they belong to different handler types.
            /// </summary>
            public override bool Equals(object obj)
                => (obj as UriMethodType)?.MethodBase.MethodHandle == MethodBase.MethodHandle;
            public override int GetHashCode()
                => MethodBase.MethodHandle.GetHashCode();
        }

        public class UriMemberType : UriRouteType
        {
            public MemberInfo MemberInfo { get; set; }

            public UriMemberType(UriHandlerType uriHandlerType, UriRoute uriRoute, MemberInfo mi)
                : base(uriHandlerType, uriRoute)
            {
                MemberInfo = mi;
            }

            public Type Type 
                => (MemberInfo as PropertyInfo)?.PropertyType ?? 
                    (MemberInfo as FieldInfo)?.FieldType;

            /// <summary>
            /// With no parameter the member is read, and a property needs a getter. With one
            /// parameter it is written: the value must be null for a nullable type or assignable to
            /// the member type, and a property needs a setter. Non-public accessors count. More
            /// than one parameter throws instead of returning false, and the exception leaves any
            /// caller that is scanning handlers.
            /// </summary>
            public override bool CouldRoute(UriArgument uriArgument)
            {
                bool match = true;
                if (uriArgument.MethodParam.Count > 1)
                    throw new Exception("Too many parameters");
                if (uriArgument.MethodParam.Count == 1)
                {
                    var value = uriArgument.MethodParam[0];
                    match &= value == null && Type.IsNullable() || value != null && Type.IsAssignableFrom(value.GetType());
                    if (MemberInfo is PropertyInfo)
                        match &= (MemberInfo as PropertyInfo).GetSetMethod(true) != null;
                }
                else
                {
                    if (MemberInfo is PropertyInfo)
                        match &= (MemberInfo as PropertyInfo).GetGetMethod(true) != null;
                }
                return match;
            }

            /// <summary>
            /// Also requires the member type to be assignable to T, because Route&lt;T&gt; casts
            /// the value it reads.
            /// </summary>
            public override bool CouldRoute<T>(UriArgument uriArgument)
            {
                bool match = CouldRoute(uriArgument);
                match &= typeof(T).IsAssignableFrom(Type);
                return match;
            }

            /// <summary>
            /// Follows the same split as CouldRoute: one parameter writes the member and returns
            /// null, and no parameter reads it. Static members are accessed without a target,
            /// judged for properties by the accessor in use.
            /// </summary>
            public override object Route(IUriHandler handler, UriArgument uriArgument)
            {
                object result = null;
                if (uriArgument.MethodParam.Count > 1)
                    throw new Exception("Too many parameters");
                if (uriArgument.MethodParam.Count == 1)
                {
                    if (MemberInfo is PropertyInfo)
                    {
                        var pi = (MemberInfo as PropertyInfo);
                        pi.SetValue(pi.GetSetMethod(true).IsStatic ? null : handler, uriArgument.MethodParam[0]);
                    }
                    else if (MemberInfo is FieldInfo)
                    {
                        var fi = (MemberInfo as FieldInfo);
                        fi.SetValue(fi.IsStatic ? null : handler, uriArgument.MethodParam[0]);
                    }
                    else
                        throw new Exception("Unknown Type");
                }
                else
                {
                    if (MemberInfo is PropertyInfo)
                    {
                        var pi = (MemberInfo as PropertyInfo);
                        result = pi.GetValue(pi.GetGetMethod(true).IsStatic ? null : handler);
                    }
                    else if (MemberInfo is FieldInfo)
                    {
                        var fi = (MemberInfo as FieldInfo);
                        result = fi.GetValue(fi.IsStatic ? null : handler);
                    }
                    else
                        throw new Exception("Unknown Type");
                }
                return result;
            }

            public override T Route<T>(IUriHandler handler, UriArgument uriArgument)
                => (T)Route(handler, uriArgument);
        }
        #endregion




        #region handler / name register
        /// <summary>
        /// Guards Handlers and Types.
        /// </summary>
        private static object Sync = new object();

        /// <summary>
        /// Handler instances keyed by lowercased UriHandlerName.
        /// </summary>
        private static Dictionary<string, IUriHandler> Handlers { get; set; } = new Dictionary<string, IUriHandler>();

        /// <summary>
        /// Reflected route metadata per handler runtime type, created lazily on first use.
        /// </summary>
        private static Dictionary<Type, UriHandlerType> Types { get; set; } = new Dictionary<Type, UriHandlerType>();

        /// <summary>
        /// Runs once before UriRegister is first used. An assembly whose GetTypes throws is skipped
        /// entirely. Every matching non-generic type is registered through a StaticHandler wrapper,
        /// which gives names such as static.mytype after lowercasing.
        /// </summary>
        static UriRegister()
        {
            var types = new List<Type>();
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                try
                {
                    types.AddRange(a.GetTypes().Where(p => typeof(IUriHandler).IsAssignableFrom(p) && !typeof(StaticHandler).IsAssignableFrom(p)));
                }
                catch { }

            // Generic definitions are excluded because StaticHandler<T> needs a closed type
            // argument.
            foreach(var t in types.Where(t => !t.IsGenericType))
                Register(StaticHandler.Create(t));
        }

        /// <summary>
        /// With isStatic the type is first turned into its StaticHandler wrapper type, since that
        /// is the type registered at startup; returns null when the type has no metadata.
        /// </summary>
        public static string GetName(Type type, bool isStatic = false)
        {
            lock (Sync)
            {
                if (isStatic)
                    type = StaticHandler.CreateType(type);
                var handler = Types.TryGetValueOrDefault(type);
                return handler?.Name;
            }
        }

        /// <summary>
        /// Register a IUriHandler
        /// </summary>
        /// <param name="handler">IUriHandler</param>
        public static void Register(IUriHandler handler, bool overwrite = false)
        {
            if (handler.UriHandlerName == GlobalHandlerName)
                throw new Exception($"The name '{GlobalHandlerName}' cannot be used");
            lock (Sync)
            {
                // An existing name is replaced only when overwrite is set. The type metadata is
                // created once per handler type and keeps the name it was first built with.
                if (!Handlers.ContainsKey(handler.UriHandlerName.ToLower()) | overwrite)
                {
                    Handlers[handler.UriHandlerName.ToLower()] = handler;
                    Types.TryGetValueOrCreate(handler.GetType(), () => new UriHandlerType(handler.GetType(), handler.UriHandlerName.ToLower()));
                }
            }
        }

        /// <summary>
        /// Builds and caches the metadata on demand when the handler type has none yet.
        /// </summary>
        public static UriHandlerType GetHandler(IUriHandler handler) 
            => Types.TryGetValueOrCreate(handler.GetType(), () => new UriHandlerType(handler.GetType(), handler.UriHandlerName));

        public static IEnumerable<UriRouteType> GetRoutes(IUriHandler handler, UriArgument uriArgument) =>
            GetHandler(handler).GetRoutes(uriArgument);

        public static bool CouldRoute(IUriHandler handler, UriArgument uriArgument) =>
            GetHandler(handler).CouldRoute(uriArgument);

        /// <summary>
        /// Determine the best IUriHandler for a ValtevelUri.
        /// </summary>
        /// <param name="uriArgument">UriArgument</param>
        /// <returns>IUriHandler with highest priority</returns>
        public static IUriHandler GetHandler(UriArgument uriArgument)
        {
            IUriHandler result = null;

            lock (Sync)
            {
                // Collects every registered handler that can route the argument.
                var handlers = new List<IUriHandler>();
                foreach (var handler in Handlers.Values)
                    if (CouldRoute(handler, uriArgument))
                        handlers.Add(handler);

                // No candidates gives null, and one gives that handler. Several are accepted only
                // when all their matching routes are the same per AllTheSame, and then the first
                // in dictionary order is returned; otherwise the request is ambiguous and the
                // result is null.
                if (handlers.Count == 0)
                    result = null;
                else if (handlers.Count == 1)
                    result = handlers.First();
                else if (handlers.SelectMany(h => GetRoutes(h, uriArgument)).AllTheSame())
                    result = handlers.First();
                else
                    result = null;
            }

            return result;
        }

        /// <summary>
        /// Returns one copy of the argument, made with CopyHandler, for each registered handler
        /// that could route it; the list is empty when none can.
        /// </summary>
        public static List<UriArgument> GetValidArguments(UriArgument uriArgument)
        {
            var uriArguments = new List<UriArgument>();

            lock (Sync)
            {
                var handlers = new List<IUriHandler>();
                foreach (var handler in Handlers.Values)
                    if (CouldRoute(handler, uriArgument))
                        uriArguments.Add(uriArgument.CopyHandler(handler));
            }

            return uriArguments;
        }

        /// <summary>
        /// Get an IUriHandler of a specified name/type
        /// </summary>
        /// <param name="name">HandlerName/Type</param>
        /// <returns>The found handler or null</returns>
        public static IUriHandler GetHandler(string name)
        {
            // Names are lowercased, so the lookup ignores case.
            lock (Sync)
                return Handlers.TryGetValueOrDefault(name.ToLower());
        }

        #endregion

        #region Clientsite Routing
        /// <summary>
        /// Creates metadata on the fly for an unregistered handler type. The dictionary indexer
        /// throws KeyNotFoundException when no route has the method name, while a name whose routes
        /// all reject the arguments ends in "No route found".
        /// </summary>
        public static object Route(IUriHandler handler, UriArgument uriArgument)
        {
            if (handler == null)
                throw new ArgumentException($"No module found for execution");

            object result = null;

            UriRouteType route = null;
            UriHandlerType type;
            lock (Sync)
            {
                type = Types.TryGetValueOrCreate(handler.GetType(), () => new UriHandlerType(handler.GetType(), handler.UriHandlerName.ToLower()));
                // Only the first accepting route in registration order is used; the lock is
                // released before the call, so the routed member runs outside Sync.
                route = type.MethodRoutes[uriArgument.MethodName].FirstOrDefault(urt => urt.CouldRoute(uriArgument));
            }

            // GUI static handlers run through InvokeIfRequired on Globals.ValtevelForm when it
            // exists, and handlers that are controls run through their own InvokeIfRequired; the
            // closure writes the returned value into result.
            if (route != null)
                if ((handler as StaticHandler)?.IsGUI == true)
                {
                    if (Globals.ValtevelForm != null)
                        Globals.ValtevelForm.InvokeIfRequired(() => result = route.Route(handler, uriArgument));
                    else
                        result = route.Route(handler, uriArgument);
                }
                else if (handler is Control)
                    (handler as Control).InvokeIfRequired(() => result = route.Route(handler, uriArgument));
                else
                    result = route.Route(handler, uriArgument);
            else
                throw new Exception("No route found");

            return result;
        }

        /// <summary>
        /// Same flow as Route, except that routes are chosen with CouldRoute&lt;T&gt; and the
        /// result is cast to T.
        /// </summary>
        public static T Route<T>(IUriHandler handler, UriArgument uriArgument)
        {
            if (handler == null)
                throw new ArgumentException($"No module found for execution");

            T result = default(T);

            UriRouteType route = null;
            UriHandlerType type;
            lock (Sync)
            {
                type = Types.TryGetValueOrCreate(handler.GetType(), () => new UriHandlerType(handler.GetType(), handler.UriHandlerName.ToLower()));
                route = type.MethodRoutes[uriArgument.MethodName].FirstOrDefault(urt => urt.CouldRoute<T>(uriArgument));
            }

            if (route != null)
                if ((handler as StaticHandler)?.IsGUI == true)
                {
                    if (Globals.ValtevelForm != null)
                        Globals.ValtevelForm.InvokeIfRequired(() => result = route.Route<T>(handler, uriArgument));
                    else
                        result = route.Route<T>(handler, uriArgument);
                }
                else if (handler is Control)
                    (handler as Control).InvokeIfRequired(() => result = route.Route<T>(handler, uriArgument));
                else
                    result = route.Route<T>(handler, uriArgument);
            else
                throw new Exception("No route found");

            return result;
        }
        #endregion
    }
}
