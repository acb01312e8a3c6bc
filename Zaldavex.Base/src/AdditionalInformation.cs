/*
 * Attribute that holds a reflected property and prints it as the property's type name, a space,
 * then its name.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Zaldavex.Base
{
    public class AdditionalInformation : Attribute
    {
        public PropertyInfo PropertyInfo { get; set; } = null;

        public override string ToString()
        {
            // PropertyInfo starts as null, so it has to be set before this is called.
            return this.PropertyInfo.PropertyType.Name + ' ' + this.PropertyInfo.Name;
        }
    }
}
