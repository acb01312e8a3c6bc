/*
 * Records each assembly loaded into the current application domain under its full name, and hands
 * a recorded one back when the runtime cannot resolve that name itself. Init creates the
 * dictionary and subscribes both handlers, and it must run before either handler can fire.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace Valtevel.Tools
{
    public static class AssemblyLocator
    {
        static ConcurrentDictionary<string, Assembly> Assemblies;

        public static void Init()
        {
            if(Assemblies == null)
            {
                Assemblies = new ConcurrentDictionary<string, Assembly>();
                AppDomain.CurrentDomain.AssemblyLoad += CurrentDomain_AssemblyLoad;
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            }
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly assembly = null;
            // A miss leaves assembly null, which tells the runtime that this handler could not
            // resolve the name.
            Assemblies.TryGetValue(args.Name, out assembly);
            return assembly;
        }

        private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            var assembly = args.LoadedAssembly;
            Assemblies[assembly.FullName] = assembly;
        }
    }
}
