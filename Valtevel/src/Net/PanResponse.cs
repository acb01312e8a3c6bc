/*
 * Carries a command's result: a success flag, an info text, a result object with its type name,
 * and a serialization mode. PrepareForSerialzation turns the object into a form that can be sent,
 * and AfterDeserialization rebuilds persistent objects on the receiving side.
 */
using Valtevel.Core.Data;
using System;

namespace Valtevel.Net {
	[Serializable()]
	public class PanResponse {

		public bool Success { get; set; }
		public string Info { get; set; }
		public Object Object { get; set; }
		public string ObjectType { get; set; }
		/// <summary>
		/// The mode is stored as an int and exposed as the SerializationMode enum through the
		/// property below.
		/// </summary>
		int _serMode = 1;

		public PanResponse() {
			SerializationMode = SerializationMode.Normal;
		}

		/// <summary>
		/// An error response puts the exception message in Info and the stack trace text in Object.
		/// </summary>
		public PanResponse( Exception ex ) {
			this.Success = false;
			this.Info = ex.Message;
			this.Object = ex.StackTrace;
			SerializationMode = SerializationMode.Normal;
		}

		public SerializationMode SerializationMode {
			get { return (SerializationMode)_serMode; }
			set { _serMode = (int)value; }
		}

		public override string ToString() {
			return "Status: " + ( Success ? "OK" : "Error" )
				+ "\r\nInfo:   " + Info
				+ "\r\nObject: " + ( Object == null ? "NULL" : Object.ToString() )
				+ "\r\nObjectType: " + ( ObjectType == null ? "NULL" : ObjectType.ToString() )
				+ "\r\nSer-Mode: " + SerializationMode.ToString();
		}

		/// <summary>
		/// The runtime type name is recorded first. A persistent object is then swapped for its
		/// SerializationItem and the mode is set. Any other object that isn't serializable is
		/// dropped, and the response is marked as failed with an explanation.
		/// </summary>
		public void PrepareForSerialzation() {
			if(Object != null) {
				ObjectType = Object.GetType().FullName;
				if( Object != null ) {
					if( Object is PersistentObject) {
						Object = ((PersistentObject)Object).SerializationItem;
						SerializationMode = SerializationMode.PersistentObject;
					}
					else if( !( Object.GetType().IsSerializable ) ) {
						Success = false;
						Info = "Type " + Object.GetType().Name + " can't be serialized yet!";
						Object = null;
					}

				}
			}
			
		}


		/// <summary>
		/// This reverses PrepareForSerialzation by turning a SerializedPersistentObject back into a
		/// live instance.
		/// </summary>
		public void AfterDeserialization() {
			if( Object is SerializedPersistentObject ) {
				Object = ( (SerializedPersistentObject)Object ).NewInstance();
			}

		}

        
	}
}
