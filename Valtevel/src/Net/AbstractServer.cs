/*
 * Base class for TCP servers. It holds a port, which defaults to 13000, and a flag for accepting
 * re-entering clients, and leaves Init, Kill, Run and IsAlive to subclasses. IsPortFree checks the
 * port by briefly starting a loopback listener on it.
 */
using Valtevel.Core.Tools;
using System.Collections;
using System.Net;
using System.Net.Sockets;

namespace Valtevel.Net {
	public abstract class AbstractServer {
		protected int port;
		protected TcpListener listener;
		static Hashtable userIds = new Hashtable();
		protected bool acceptReenteringClients = false;

		public AbstractServer() : this( 13000 ) {}

		public AbstractServer( int port ) {
			this.port = port;
		}

		public bool IsPortFree {
			get {
				TcpListener listener = null;
				// Port 0 counts as not free, because binding port 0 would let the OS pick any port
				// and the probe would always succeed.
				if( port == 0 )
					return false;
				IPAddress localAdd = IPAddress.Parse( "127.0.0.1" );
				bool isFree;
				try {
					listener = new TcpListener( localAdd, port );
					listener.Start();
					isFree = true;
				} catch {
					isFree = false;
				} finally {
					if( listener != null )
						listener.Stop();
				}
				return isFree;
			}
		}

		public bool AcceptReenteringClients {
			get { return acceptReenteringClients; }
			set { acceptReenteringClients = value; }
		}

		public abstract void Init();
		public abstract void Kill();
		public abstract void Run();
		public abstract bool IsAlive();

	}
}
