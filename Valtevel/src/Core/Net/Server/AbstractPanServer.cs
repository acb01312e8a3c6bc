/*
 * Base for a TCP server. Start runs a ListeningThread that accepts connections and hands each one
 * to RegisterClient, where the subclass's AuthenticateClient decides whether to keep it. Accepted
 * clients are stored in Clients under increasing ids starting at 1 and are told their id; rejected
 * ones are closed. Start also logs the server in through Globals with its Version, and Stop logs
 * it out after stopping the listener and closing connected clients.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Valtevel.Core.Logging;

namespace Valtevel.Core.Net.Server {
    public abstract class AbstractPanServer : IServer {

        // Fields

        private int nextClientId = 1;
        public Dictionary<int, ListeningClient> Clients = new Dictionary<int, ListeningClient>();
        
        public string Name { get; private set; }
        public int Port { get; private set; }
        public ILogger Logger { get; private set; }
        public int PackageBytes { get; set; }

        public virtual Version Version {
            get {
                return Valtevel.Version.Unversioned;
            }
        }

        protected ListeningThread Listener;

        // Constructors

        public AbstractPanServer(string name, ILogger logger, int port) {
            this.Logger = logger;
            this.Name = name;
            this.Port = port;
            Listener = new ListeningThread(this);
        }

        // Methods

        public void Start() {
            Listener.Start();
            // Waits until the listener has finished Prepare, which opens the port, so the server
            // can be reached when Start returns.
            while(!Listener.IsRunning) {
                System.Threading.Thread.Sleep(10);
            }

            Globals.Login(this.Version, "Server", this.Name);
            
            this.Logger.Notice("Server '" + this.Name + "' initialized");
        }

        public void Stop() {
            Listener.Stop();
            
            foreach(ListeningClient client in this.Clients.Values) {
                if(client.Connected) {
                    client.Close();
                }
            }

            Globals.Logout();
            this.Logger.Notice("Server '" + this.Name + "' logged out!");
        }

        public abstract void Handle(ListeningClient client, PanCommand response);

        public void RegisterClient(ListeningClient client) {
            lock(this) {
                this.Logger.Debug("Authenticating new client...");
                if(this.AuthenticateClient(client)) {
                    this.Logger.Info("Registering client #" + nextClientId);
                    // Add and Accept both use the id before it is incremented, so the stored key
                    // and the client's own id match; ids only grow, which keeps Add from meeting
                    // an existing key.
                    this.Clients.Add(nextClientId, client);
                    client.Accept(nextClientId);
                    nextClientId++;
                } else {
                    this.Logger.Warn("Authentification failed!");
                    client.Close();
                }
            }
        }

        protected abstract bool AuthenticateClient(ListeningClient client);
    }
}
