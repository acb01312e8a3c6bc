/*
 * Binds a TCP listener on the first free port from Port through Port + Owner.PortRange. It then
 * publishes the chosen address and port on the owner's Application record, polls for connections
 * and starts a ListeningClientThread for each one. Stop ends the polling loop, closes the socket
 * and waits briefly for Run to set m_Stopped.
 */
using Valtevel.Core.Threading;
using Valtevel.Tools;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Valtevel.Net
{
    public class ListeningThread : Core.Threading.Thread
    {

        public PanApplicationListener Owner { get; private set; }
        public String LogFile { get; set; } = null;

        public TcpListener Listener { get; set; }

        public int Port { get; set; }

        public string Ip { get; set; }

        private object logMutex = new object();

        /// <summary>
        /// False from the start of Run until Run finishes, so Stop can wait for the thread to leave
        /// its loop.
        /// </summary>
        private bool m_Stopped = true;

        public ListeningThread(PanApplicationListener owner, int port) : base(true, ThreadMode.SingleCall)
        {
            this.Owner = owner;
            this.Port = port;
        }

        public void Log(string msg)
        {
            if (!String.IsNullOrEmpty(LogFile))
            {
                try
                {
                }
                catch
                {
                    
                }
            }
        }

        protected override void Run()
        {
            bool success = false;
            int actualPort = Port;
            this.m_Stopped = false;
            IPAddress ipAddress = NetTools.LocalIPv4;
            // With Port 46397 and PortRange 2, this tries 46397, 46398 and 46399, then throws from
            // inside the catch.
            while (!success && actualPort <= Port + Owner.PortRange)
            {
                try
                {
                    // Listens on all interfaces, while the advertised Ip is the LocalIPv4 value
                    // read above.
                    Listener = new TcpListener(IPAddress.Any, actualPort);
                    Listener.Start();
                    success = true;
                }
                catch
                {
                    actualPort++;
                    if (actualPort > Port + Owner.PortRange)
                    {
                        throw new Exception("Unable to find open port (Range: " + Port + " - " + (Port + Owner.PortRange) + ")");
                    }
                }
            }
            // False only when PortRange is negative, in which case no bind was tried and nothing
            // is published.
            if(actualPort <= Port + Owner.PortRange)
            {
                this.Ip = ipAddress.ToString();
                this.Port = actualPort;
                Globals.Logger.Notice(String.Format("[ListeningThread] Listener {0} binded to: {1}:{2}", Owner?.Application?.Name, this.Ip, this.Port));
                        
                // Saving the actual port lets others find the listener when the requested port was
                // taken and a higher one was used.
                if (Owner.Application != null)
                {
                    Owner.Application.Ip = Ip;
                    Owner.Application.Port = Port;
                    Owner.Application.Save();
                }

                try
                {
                    while (IsRunning)
                    {
                        // Polling Pending instead of blocking in AcceptTcpClient lets the loop
                        // notice IsRunning turning false within one Idle sleep.
                        if (Listener.Pending())
                        {
                            try
                            {
                                TcpClient client = Listener.AcceptTcpClient();
                                ListeningClientThread lct = new ListeningClientThread(Owner, client);
                                lct.Start();
                            }
                            catch (Exception e)
                            {
                                // Errors raised after shutdown began are expected and are not
                                // logged.
                                if (IsRunning)
                                {
                                    Owner.Logger.LogException(e);
                                }
                            }
                        }
                        else
                        {
                            Idle();
                        }
                    }
                }
                catch (Exception e)
                {
                    if (IsRunning)
                    {
                        Owner.Logger.LogException(e);
                    }
                }
            }
            Globals.Logger.Notice("[ListeningThread] Listener " + Owner?.Application?.Name + " stopped");
            this.m_Stopped = true;
        }

        public void Idle()
        {
            // The 16 ms sleep per idle pass bounds both the accept delay and the CPU spent
            // polling.
            System.Threading.Thread.Sleep(16);
        }

        public override void Stop()
        {
            int tries = 0;
            // base.Stop comes first so that IsRunning is already false when Listener.Stop makes
            // pending socket calls fail, which keeps those errors out of the log.
            base.Stop();
            Listener.Stop();
            // Waits at most 100 × 10 ms, about one second, then returns even if Run has not
            // finished.
            while(!m_Stopped && tries < 100)
            {
                System.Threading.Thread.Sleep(10);
                tries++;
            }
        }
    }
}
