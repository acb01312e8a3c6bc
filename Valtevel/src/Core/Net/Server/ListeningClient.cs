/*
 * Wraps one accepted TCP connection on the server side. Accept starts a background thread that
 * reads from the socket and passes each received PanCommand to the owning server's Handle, and
 * Send writes replies through Protocol. Close shuts the socket, stops the reader thread and clears
 * Connected. The reader calls Close itself when Receive returns null, or when it throws while the
 * thread is running or paused.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using Valtevel.Core.Logging;
using Valtevel.Core.Threading;

namespace Valtevel.Core.Net.Server {
    public class ListeningClient {

        // Fields
        public ILogger Logger { get; private set; }
        public bool Connected { get; private set; }

        public TcpClient Client {
            get;
            private set;
        }
        public ListeningThread Listener {
            get;
            private set; 
        }
        public IServer Server { 
            get { 
                return this.Listener.Server;
            } 
        }
        public int Id { get; private set; }

        private ListeningClientThread ClientThread { get; set; }

        // Constructors
        
        public ListeningClient(ListeningThread listener, TcpClient client) {
            this.Listener = listener;
            
            this.Client = client;
            // The logger is read from the server once here, and both Close and the reader thread
            // log through it.
            this.Logger = this.Listener.Server.Logger;
        }

        // Methods
        /// <summary>
        /// Closes this connection to client
        /// </summary>
        public void Close() {
            this.Logger.Info("Disconnecting client #" + this.Id);
            this.Client.Close();

            // The thread is null until Accept runs, so calling Close before Accept only closes the
            // socket.
            if(this.ClientThread != null) {
                this.ClientThread.Stop();
            }
            
            this.Connected = false;
        }

        public void Accept(int id) {
            ClientThread = new ListeningClientThread(this);
            ClientThread.Start();
            this.Connected = true;

            this.Id = id;
        }

        public void Send(PanCommand message) {
            Protocol.SendCommand(this.Client, message);
        }

        public void Send(byte[] bytes) {
            Protocol.SendBytes(this.Client, bytes);
        }

        // Types

        private class ListeningClientThread : Valtevel.Core.Threading.Thread {
            // Properties
            public ListeningClient Owner { get; private set; }

            // Constructors
            public ListeningClientThread(ListeningClient owner) : base(true, ThreadMode.SingleCall) {
                this.Owner = owner;
            }

            // Methods
            protected override void Run() {
                // Run is entered once, in SingleCall mode. Stop sets Stopping, which ends this
                // loop after the current Receive returns.
                while(this.Status == State.Running) {
                    try {
                        // Results that are neither a PanCommand nor null are ignored.
                        object response = Protocol.Receive(this.Owner.Client);
                        if(response is PanCommand) {
                            this.Owner.Server.Handle(this.Owner, (PanCommand)response);
                        }
                        else if(response == null) {
                            this.Owner.Logger.Debug("Lost connection to client #" + this.Owner.Id);
                            this.Owner.Close();
                        }
                    } catch(Exception e) {
                        // After Stop the status is Stopped, so an exception raised then, for
                        // example by the closed socket, is swallowed without logging or a second
                        // Close.
                        if(this.Status == State.Running || this.Status == State.Paused) {
                            this.Owner.Logger.LogException(e);
                            this.Owner.Close();
                        }
                    }
                }
            }
        }
    }
}
