/*
 * Marks a property as extra information; once the attribute is found, its PropertyInfo is set, and
 * ToString prints that property's type and name.
 */
using System;

namespace Telveren.TMS.Core.Message
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AdditionalInformation : Attribute
    {
        public System.Reflection.PropertyInfo PropertyInfo { get; set; }

        public override string ToString()
        {
            return (this.PropertyInfo.PropertyType.Name + " " + this.PropertyInfo.Name);
        }
    }
}
