/*
 * Base for a TCP client that connects to Host:Port, runs the subclass's Authenticate check over
 * the new connection, then starts a ClientThread that reads from the socket in the background.
 * Outgoing data goes through Protocol, either as a serialized PanCommand or as raw bytes. Any
 * failure while connecting closes the socket, stops a running receive thread and is rethrown as a
 * PanException carrying the original message.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Valtevel.Core.Logging;

namespace Valtevel.Core.Net.Client {
    public abstract class AbstractPanClient : IClient {
        // Properties

        public string Name { get; private set; }
        // Client Communication
        public TcpClient Client { get; private set; }
        public ClientThread Thread { get; private set; }
        public ILogger Logger { get; private set; }

        // Host and Port
        public string Host { get; private set; }
        public int Port { get; private set; }

        public bool IsConnected { get; private set; }

        // Constructors
        public AbstractPanClient(string name, ILogger logger, string host, int port) {
            this.Name = name;
            // Created here so that Disconnect and Send have a socket to act on before the first
            // Connect.
            this.Client = new TcpClient();
            this.Host = host;
            this.Port = port;
            this.Logger = logger;
            this.IsConnected = false;
        }

        // Methods

        public void Connect() {
            this.Logger.Info("Connecting to " + this.Host + ":" + this.Port + "...");

            try {
                // A closed TcpClient cannot be reused, so every Connect opens a new one; this is
                // what lets Connect run again after Disconnect.
                this.Client = new TcpClient();
                this.Client.Connect(this.Host, this.Port);

                if(this.Authenticate()) {
                    this.Thread = new ClientThread(this);
                    this.Thread.Start();

                    // Polls every 10 ms until the receive thread reports running or has already
                    // stopped, so IsConnected turns true only once receiving has begun.
                    while(!this.Thread.IsRunning && !this.Thread.IsStopped) {//Wait for thread.
                        System.Threading.Thread.Sleep(10);
                    }

                    this.IsConnected = true;
                }
                else {
                    throw new PanException("Authentification failed!");
                }
            }
            catch(Exception e) {
                this.Disconnect();

                throw new PanException(this.Name + " - Unable to connect to " + this.Host + ":" + this.Port + ": " + e.Message, e);
            }
        }

        public void Disconnect() {
            this.Logger.Info("Disconnecting from " + this.Host + ":" + this.Port + "...");

            if(this.Thread != null && this.Thread.IsRunning) {
                this.Thread.Stop();
            }

            this.Client.Close();
            this.IsConnected = false;
        }

        public abstract void Handle(byte[] bytes);

        public void Send(PanCommand message) {
            Protocol.SendCommand(this.Client, message);
        }

        public void Send(byte[] bytes) {
            Protocol.SendBytes(this.Client, bytes);
        }

        protected abstract bool Authenticate();
    }
}
