/*
 * Captures a PersistentObject as a serializable snapshot: its type name, its data manager's name
 * and a name-to-value map of its eligible properties. Init fills the snapshot from a live object.
 * NewInstance and the PersistentObject getter rebuild an object from the stored type name, and
 * ApplyTo writes the stored values onto a given object.
 */
using Valtevel.Tools;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Valtevel.Core.Data
{
	[Serializable]
	public class SerializedPersistentObject
	{
		public String PersistentType { get; set; }
		public String DataManager { get; set; }

		public Dictionary<String, Object> SerializableValues { get; set; }

		/// <summary>
		/// Not serialized, so it is null after deserialization and the getter creates a new
		/// instance on first access.
		/// </summary>
		[NonSerialized]
		private PersistentObject _PersistentObject = null;

		public PersistentObject NewInstance()
		{
			// The new object gets this snapshot as its SerializationItem; stored values are not
			// copied here.
			Type t = ClassTools.GetTypeByName(PersistentType);
			PersistentObject p = (PersistentObject)ClassTools.NewInstance(t);
			p.SerializationItem = this;
			return p; 
		}

		public PersistentObject PersistentObject
		{
			get
			{
				if(_PersistentObject == null)
				{
					_PersistentObject = NewInstance();
				}

				return _PersistentObject;
			}
			set
			{
				// Setting the property captures the whole snapshot again from the given object.
				Init(value);
			}
		}

		/// <summary>
		/// obj must not be null, because its type and data manager are read first.
		/// </summary>
		public void Init(PersistentObject obj)
		{
			_PersistentObject = obj;
			this.PersistentType = obj.GetType().FullName;
			this.DataManager = obj.DataManager != null ? obj.DataManager.Name : null;
			this.SerializableValues = new Dictionary<string, object>();

			this.SerializableValues = new Dictionary<string, object>();
			if (_PersistentObject != null)
			{
				// Properties declared on the concrete type and those inherited from base classes
				// are read.
				foreach (PropertyInfo pi in _PersistentObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				{
					// A property is kept only if its type is serializable, it is not this snapshot
					// type, it has both a getter and a setter, it lacks SkipSerialization, and all
					// its generic arguments are serializable.
					if (pi.PropertyType.IsSerializable && pi.PropertyType != this.GetType() && pi.CanWrite && pi.CanRead)
					{
						if (pi.GetCustomAttribute<SkipSerialization>() != null)
						{
							continue;
						}

						if (pi.PropertyType.GetGenericArguments().Any(key => !key.IsSerializable))
						{
							continue;
						}

						object fieldValue = _PersistentObject.Resolve(pi.Name);
						SerializableValues.Add(pi.Name, fieldValue);
					}
				}
			}
		}

		public void ApplyTo(PersistentObject obj)
		{
			foreach (KeyValuePair<String, Object> y in SerializableValues)
			{
				// Values are set by property name through SetProperty, in dictionary order.
				obj.SetProperty(y.Key, y.Value);
			}
		}

	}
}
