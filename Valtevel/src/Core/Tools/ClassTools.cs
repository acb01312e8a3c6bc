/*
 * Converts objects to and from byte arrays with BinaryFormatter and fires or clears Windows Forms
 * events through reflection. Serialize calls the PanResponse preparation hook before writing, and
 * every Deserialize overload calls AfterDeserialization on a PanResponse result, so the two hooks
 * bracket a round trip. The event helpers find the event key as a static field on Control and the
 * handler list through the non-public Events property.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Net;

namespace Valtevel.Core.Tools
{
	public class ClassTools : Valtevel.Tools.ClassTools
	{
		public static byte[] Serialize(object obj)
		{
			// A PersistentObject is replaced by its SerializationItem, so the bytes hold only that
			// item and deserializing returns the item, not the wrapper.
			if (obj is PersistentObject)
				return Serialize(((PersistentObject)obj).SerializationItem);

			if (obj is PanResponse)
				((PanResponse)obj).PrepareForSerialzation();

			byte[] bytes;
			using (Stream stream = new MemoryStream())
			{
				BinaryFormatter serializer = new BinaryFormatter();
				serializer.Serialize(stream, obj);

				// Serializing leaves the position at the end, so without rewinding, Read would
				// copy nothing.
				stream.Position = 0;
				bytes = new byte[stream.Length];
				stream.Read(bytes, 0, (int)stream.Length);
			}
			return bytes;
		}

		public static object Deserialize(byte[] bytes)
		{
			object obj = null;
			using (Stream stream = new MemoryStream(bytes))
			{
				BinaryFormatter serializer = new BinaryFormatter();
				obj = serializer.Deserialize(stream);
			}

			if (obj is PanResponse)
				((PanResponse)obj).AfterDeserialization();

			return obj;
		}

		public static T Deserialize<T>(byte[] bytes)
		{
			// Throws InvalidCastException when the stored object is not a T.
			return (T)Deserialize(bytes);
		}

		public static object Deserialize(byte[] bytes, int index, int count)
		{
			object obj = null;
			using (Stream stream = new MemoryStream(bytes, index, count))
			{
				BinaryFormatter serializer = new BinaryFormatter();
				obj = serializer.Deserialize(stream);
			}

			if (obj is PanResponse)
				((PanResponse)obj).AfterDeserialization();

			return obj;
		}

		public static T Deserialize<T>(byte[] bytes, int index, int count)
		{
			return (T)Deserialize(bytes, index, count);
		}

		public static void ClearEvents(Object _obj, String eventName)
		{
			// The event key is a non-public static field of Control: for example, "Click" gives
			// EventClick. An unknown name leaves field null, and the next line then throws.
			FieldInfo field = typeof(Control).GetField("Event" + eventName, BindingFlags.NonPublic | BindingFlags.Static);
			Object eventInstance = field.GetValue(_obj);
			PropertyInfo propInfo = _obj.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
			EventHandlerList list = (EventHandlerList)propInfo.GetValue(_obj, null);
			list.RemoveHandler(eventInstance, list[eventInstance]);
		}

		public static void InvokeEvents(Object obj, String eventName, object[] eventParams)
		{
			FieldInfo field = typeof(Control).GetField("Event" + eventName, BindingFlags.NonPublic | BindingFlags.Static);
			Object eventInstance = field.GetValue(obj);
			PropertyInfo propInfo = obj.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
			EventHandlerList list = (EventHandlerList)propInfo.GetValue(obj, null);
			try
			{
				// Each handler is invoked separately with eventParams; an exception from one ends
				// the loop and is discarded.
				if (list[eventInstance] != null)
					foreach (Delegate d in list[eventInstance].GetInvocationList())
						d.DynamicInvoke(eventParams);
			}
			catch { }
		}
	}
}
