/*
 * Converts message property values to bytes and back, one ITypeConverter class per property type,
 * each with the same three members: GetSize reports a field's width, Produce writes it and Consume
 * reads it. The fixed-width numeric converters ignore the value's contents when sizing and use
 * part.IsLittleEndian to choose byte order. The byte-array, nested-object and object-list
 * converters take their length from the current property value or from methods named on the
 * MsgPart, called through MessageObject.GetMethod. Nested objects are read by assigning ByteStream
 * and StackLevel on existing or newly prepared instances. A shortage of data is reported as an
 * Exception with a translated message.
 */
using Telveren.TMS.Core.Language;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telveren.TMS.Core.Message
{
    /// <summary>
    /// Each converter turns one property value into bytes and back; Consume reads from the start of
    /// the array, which begins at this field.
    /// </summary>
    public class ByteTypeConverter : ITypeConverter
    {
        /// <summary>
        /// The argument is ignored, so the field is one byte wide whatever the value.
        /// </summary>
        public int GetSize(object o)
        {
            return 1;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            // The unboxing cast needs o to be a boxed Byte; a boxed int, for example, throws
            // InvalidCastException.
            return new byte[] { (Byte)o };            
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // Only the first byte is read, and any later bytes in the array are left for the
            // fields that follow; an empty array throws IndexOutOfRangeException.
            return array[0];
        }

    }

    public class ByteArrayTypeConverter : ITypeConverter
    {

        public int GetSize(object o)
        {
            // The width is the current array length, which matches what Produce writes: a null
            // value gives 0 and an empty output.
            return o == null ? 0 : ((Byte[])o).Length;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            // The property's own array reference is returned, so changing the result also changes
            // the property value.
            return (o == null) ? new byte[0] :((byte[])o);
        }

        /// <summary>
        /// The length comes from the named method if given, otherwise from the current property
        /// value, so an empty or null array reads zero bytes.
        /// </summary>
        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            int size = 0;
            if (!String.IsNullOrEmpty(part.CalcSizeMeth)) {
                // The named method must take a byte[] and return an int. It receives the bytes
                // passed to Consume, so it can work out the length from data inside them.
                size = (int)MessageObject.GetMethod(msgObj, part.CalcSizeMeth, new List<Type>() { typeof(byte[]) }, typeof(int)).Invoke(msgObj, new object[] { array });
            } else {
                // With no method named, the length of the value the property already holds decides
                // the width. The property must therefore hold an array of the expected length
                // before parsing.
                size = GetSize(part.PropertyInfo.GetValue(msgObj, null));
            }
            // Requiring more bytes than are present throws instead of returning a short array.
            if (size > array.Length)
                throw new Exception(Config.Translator.Translate("Too little data"));
            // Take copies the first size bytes into a new array; for example, size 3 on a 10-byte
            // array returns bytes 0 to 2.
            return array.Take(size).ToArray();
        }
        

    }

    public class SByteTypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 1;
        }

        /// <summary>
        /// Copies the raw bits, so -1 becomes 0xFF.
        /// </summary>
        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            Byte[] array = new byte[1];
            Buffer.BlockCopy(new sbyte[] { (sbyte)o }, 0, array, 0, 1);
            return array;
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            SByte[] d = new sbyte[1];
            // The raw bit pattern is reinterpreted as signed, so 0xFF reads back as -1.
            Buffer.BlockCopy(array, 0, d, 0, 1);
            return d[0];
        }

    }

    public class UInt16TypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 2;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            UInt16 val = (UInt16)o;
            // Example: 0x1234 is written 0x34 0x12 little-endian and 0x12 0x34 big-endian.
            return (part.IsLittleEndian)?new byte[] {
                    (byte)(val & 0x00FF),
                    (byte)((val >> 8) & 0x00FF)
                } :
                      new byte[]{
                            (byte)((val >> 8) & 0x00FF),
                            (byte)(val & 0x00FF)
                        };        
        }

        /// <summary>
        /// Only the first two bytes are read, and fewer than two throws IndexOutOfRangeException.
        /// </summary>
        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // Example: bytes 0x12 0x34 give 0x1234 big-endian and 0x3412 little-endian.
            return (UInt16)((part.IsLittleEndian) ? (array[1] << 8 | array[0]) : (array[0] << 8 | array[1]));
        }

    }

    public class Int16TypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 2;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            Int16 val = (Int16)o;
            // The shifts promote val to int with sign extension, but each byte is masked to 8
            // bits, so the two's-complement bits are written. For example, -2 (0xFFFE) becomes
            // 0xFF 0xFE big-endian.
            return(part.IsLittleEndian) ? new byte[] {
                    (byte)(val & 0x00FF),
                    (byte)((val >> 8) & 0x00FF)
                } :
                      new byte[]{
                            (byte)((val >> 8) & 0x00FF),
                            (byte)(val & 0x00FF)
                        };
        }

        public object Consume(MessageObject msgObj, byte[] array, MsgPart part)
        {
            // The int result is narrowed to Int16, so 0xFF 0xFE read big-endian gives -2.
            return ((Int16)((part.IsLittleEndian ) ? (array[1] << 8 | array[0]) : (array[0] << 8 | array[1])));
        }

    }

    public class UInt32TypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 4;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            UInt32 val = (UInt32)o;
            // Example: 0x01020304 is written 04 03 02 01 little-endian.
            return (part.IsLittleEndian) ? new byte[] {
                    (byte)(val & 0x000000FF),
                    (byte)((val >> 8) & 0x000000FF),
                    (byte)((val >> 16) & 0x000000FF),
                    (byte)((val >> 24) & 0x000000FF)
                } :
                      new byte[]{
                            (byte)((val >> 24) & 0x000000FF),
                            (byte)((val >> 16) & 0x000000FF),
                            (byte)((val >> 8) & 0x000000FF),
                            (byte)(val & 0x000000FF)
                        };
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // Example: 01 02 03 04 big-endian gives 0x01020304.
            return ((UInt32)((part.IsLittleEndian) ? (array[3] << 24 | array[2] << 16 | array[1] << 8 | array[0]) : (array[0] << 24 | array[1] << 16 | array[2] << 8 | array[3])));
        }

    }

    public class Int32TypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 4;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            Int32 val = (Int32)o;
            return (part.IsLittleEndian) ? new byte[] {
                    (byte)(val & 0x000000FF),
                    (byte)((val >> 8) & 0x000000FF),
                    (byte)((val >> 16) & 0x000000FF),
                    (byte)((val >> 24) & 0x000000FF)
                } :
                      new byte[]{
                            (byte)((val >> 24) & 0x000000FF),
                            (byte)((val >> 16) & 0x000000FF),
                            (byte)((val >> 8) & 0x000000FF),
                            (byte)(val & 0x000000FF)
                        };
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // The combined int is returned as an Int32 without a cast. A set top bit gives a
            // negative result: 0x80 0x00 0x00 0x00 read big-endian is int.MinValue.
            return (part.IsLittleEndian) ? (array[3] << 24 | array[2] << 16 | array[1] << 8 | array[0]) : (array[0] << 24 | array[1] << 16 | array[2] << 8 | array[3]);
        }

    }

    public class UInt64TypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 8;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            UInt64 val = (UInt64)o;
            // Example: the value 1 is written as 01 followed by seven zero bytes little-endian, or
            // as seven zeros followed by 01 big-endian.
            return (part.IsLittleEndian) ? new byte[] {
                    (byte)(val & 0x00000000000000FF),
                    (byte)((val >> 8) & 0x00000000000000FF),
                    (byte)((val >> 16) & 0x00000000000000FF),
                    (byte)((val >> 24) & 0x00000000000000FF),
                    (byte)((val >> 32) & 0x00000000000000FF),
                    (byte)((val >> 40) & 0x00000000000000FF),
                    (byte)((val >> 48) & 0x00000000000000FF),
                    (byte)((val >> 56) & 0x00000000000000FF)
                } :
                      new byte[]{
                            (byte)((val >> 56) & 0x00000000000000FF),
                            (byte)((val >> 48) & 0x00000000000000FF),
                            (byte)((val >> 40) & 0x00000000000000FF),
                            (byte)((val >> 32) & 0x00000000000000FF),
                            (byte)((val >> 24) & 0x00000000000000FF),
                            (byte)((val >> 16) & 0x00000000000000FF),
                            (byte)((val >> 8) & 0x00000000000000FF),
                            (byte)(val & 0x00000000000000FF)
                        };
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // Each byte is widened to UInt64 before shifting; an int shift by 32 or more would
            // wrap around.
            return ((part.IsLittleEndian) ? ((UInt64)array[7] << 56 | (UInt64)array[6] << 48 | (UInt64)array[5] << 40 | (UInt64)array[4] << 32 | (UInt64)array[3] << 24 | (UInt64)array[2] << 16 | (UInt64)array[1] << 8 | (UInt64)array[0]) : ((UInt64)array[0] << 56 | (UInt64)array[1] << 48 | (UInt64)array[2] << 40 | (UInt64)array[3] << 32 | (UInt64)array[4] << 24 | (UInt64)array[5] << 16 | (UInt64)array[6] << 8 | (UInt64)array[7]));
        }

    }

    public class Int64TypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 8;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            Int64 val = (Int64)o;
            // The right shift of a signed Int64 is arithmetic, but masking keeps each byte, so -1
            // produces eight 0xFF bytes in either order.
            return (part.IsLittleEndian) ? new byte[] {
                    (byte)(val & 0x00000000000000FF),
                    (byte)((val >> 8) & 0x00000000000000FF),
                    (byte)((val >> 16) & 0x00000000000000FF),
                    (byte)((val >> 24) & 0x00000000000000FF),
                    (byte)((val >> 32) & 0x00000000000000FF),
                    (byte)((val >> 40) & 0x00000000000000FF),
                    (byte)((val >> 48) & 0x00000000000000FF),
                    (byte)((val >> 56) & 0x00000000000000FF)
                } :
                      new byte[]{
                            (byte)((val >> 56) & 0x00000000000000FF),
                            (byte)((val >> 48) & 0x00000000000000FF),
                            (byte)((val >> 40) & 0x00000000000000FF),
                            (byte)((val >> 32) & 0x00000000000000FF),
                            (byte)((val >> 24) & 0x00000000000000FF),
                            (byte)((val >> 16) & 0x00000000000000FF),
                            (byte)((val >> 8) & 0x00000000000000FF),
                            (byte)(val & 0x00000000000000FF)
                        };
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // Combined as unsigned and then reinterpreted, so a high bit of 1 yields a negative
            // value.
            return (Int64)((part.IsLittleEndian) ? ((UInt64)array[7] << 56 | (UInt64)array[6] << 48 | (UInt64)array[5] << 40 | (UInt64)array[4] << 32 | (UInt64)array[3] << 24 | (UInt64)array[2] << 16 | (UInt64)array[1] << 8 | (UInt64)array[0]) : ((UInt64)array[0] << 56 | (UInt64)array[1] << 48 | (UInt64)array[2] << 40 | (UInt64)array[3] << 32 | (UInt64)array[4] << 24 | (UInt64)array[5] << 16 | (UInt64)array[6] << 8 | (UInt64)array[7]));
        }

    }

    public class FloatTypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 4;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            // BlockCopy yields the machine's byte order, which the code treats as little-endian;
            // big-endian output is that array reversed.
            byte[] data = new byte[GetSize(o)];
            // BlockCopy copies the four IEEE 754 bytes of the Single in memory order.
            Buffer.BlockCopy(new Single[] { (Single)o }, 0, data, 0, GetSize(o));
            // Example: on a little-endian machine 1.0f is 00 00 80 3F in memory, so the big-endian
            // output is 3F 80 00 00.
            return (part.IsLittleEndian) ? data : data.Reverse().ToArray();
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // The argument to GetSize is ignored and the result is 4; d[0] only fills the
            // argument.
            Single[] d = new Single[1];
            // Only the first 4 bytes are used; fewer than 4 available makes BlockCopy throw.
            Buffer.BlockCopy((part.IsLittleEndian) ? array.Take(GetSize(d[0])).ToArray() : array.Take(GetSize(d[0])).Reverse().ToArray(), 0, d, 0, GetSize(d[0]));
            return d[0];            
        }

    }

    public class DoubleTypeConverter : ITypeConverter
    {
        public int GetSize(object o)
        {
            return 8;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            byte[] data = new byte[GetSize(o)];
            Buffer.BlockCopy(new Double[] { (Double)o }, 0, data, 0, GetSize(o));
            return (part.IsLittleEndian) ? data : data.Reverse().ToArray();
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            Double[] d = new Double[1];
            // Works like the float converter: the first 8 bytes are taken and reversed for
            // big-endian before being copied into the Double, and fewer than 8 bytes makes
            // BlockCopy throw.
            Buffer.BlockCopy((part.IsLittleEndian) ? array.Take(GetSize(d[0])).ToArray() : array.Take(GetSize(d[0])).Reverse().ToArray(), 0, d, 0, GetSize(d[0]));
            return d[0];            
        }

    }

    public class MessageObjectTypeConverter  : ITypeConverter
    {
        public int GetSize(object o)
        {
            // The width is whatever the nested object's Size reports, and a null object counts as
            // zero.
            return (o==null)?0:((MessageObject)o).Size;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            // A null nested object writes nothing, so the field adds no bytes to the output.
            return (o==null)?new byte[0]:((MessageObject)o).ByteStream;           
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // Parses into the object already held by the property; if it is null nothing is parsed
            // and null is returned.
            var val = (MessageObject)part.PropertyInfo.GetValue(msgObj, null);
            if (val != null) {
                // Nested objects are one level deeper than their parent.
                val.StackLevel = (msgObj.StackLevel + 1);
                // The nested object receives every byte from this field onward, not just its own
                // share.
                val.ByteStream = array;
            }
            // The instance the property already holds is returned, so parsing updates that
            // existing object instead of creating a new one.
            return val;
        }

    }

    public class MessageObjectListTypeConverter  : ITypeConverter
    {
        /// <summary>
        /// Total size is the sum of the item sizes; a null list counts as 0.
        /// </summary>
        public int GetSize(object o)
        {
            int size = 0;
            
            // A value that is not an IEnumerable<MessageObject> fails this cast with
            // InvalidCastException.
            var list = (IEnumerable<MessageObject>) o;
            if (list != null) {
                foreach (MessageObject item in list.ToList()) {
                    size += item.Size;
                }
            }
            return size;
        }

        public byte[] Produce(MessageObject msgObj,object o, MsgPart part)
        {
            // Items are written back to back in list order with no separators.
            byte[] result = new byte[GetSize(o)];
            int length = 0;
            int offset = 0;
            
            // The items are taken from the property's current value on msgObj.
            var list = (IEnumerable <MessageObject>) part.PropertyInfo.GetValue(msgObj, null);
            if (list!=null) {
                foreach (MessageObject item in list.ToList()) {
                    length = item.Size;
                    // Each item's ByteStream is copied for item.Size bytes at the running offset.
                    // For example, items of 3 and 5 bytes fill offsets 0 to 2 and then 3 to 7.
                    Buffer.BlockCopy(item.ByteStream, 0, result, offset, length);
                    offset += length;
                }
            }
            return result;
        }

        public object Consume(MessageObject msgObj,byte[] array, MsgPart part)
        {
            // The item count comes from a method named on the attribute and must be set for lists.
            int count = (int) MessageObject.GetMethod(msgObj, part.CalcItemCountMeth, new List<Type>() { typeof(byte[]) }, typeof(int) ).Invoke(msgObj, new object[] { array });
            // The count is checked against the number of bytes before any item is prepared. For
            // example, a count of 5 with only 4 bytes throws at once.
            if (count > array.Length)
                throw new Exception(Config.Translator.Translate("Too little data"));

            // Items are collected in a List<MessageObject> first and copied into the property's
            // declared list type at the end.
            var list = ((IEnumerable<MessageObject>)Activator.CreateInstance(MessageObject.GetBaseType(MessageObject.UnderlyingType(msgObj, part)))).ToList();

            var length = 0;
            // A count of 0 returns an empty list without calling the item-preparing method.
            for (int i = 0; i < count; i++) {
                // Stops once the consumed length goes past the data, e.g. when item sizes add up
                // to more than the array.
                if (length < 0 || length > array.Length)
                    throw new Exception(Config.Translator.Translate("Too little data"));
                // The named method must take a byte[] and return a MessageObject. It is given the
                // whole array passed to Consume, not the remaining bytes.
                MessageObject item = (MessageObject)MessageObject.GetMethod(msgObj, part.PrepareNextListItemMeth, new List<Type>() { typeof(byte[]) }, typeof(MessageObject) ).Invoke(msgObj, new object[] { array });
                // Each item receives all bytes after the previous items and takes its size from
                // what it parses.
                var remainingBytes = new byte[array.Length - length];
                Buffer.BlockCopy(array, length, remainingBytes, 0, remainingBytes.Length);
                // The item is placed one level below msgObj, as a single nested object is.
                item.StackLevel = (msgObj.StackLevel + 1);
                item.ByteStream = remainingBytes;
                // The running length advances by what the item reports after parsing. For example,
                // with 10 bytes and a first item of size 4, the second item receives the last 6
                // bytes.
                length += item.Size;
                list.Add(item);
            }
            // The collected items are moved into a new instance of the property's declared
            // collection type.
            return (ConvertList(list,MessageObject.UnderlyingType( msgObj, part)));
        }

        public object ConvertList(List<MessageObject> value, Type type)
        {           
            // The type must have a parameterless constructor and implement the non-generic IList,
            // otherwise creation or the cast throws.
            var result = (System.Collections.IList) Activator.CreateInstance(type);
            foreach (var item in value) {                
                // Items are added in the order they were parsed, so the list order matches their
                // order in the byte stream.
                result.Add(item);                  
            }
            return result;
        }

    }
}
