/*
 * Command handler named "Persistent". Save finds a DataManager by the name stored in the object's
 * serialization item, attaches it, forces an update and saves the object.
 */
using Valtevel.Core.Data;
using System.Collections.Generic;

namespace Valtevel.Net {
	public class PersistentCommandHandler : AbstractCommandHandler {

		public Dictionary<string, DataManager> DataManagers = new Dictionary<string, DataManager>();

		public override string Name {
			get { return "Persistent"; }
		}

		public IServiceUser Login(string username, string password){
			return null;
		}

		public void Save(PersistentObject obj){
			// A manager name that isn't registered in DataManagers makes the indexer throw
			// KeyNotFoundException.
			DataManager dataManager = DataManagers[obj.SerializationItem.DataManager];
			IServiceUser user = ServiceUser;
			obj.DataManager = dataManager;
			obj.ForceUpdate = true;
			
			obj.Save();
		}
	}
}
