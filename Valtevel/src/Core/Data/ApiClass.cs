/*
 * Attribute for classes that carries a name and a description.
 */
using System;

namespace Valtevel.Core.Data
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ApiClass : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
