/*
 * Tags a property as a serialized message field and carries its settings: a display name, the
 * names of helper methods for sizing, item counting and list preparation, the byte order, and
 * dynamic typing. SupportedTypes maps each field type to the ITypeConverter that handles it.
 */
using Telveren.TMS.Core.Language;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Telveren.TMS.Core.Message
{
    [AttributeUsage(AttributeTargets.Property)]
    public class MsgPart : Attribute
    {
        /// <summary>
        /// Shared by all instances; each constructed MsgPart takes the current value as its Id and
        /// then increments it, so Ids rise in construction order.
        /// </summary>
        public static int Counter { get; set; } = 0;
        public int Id { get; set; }        
        
        public PropertyInfo PropertyInfo { get; set; }

        public string ForceName { get; set; } //is property name if null

        public string CalcSizeMeth { get; set; }

        public string BeforeSerialzeFunc { get; set; }

        public string CalcItemCountMeth { get; set; }

        public string PrepareNextListItemMeth { get; set; }

        public bool IsLittleEndian { get; set; }

        public bool DynamicTyping { get; set; }

        public string Name {
            get { return (this.ForceName == null) ? PropertyInfo.Name : this.ForceName; }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Covers the signed and unsigned integer types, Single, Double, byte arrays, nested
        /// MessageObject and lists of MessageObject, each with a single converter instance.
        /// </summary>
        public static Dictionary<Type, ITypeConverter> SupportedTypes { get; set; } 

        static MsgPart()
        {
            SupportedTypes = new Dictionary<Type, ITypeConverter> {
                { typeof(Byte), new ByteTypeConverter() },
                { typeof(Byte[]), new ByteArrayTypeConverter() },
                { typeof(SByte), new SByteTypeConverter() },
                { typeof(UInt16), new UInt16TypeConverter() },
                { typeof(UInt32), new UInt32TypeConverter() },
                { typeof(UInt64), new UInt64TypeConverter() },
                { typeof(Int16), new Int16TypeConverter()  },
                { typeof(Int32), new Int32TypeConverter()  },
                { typeof(Int64), new Int64TypeConverter()  },
                { typeof(Single), new FloatTypeConverter() },                
                { typeof(Double), new DoubleTypeConverter() },
                { typeof(MessageObject), new MessageObjectTypeConverter() },
                { typeof(List<MessageObject>), new MessageObjectListTypeConverter() }
            };
        }

        public MsgPart()
        {
            this.Id = Counter ++;
            this.ForceName = null;
            this.BeforeSerialzeFunc = null;
            this.CalcSizeMeth = null;
            this.CalcItemCountMeth = null;
            // IsLittleEndian and DynamicTyping default to false unless the attribute usage sets
            // them.
            this.IsLittleEndian = false;
            this.DynamicTyping = false;
        }
    }
}
