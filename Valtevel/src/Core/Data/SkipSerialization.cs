/*
 * A marker attribute for properties with no members, so only its presence on a property can
 * matter.
 */
using System;

namespace Valtevel.Core.Data {
    [AttributeUsage(AttributeTargets.Property)]
    public class SkipSerialization : Attribute {
        public SkipSerialization() {
        }
    }
}
