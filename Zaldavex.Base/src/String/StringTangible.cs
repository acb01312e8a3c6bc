/*
 * Defines what every string field description carries: reflection data, flags for which hooks
 * exist, element and parent links, and abstract GetLength, Produce and Consume for a concrete
 * value type. Here the tangible is itself the converter.
 */
using Zaldavex.Base.String.Tangibles;
using System.Reflection;

namespace Zaldavex.Base.String
{
    /// <summary>
    /// Base for one string field of an ZaldavexObject. The virtual hooks default to "no callback", and
    /// the Has* flags tell callers which hooks to invoke.
    /// </summary>
    public abstract class StringTangible
    {
        /// <summary>
        /// Shared by every tangible. GenerateId hands out 0, 1, 2 and so on by post-increment.
        /// </summary>
        static int Counter = 0;

        public PropertyInfo PropertyInfo;

        public bool HasLengthFunction;

        public bool HasNextFunction;
        public bool HasFallbackFunction;

        public bool HasAfterParseFunction;
        public bool HasExpectDefinedFunction;

        public bool AllowNull;

        public bool ExpectExact;

        public System.Type BaseType;
        public System.Type UnderlyingType;

        /// <summary>
        /// For list tangibles, this is the description of each element; ListConverter calls its
        /// Next and Consume once per item.
        /// </summary>
        public StringTangible Child;

        public StringTangible Parent;

        public static int GenerateId()
        {
            return Counter++;
        }

        public virtual object GetValue(object target)
        {
            return null;
        }

        public virtual void SetValue(object target, object value)
        {
            
        }

        public virtual bool Next(object target, out object output, ZaldavexStringState state)
        {
            output = null;
            return false;
        }

        public virtual object Fallback(object target, ZaldavexStringState state)
        {
            return null;
        }

        /// <summary>
        /// The default length is 0. StringConverter takes exactly this many characters and fails on
        /// a negative value.
        /// </summary>
        public virtual int CalcLength(object target, ZaldavexStringState state)
        {
            return 0;
        }

        public virtual void AfterParse(object target)
        {
            
        }

        public virtual bool ExpectDefined(object target, ZaldavexStringState state)
        {
            return false;
        }

        public abstract int GetLength(object obj);

        public abstract string Produce(object obj);

        /// <summary>
        /// Contract kept by the converters: on success, set obj and advance Offset past what was
        /// read. On failure, set Result to false and add an error and a frame; leaf converters
        /// leave Offset unchanged.
        /// </summary>
        public abstract void Consume(ZaldavexStringState state, ZaldavexObject parent, ref object obj);
    }
}
