/*
 * Background thread for a client that runs once rather than in a loop and performs a single
 * Protocol.Receive on the client's TCP connection; if that throws while the client still counts as
 * connected, it disconnects the client.
 */
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using Valtevel.Core.Logging;
using Valtevel.Core.Threading;

namespace Valtevel.Core.Net.Client {
    public class ClientThread : Valtevel.Core.Threading.Thread {

        // Properties

        public IClient Client { get; set; }

        // Constructors
        public ClientThread(IClient client): base(true, ThreadMode.SingleCall) {
            this.Client = client;
        }

        // Methods

        protected override void Run() {
            try {
                Protocol.Receive(this.Client.Client);
            }
            catch {
                if(this.Client.IsConnected) {
                    this.Client.Disconnect();
                }
            }
        }
    }
}
