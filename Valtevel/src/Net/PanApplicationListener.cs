using System;
using System.Collections.Generic;
using System.Linq;
using Valtevel.Core.Logging;

namespace Valtevel.Net
{
    /// <summary>
    /// Server side. Owns the listening thread and routes each request to the handler registered
    /// under the request's Module name.
    /// </summary>
    public class PanApplicationListener
    {
        public int PortRange { get; private set; }

        public static int PortServerDefault { get; set; } = 46397;
        public static int PortClientDefault { get; set; } = 46499;
        
        public Core.Model.Application Application { get; set; }
        /// <summary>
        /// Logger
        /// </summary>
        public ILogger Logger { get; set; }
        /// <summary>
        /// The Server will listen for client connections to this port (e.g. 46397)
        /// </summary>
        public int Port { get; private set; }
        /// <summary>
        /// The thread wrapper
        /// </summary>
        private ListeningThread Listener { get; set; }
        private Dictionary<String, IPanCommandHandler> Handlers { get; set; }
        /// <summary>
        /// The File Name of a File which the Listener will write into when commands where received
        /// </summary>
        public String LogFile
        {
            // Listener is created in the constructor, so these members work on any constructed
            // instance.
            get => Listener.LogFile;
            set => Listener.LogFile = value;
        }

        public void Log(string msg) => Listener.Log(msg);
        
        /// <summary>
        /// This Method checks if the user is allowed to login
        /// Override this method in your PanApplicationListener and check the Attributes
        /// A Guest mode for "read-only" Clients may be implemented like:
        /// if(username == "guest" && password == "")
        /// </summary>
        /// <param name="username">The username</param>
        /// <param name="password">The password as clear text</param>
        /// <returns>the service user or null on login failure</returns>
        public virtual IServiceUser Login(String username, String password)
        {
            // The default accepts only "guest" with an empty password. Every other combination
            // returns null, which means the login failed.
            if (username == "guest" && password == "") return new Guest();
            return null;
        }

        #region CommandHandler

        public SystemCommandHandler SystemCommandHandler { get; } = new SystemCommandHandler();
        public PersistentCommandHandler PersistentCommandHandler { get; } = new PersistentCommandHandler();

        #endregion

        public PanApplicationListener(Core.Model.Application app, int port, int portRange = 0)
        {
            this.Logger = Globals.Logger;
            this.Application = app;
            this.Port = port;
            this.PortRange = portRange;
            // Port keeps the requested value. The port actually bound within PortRange is written
            // to Application by the listening thread.
            this.Listener = new ListeningThread(this, port);
            this.Handlers = new Dictionary<String, IPanCommandHandler>();
            // Handlers is assigned before the thread starts. The built-in handlers are registered
            // after it has started.
            Listener.Start();
            RegisterCommandHandler(SystemCommandHandler);
            RegisterCommandHandler(PersistentCommandHandler);
        }

        public bool IsRunning { get { return Listener.IsRunning; } }

        public bool IsStopped { get { return Listener.IsStopped; } }

        public void RegisterCommandHandler(IPanCommandHandler handler)
        {
            this.Logger.Info((this.Application?.Name??"Console") + ": Registering command handler " + handler.Name);
            handler.Owner = this;
            // Dictionary.Add throws on a duplicate Name, so each module name can be registered
            // only once. Owner has already been set by this point.
            this.Handlers.Add(handler.Name, handler);
        }

        /// <summary>
        /// Handler errors do not propagate. They become Success = false carrying the exception
        /// message, and an unknown module gets the list of registered names.
        /// </summary>
        public PanResponse Handle(IServiceUser user, PanRequest cmd)
        {
            PanResponse resp = new PanResponse();
            if (Handlers.ContainsKey(cmd.Module))
            {
                try
                {
                    Object result = Handlers[cmd.Module].Handle(user, cmd);
                    resp.Success = true;
                    // On success Info holds the request text, for example "System.Echo(Berlin
                    // Calling)".
                    resp.Info = cmd.ToString();
                    resp.Object = result;
                }
                catch (Exception e)
                {
                    Globals.Logger.LogException(e);
                    resp.Success = false;
                    resp.Info = e.Message;
                    resp.Object = null;
                }
            }
            else
            {
                resp.Success = false;
                resp.Info = "Module " + cmd.Module + " not found! Installed Modules: " + String.Join(", ", Handlers.Keys);
                resp.Object = null;
            }
            return resp;
        }

        public void Stop()
        {
            Listener.Stop();
        }
    }
}
