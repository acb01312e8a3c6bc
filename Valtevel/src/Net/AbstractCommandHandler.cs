/*
 * Dispatches a PanRequest to a public method of the concrete handler subclass by reflection,
 * matching the method name and the runtime types of the arguments. Handle first looks for an
 * overload that takes the calling IServiceUser as its first parameter, then for one that takes
 * only the request arguments. FindCommandMethod limits the callable methods to those declared on
 * subclasses. Each call is timed through PerformanceTools and, on failure, wrapped in a
 * descriptive exception. ServiceUser reads the user that ListeningClientThread registered for the
 * current thread, so it only resolves on a client thread after login.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Valtevel.Net
{
    public abstract class AbstractCommandHandler : IPanCommandHandler
    {
        public abstract string Name { get; }

        public PanApplicationListener Owner { get; set; }

        /// <summary>
        /// Throws from the dictionary indexer when the current thread has no registered user, for
        /// example when called outside a ListeningClientThread.
        /// </summary>
        public IServiceUser ServiceUser
        {
            get
            {
                return ListeningClientThread.ThreadUsers[System.Threading.Thread.CurrentThread.ManagedThreadId];
            }            
        }

        public object Handle(IServiceUser user, PanRequest cmd)
        {
            // These build two parallel signatures: paramTypes/paramObjects with the user
            // prepended, and paramOTypes/paramOObjects with the arguments alone. For a request
            // Add(5, "x") these are (IServiceUser, Int32, String) and (Int32, String).
            List<Type> paramTypes = new List<Type>();
            List<Type> paramOTypes = new List<Type>();
            List<object> paramObjects = new List<object>();
            List<object> paramOObjects = new List<object>();
            paramTypes.Add(typeof(IServiceUser));
            paramObjects.Add(user);

            foreach (object o in cmd.Parameters)
            {
                // Serialized persistent objects are unwrapped, so the lookup uses the persistent
                // type and the method receives the live object. A null entry throws at GetType
                // before any lookup.
                if (o is SerializedPersistentObject)
                {
                    PersistentObject pObj = ((SerializedPersistentObject)o).PersistentObject;
                    paramTypes.Add(pObj.GetType());
                    paramOTypes.Add(pObj.GetType());
                    paramObjects.Add(pObj);
                    paramOObjects.Add(pObj);
                }
                else
                {
                    paramTypes.Add(o.GetType());
                    paramOTypes.Add(o.GetType());
                    paramObjects.Add(o);
                    paramOObjects.Add(o);
                }
            }
            object result;
            PerformanceTools.Start("CommandHandler-Handle" + cmd.Method);
            try
            {
                // When both overloads exist, the one that takes the user wins.
                MethodInfo mi = FindCommandMethod(cmd.Method, paramTypes.ToArray());
                if (mi != null)
                {
                    result = mi.Invoke(this, paramObjects.ToArray());
                }
                else
                {
                    mi = FindCommandMethod(cmd.Method, paramOTypes.ToArray());
                    if (mi != null)
                    {
                        result = mi.Invoke(this, paramOObjects.ToArray());
                    }
                    else
                    {
                        throw new Exception("Method not found");
                    }
                }
                PerformanceTools.Stop("CommandHandler-Handle" + cmd.Method, false);
            }
            catch (Exception e)
            {
                PerformanceTools.Stop("CommandHandler-Handle" + cmd.Method, true);
                // The message lists the argument types without the user; the inner exception is
                // whatever Invoke or the lookup threw.
                throw new Exception(String.Format("Error while invoking {0}({1}) on {2}:{3}", cmd.Method, String.Join(", ", paramOTypes), Name, GetType()), e);
            }
            return result;
        }

        public string GetName()
        {
            return Name;
        }

        /// <summary>
        /// Rejects property accessors and operators (IsSpecialName), members declared on
        /// AbstractCommandHandler itself such as Handle and GetName, and members inherited from
        /// outside the hierarchy such as object.ToString. Only subclass methods are reachable by
        /// name.
        /// </summary>
        private MethodInfo FindCommandMethod(string method, Type[] types)
        {
            MethodInfo mi = this.GetType().GetMethod(method, types);
            if (mi == null || mi.IsSpecialName
                || mi.DeclaringType == typeof(AbstractCommandHandler)
                || !typeof(AbstractCommandHandler).IsAssignableFrom(mi.DeclaringType))
            {
                return null;
            }
            return mi;
        }
    }
}
