/*
 * Marks a method or property as reachable through a URI route, optionally under another name.
 */
using System;

namespace Valtevel.Core.Uri
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class UriRoute : Attribute
    {
        private static int NextId = 1;
        public UriRoute()
        {
            Id = NextId++;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public bool AllowRemoteExecution { get; set; }

        /// <summary>
        /// Each instance reports its own Id as TypeId, so instances stay distinct wherever
        /// attributes are compared by TypeId.
        /// </summary>
        public override object TypeId => Id;
    }
}
