/*
 * Treats a byte array as a bit set addressed by bit index, with implicit conversion to and from an
 * int through BitConverter. The generic subclass backs the array with a property of another object
 * chosen by a lambda. Each read of Array converts the current property value to bytes, and each
 * write converts the bytes back and stores them in that property.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Valtevel.Core.Tools
{

    public class BitField
    {
        public virtual byte[] Array { get; set; }

        public static implicit operator BitField(int value) => new BitField(BitConverter.GetBytes(value));

        public static implicit operator int(BitField bitField) => BitConverter.ToInt32(bitField.Array, 0);

        public BitField() { }

        public BitField(byte[] arr)
        {
            Array = arr;
        }

        /// <summary>
        /// Bit i lives in byte i / 8 at position i % 8, counted from the least significant bit; bit
        /// 10 is byte 1 with mask 4.
        /// </summary>
        public bool Get(int index)
        {
            return (Array[index / 8] & (1 << (index % 8))) > 0;
        }

        public void Set(int index, bool value)
        {
            // Reading Array and assigning it back matters for the generic subclass, whose getter
            // returns a new array, so a change reaches the property only through the setter.
            var data = Array;
            if (value)
                data[index / 8] = (byte)(data[index / 8] | (1 << (index % 8)));
            else
                data[index / 8] = (byte)(data[index / 8] & ~(1 << (index % 8)));

            Array = data;
        }

        public bool this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }
    }

    public class BitField<T> : BitField
    {
        public T Obj { get; set; }
        public Expression<Func<T, object>> Exp { get; set; }

        /// <summary>
        /// Expects a lambda whose body converts a property access to object, as a value-type
        /// property does; for any other body this yields null.
        /// </summary>
        PropertyInfo _PropertyInfo
        {
            get => ((((Exp.Body as UnaryExpression).Operand as MemberExpression)
                .Member as PropertyInfo));
        }

        public override byte[] Array
        {
            get
            {
                var value = _PropertyInfo.GetValue(Obj);
                // Picks the GetBytes overload that matches the runtime type of the current value.
                return (byte[])typeof(BitConverter)
                    .GetMethod("GetBytes", new[] { value.GetType() })
                    .Invoke(null, new object[] { value });
            }
            set
            {
                // Converts back with the first public static BitConverter method whose name starts
                // with To and which returns the property type, called with offset 0.
                _PropertyInfo.SetValue(
                    Obj,
                    typeof(BitConverter).GetMethods(BindingFlags.Static | BindingFlags.Public)
                        .First(m => m.Name.StartsWith("To") &&
                            m.ReturnType == _PropertyInfo.PropertyType)
                        .Invoke(null, new object[] { value, 0 }));
            }
        }

        public BitField(T obj, Expression<Func<T, object>> exp)
        {
            Obj = obj;
            Exp = exp;
        }
    }

}
