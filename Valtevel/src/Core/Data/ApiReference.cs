/*
 * Attribute for properties with an optional name, role and description, each null unless set.
 */
using System;

namespace Valtevel.Core.Data
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ApiReference : Attribute
    {
        public string Name { get; set; } = null;
        public string Role { get; set; } = null;
        public string Description { get; set; } = null;
    }
}
