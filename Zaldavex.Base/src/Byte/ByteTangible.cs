/*
 * Describes one binary field of an object: its reflection info, null and exactness flags, a
 * pluggable IByteConverter that reads and writes its bytes, and virtual hooks whose defaults do
 * nothing. Converters drive parsing through Converter, Next and Fallback. List converters reach
 * the element description through Child.
 */
using Zaldavex.Base.Byte.TypeConverter;
using System.Reflection;

namespace Zaldavex.Base.Byte
{
    public class ByteTangible
    {
        static int Counter = 0;

        public bool HasNextFunction;

        public bool HasFallbackFunction;

        public bool AllowNull;
        public bool ExpectExact;

        public System.Type UnderlyingType;
        public System.Type BaseType;

        public IByteConverter Converter;

        public ByteTangible Child;

        public ByteTangible Parent;

        public static int GenerateId()
        {
            // Post-increment: the first call returns 0 and the next returns 1. The counter is
            // shared by every ByteTangible in the process.
            return Counter++;
        }

        public PropertyInfo PropertyInfo { get; set; }

        public virtual object GetValue(object target)
        {
            return null;
        }

        public virtual void SetValue(object target, object value)
        {

        }

        public virtual bool Next(object target, out object output, ZaldavexByteState state)
        {
            output = null;
            return false;
        }

        public virtual object Fallback(object target, ZaldavexByteState state)
        {
            return null;
        }
    }
}
