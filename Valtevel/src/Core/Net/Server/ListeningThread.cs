/*
 * Server-side accept loop. Prepare opens a TcpListener on every local address at the server's
 * port, and the tick loop calls Run again and again; each call blocks until one connection arrives
 * and passes it to the server for authentication and registration. End stops the listener, which
 * makes a pending accept fail.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Valtevel.Core.Logging;
using Valtevel.Core.Threading;

namespace Valtevel.Core.Net.Server {
    public class ListeningThread: Valtevel.Core.Threading.Thread {
        // Properties        
        public IServer Server {
            get;
            private set;
        }
        public TcpListener Listener { 
            get; 
            private set;
        }

        public Encoding Encoding { get; private set; }
        
        // Fields
        
        public static int PacketSize = 1024;

        // Constructors
        public ListeningThread(IServer server): base(true, ThreadMode.Ticks) {
            this.Server = server;
            this.Encoding = Encoding.UTF8;
        }

        protected override void Prepare() {
            this.Listener = new TcpListener(IPAddress.Any, this.Server.Port);
            this.Listener.Start();

            this.Server.Logger.Info("ListeningThread: Listening on Port " + this.Server.Port);
        }

        // Methods

        protected override void Run() {
            // Exceptions are caught here, so a failed accept or registration does not count toward
            // the base thread's limit of three errors in a row.
            try {
                TcpClient tcpClient = this.Listener.AcceptTcpClient();
                ListeningClient client = new ListeningClient(this, tcpClient);
                this.Server.Logger.Info("ListeningThread: Incoming client from " + tcpClient.Client.RemoteEndPoint);

                // Listener will take care about authentication, registration, and distribution of the work!
                this.Server.RegisterClient(client);
            } catch(Exception e) {
                // Once Stop has moved the status to Stopping or Stopped, the exception from
                // closing the listener is expected and is not logged.
                if(this.Status == State.Running || this.Status == State.Paused) {
                    this.Server.Logger.LogException(e);
                }
            }
        }

        protected override void End() {
            this.Listener.Stop();
        }
    }
}
