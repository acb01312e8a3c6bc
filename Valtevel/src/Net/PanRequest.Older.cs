/*
 * Defines the request object that PanProtocol serializes: a method name, its parameters and their
 * type names, a handler class, a version and a service user. It also defines the
 * CommandHandlingMode enum and the IServiceUser interface.
 */
using Valtevel.Core.Data;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Principal;
using System.Web;

namespace Valtevel.Net {
	public enum CommandHandlingMode {
		Full,
		Limited
	}

	public interface IServiceUser {
		string UserName { get; }
		string Domain { get; }
	}

	[Serializable]
	public class PanRequest {
		public RemoteHandlingMode ReturnMode { get; set; }
		public string Method { get; set; }
		public Object[] Parameters { get; set; } = new Object[0];
		public List<string> _types;
		/// <summary>
		/// The type names are built once and then cached. A persistent object is listed as "!" plus
		/// its serialized type name, and a null parameter is listed as System.Object. The setter
		/// replaces the cache.
		/// </summary>
		public string[] ParameterTypes {
			get {
				if( _types == null ) {
					_types = new List<string>();
					foreach(object o in this.Parameters) {
						if(o is PersistentObject) {
							_types.Add( "!" + ((PersistentObject)o).SerializationItem.ObjectType_Name );
						} else {
							_types.Add( o == null ? typeof(object).FullName : o.GetType().FullName );
						}
					}

				} 
				return _types.ToArray();
			}
			set {
				_types = new List<string>(value);
			}
		}
		public String CommandHandlerClass { get; set; }
		public string Version { get; set; }
	
		public int CommandHandlingMode { get; set; }

		public IServiceUser ServiceUser { get; set; }

		/// <summary>
		/// Each SerializedPersistentObject parameter is replaced by a new instance rebuilt from it.
		/// </summary>
		public void AfterDeserialization() {
			if(this.Parameters.Length == 0)
				return;
				for(int i = 0; i < this.Parameters.Length; i++) {
					if(Parameters[i] is SerializedPersistentObject ) {
						if( Parameters[i] is SerializedPersistentObject) {
							Parameters[i] = ((SerializedPersistentObject)Parameters[i]).NewInstance();
						}
					}
				}
		}
	}
}
