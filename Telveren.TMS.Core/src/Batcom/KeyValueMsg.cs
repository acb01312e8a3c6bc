/*
 * Builds and parses key/value messages on top of BatcomBase. Each factory picks a message type
 * byte and wraps a key plus an optional value object in a KeyValueBasePayload, with request and
 * response codes for reads, writes, struct and parameter exchanges. On receipt, Parse accepts a
 * frame only when its key byte matches the expected key, and GetValue returns the inner value cast
 * to the caller's type. The nested classes are the value shapes carried inside the payload, from
 * single integers and sensor readings to counted lists built item by item through hook methods.
 */
using Telveren.TMS.Core.Message;
using System;

namespace Telveren.TMS.Core.Batcom
{
	public class KeyValueMsg : BatcomBase
	{
		/// <summary>
		/// The factories differ only in the type byte; a null value leaves the payload's Data
		/// empty, which suits a request that only names the key.
		/// </summary>
		public static KeyValueMsg ReadRequest(byte key)
		{
			return new KeyValueMsg(0x32, key, null);
		}

		public static KeyValueMsg ReadResponse(byte key, MessageObject value)
		{
			return new KeyValueMsg(0x33, key, value);
		}

		public static KeyValueMsg WriteRequest(byte key, MessageObject value)
		{
			return new KeyValueMsg(0x34, key, value);
		}

		public static KeyValueMsg WriteResponse(byte key)
		{
			return new KeyValueMsg(0x35, key, null);
		}

		public static KeyValueMsg StructRequest(byte key, MessageObject value = null)
		{
			return new KeyValueMsg(0x3a, key, value);
		}

		public static KeyValueMsg StructResponse(byte base_key, MessageObject value = null)
		{
			return new KeyValueMsg(0x3b, base_key, value);
		}

        public static KeyValueMsg ParameterRequest(byte key, MessageObject value = null)
        {
            return new KeyValueMsg(0x40, key, value);
        }

        public static KeyValueMsg ParameterResponse(byte key, MessageObject value = null)
        {
            return new KeyValueMsg(0x41, key, value);
        }

        /// <summary>
        /// Leaves Data to BatcomBase. GetValue and Parse cast Data to KeyValueBasePayload, so they
        /// need an instance made by the three-argument constructor or one whose Data was set to
        /// such a payload.
        /// </summary>
        public KeyValueMsg()
        {
        }

        public KeyValueMsg(byte type, byte id, MessageObject data)
            :base (type, new KeyValueBasePayload(id, data))
        {
        }

		/// <summary>
		/// The payload's inner value is boxed and cast to T: a T that does not match the stored
		/// object throws InvalidCastException, and a null value comes back as null when T is a
		/// reference type.
		/// </summary>
		public T GetValue<T>()
		{
			return (T)(object)((KeyValueBasePayload)Data).Data;
		}

		#region parsing of KV message
		public override bool Parse(byte[] array)
		{
			bool done = false;

			// The byte at index 2 of the incoming frame is compared with the key this instance
			// expects, so frames shorter than three bytes, or frames for another key, return false
			// before base.Parse runs. For example, when expecting key 0x05, a frame whose third
			// byte is 0x06 returns false.
			if (array.Length >= 3 && ((KeyValueBasePayload)Data).ID == array[2])
			{
				done = base.Parse(array);
			}

			return done;
		}
		#endregion

		/// <summary>
		/// Holds a key byte followed by a MessageObject slot, so the concrete object placed in Data
		/// decides which value shape follows the key.
		/// </summary>
		public class KeyValueBasePayload : MessageObject
        {
            [MsgPart]
            public byte ID { get; set; }

            [MsgPart]
            public MessageObject Data { get; set; }
            
            public KeyValueBasePayload()
            {
                ID = 0;
                Data = null;
            }

            public KeyValueBasePayload(byte id, MessageObject data)
                :this()
            {
                this.ID = id;
                this.Data = data;
            }

            public override string ToString()
            {
                // "#NULL#" marks a payload that has no value object.
                return GetType().Name + "(ID: " + ID + " - Data: " + (Data == null ? "#NULL#" : Data.ToString()) + ")";
            }
        }

		public class UINT8Value : MessageObject
		{
			[MsgPart] public byte Value { get; set; }

			public UINT8Value()
                :base ()
            {
                Value = 0;
            }

            public UINT8Value(byte value)
                : this()
            {
                Value = value;
            }

			public override string ToString()
			{
				return GetType().Name + "(Value: " + Value + ")";
			}
		}

		public class UINT8Array : MessageObject
		{
			[MsgPart] public byte[] Bytes { get; set; }

			/// <summary>
			/// Starting with an empty array keeps BitConverter.ToString in ToString from receiving
			/// null for a default instance.
			/// </summary>
			public UINT8Array()
			{
				Bytes = new byte[0];
			}

			public UINT8Array(byte[] bytes)
				: this()
			{
				Bytes = bytes;
			}

			public override string ToString()
			{
				return GetType().Name + "(Bytes: " + BitConverter.ToString(Bytes) + ")";
			}
		}

		public class UINT16ValueLE : MessageObject
		{
			[MsgPart (IsLittleEndian = true)] public ushort Value { get; set; }

			public UINT16ValueLE()
                : base()
            {
                Value = 0;
            }

			public UINT16ValueLE(ushort value)
                : this()
            {
                Value = value;
            }

			public override string ToString()
			{
				return GetType().Name + "(Value: " + Value + ")";
			}
		}

		public class UINT32ValueLE : MessageObject
		{
			[MsgPart (IsLittleEndian = true)]
			public uint Value { get; set; }

			public UINT32ValueLE()
				: base()
			{
				Value = 0;
			}

			public UINT32ValueLE(uint value = 0)
				: this()
			{
				Value = value;
			}

			public override string ToString()
			{
				return GetType().Name + "(Value: " + Value + ")";
			}
		}

		/// <summary>
		/// A signed little-endian value followed by a sensor byte array that starts as two zero
		/// bytes; MeasurementU is the unsigned counterpart, and State carries a single byte
		/// instead.
		/// </summary>
		public class Measurement : MessageObject 
		{
			[MsgPart (IsLittleEndian = true)] public short Value { get; set; }
			[MsgPart] public byte[] Sensors { get; set; }

			public Measurement()
                :base()
            {
                Sensors = new byte[2];
            }

            public override string ToString()
            {
                return GetType().Name + "(Value: " + Value + " - Sensors: " + BitConverter.ToString(Sensors) + ")";
            }
        }

		public class MeasurementU : MessageObject
		{
			[MsgPart (IsLittleEndian = true)] public ushort Value { get; set; }
			[MsgPart] public byte[] Sensors { get; set; }

			public MeasurementU()
                :base()
            {
                Sensors = new byte[2];
            }

			public override string ToString()
			{
				return GetType().Name + "(Value: " + Value + " - Sensors: " + BitConverter.ToString(Sensors) + ")";
			}
		}

		public class State : MessageObject
		{
			[MsgPart] public byte Value { get; set; }
			[MsgPart] public byte[] Sensors { get; set; }

			public State()
			{
				Sensors = new byte[2];
			}

			public override string ToString()
			{
				return GetType().Name + "(Value: " + Value + " - Sensors: " + BitConverter.ToString(Sensors) + ")";
			}
		}

		/// <summary>
		/// A counted list of T: StartEventId and ItemCount come first, then Items, whose length
		/// comes from CalcItemCount and whose elements are created one at a time by
		/// PrepareNextListItem.
		/// </summary>
		public class StructBaseMessage<T> : MessageObject where T : MessageObject
		{
			[MsgPart(IsLittleEndian = true)] public ushort StartEventId { get; set; }
			[MsgPart] public byte ItemCount { get; set; }
			[AdditionalInformation] public object[] ItemCreateParameters { get; set; }
			[MsgPart(CalcItemCountMeth = nameof(CalcItemCount), PrepareNextListItemMeth = nameof(PrepareNextListItem))]
			public System.Collections.Generic.List<T> Items { get; set; } = new System.Collections.Generic.List<T>();

			public StructBaseMessage()
				: base()
			{
			}

			/// <summary>
			/// For example, new StructBaseMessage&lt;EventLog&gt;(6) creates every item with new
			/// EventLog(6), so each record reserves six bytes for its charger identifier.
			/// </summary>
			public StructBaseMessage(params object[] itemCreateParameters)
				: this()
			{
				ItemCreateParameters = itemCreateParameters;
			}

			public int CalcItemCount(byte[] bytes)
			{
				// The bytes argument is not used; the count is whatever ItemCount holds at that
				// moment, so ItemCount has to be filled before Items.
				return ItemCount;
			}
			
			public MessageObject PrepareNextListItem(byte[] bytes)
			{
				// With the parameterless constructor, ItemCreateParameters is null and Activator
				// uses T's parameterless constructor; if no constructor of T matches the given
				// arguments, Activator throws MissingMethodException.
				return (MessageObject)Activator.CreateInstance(typeof(T), ItemCreateParameters);
			}

			public override string ToString()
			{
				return GetType().Name + "(StartEventId: " + StartEventId + " - ItemCount: " + ItemCount + " - List: ToDo)";
			}
		}
	}
}
