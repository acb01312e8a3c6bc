/*
 * Serves one accepted TCP connection on its own thread. The first command must log the client in;
 * after that, commands are read, dispatched through the owning PanApplicationListener and answered
 * one by one. The logged-in user is stored both on the instance and in the static ThreadUsers map
 * under the managed thread id, which is how AbstractCommandHandler.ServiceUser finds the caller
 * during dispatch. The loop ends when the socket drops, the listener stops or no command can be
 * read, and Run closes the socket on every path out.
 */
using Valtevel.Core.Threading;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Valtevel.Net
{
    public class ListeningClientThread : Core.Threading.Thread
    {
        public PanApplicationListener Owner { get; private set; }
        public System.Net.Sockets.TcpClient Client { get; set; }
        public String ClientIp { get; set; }
        public IServiceUser ServiceUser { get; set; }

        public static ConcurrentDictionary<int, IServiceUser> ThreadUsers { get; } = new ConcurrentDictionary<int, IServiceUser>();

        public ListeningClientThread(PanApplicationListener owner, System.Net.Sockets.TcpClient client) : base(true, ThreadMode.SingleCall)
        {
            this.Owner = owner;
            this.Client = client;
            // Keeps the host part of the remote endpoint, the text before the first colon.
            ClientIp = Client.Client.RemoteEndPoint.ToString().Split(':')[0];
        }

        public bool Authenticate()
        {
            PanRequest cmd = PanProtocol.ReceiveCommand(Client, 4096L);
            PanResponse resp = null;
            try
            {
                // Without a module, the request is a plain login with username and password as the
                // first two parameters. With a module, the named handler's result is taken as the
                // user; a result that is not an IServiceUser fails the cast and becomes an error
                // response.
                if (cmd.Module == null)
                {
                    resp = new PanResponse();
                    ServiceUser = Owner.Login((string)cmd.Parameters[0], (string)cmd.Parameters[1]);
                    resp.Object = ServiceUser != null;
                    resp.Success = ServiceUser != null;
                }
                else
                {
                    resp = Owner.Handle(null, cmd);
                    this.ServiceUser = (IServiceUser)resp.Object;
                    // The client only sees true or false, never the user object;
                    // PanApplicationClient checks for a boolean true.
                    resp.Object = this.ServiceUser != null;
                }
            }
            catch (Exception e)
            {
                resp = new PanResponse(e);
            }
            PanProtocol.SendResponse(Client, resp);
            return this.ServiceUser != null;
        }

        protected override void Run()
        {
            bool run = true;

            try
            {
                if (Authenticate())
                {
                    System.Threading.Thread currentThread = System.Threading.Thread.CurrentThread;
                    if (ServiceUser != null && currentThread != null)
                    {
                        // This must happen before the loop, since handlers look up the user by
                        // thread id while Owner.Handle runs on this thread.
                        ThreadUsers[currentThread.ManagedThreadId] = ServiceUser;
                    }

                    while (run && this.Client.Connected && Owner.IsRunning)
                    {
                        try
                        {
                            PanResponse resp = HandleNextCommand();
                            if (resp != null)
                            {
                                PanProtocol.SendResponse(this.Client, resp);
                            }
                            else
                            {
                                // A null response means ReceiveCommand returned no command, which
                                // is treated as the end of the session.
                                run = false;
                            }
                        }
                        catch (Exception e)
                        {
                            // Errors are logged only while the connection and listener are alive,
                            // so errors raised during shutdown are dropped.
                            if (run && Client.Connected && Owner.IsRunning)
                            {
                                Globals.Logger.LogException(e);
                            }
                        }
                    }
                    Owner.Log("[" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "] Connection closed!");
                }
                else
                {
                    Owner.Log(String.Format("[{0}] {1} Authentication failed!", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), ((System.Net.IPEndPoint)Client.Client.RemoteEndPoint).Address));
                }
            }
            catch
            {

            }

            try
            {
                Client.Close();
            }
            catch
            {

            }
        }

        private PanResponse HandleNextCommand()
        {
            PanResponse response = null;
            PanRequest cmd = null;
            try
            {
                cmd = PanProtocol.ReceiveCommand(Client);
                if (cmd != null)
                {
                    this.Owner.Log("[" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "] " + cmd.ToString());
                    response = Owner.Handle(ServiceUser, cmd);
                }
            }
            catch (Exception e)
            {
                // Receive errors become an error response that is sent back to the client, so the
                // loop continues instead of ending.
                response = new PanResponse(e);
            }
            return response;
        }
    }
}
