/*
 * Command handler named "System". It offers a no-op Ping for reachability checks, an Echo that
 * returns its argument, and the program's version.
 */
using Valtevel.Core.Data;
using System;

namespace Valtevel.Net {
	public class SystemCommandHandler : AbstractCommandHandler {

	
		public override String Name {
			get { return "System"; }
		}

		public void Ping() {

		}

		public string Echo(string msg) {
			return msg;
		}
		public Version GetVersion() {
			return Program.PanVersion.Version;
		}
	}



}
