/*
 * Calls module methods on a remote PanApplicationListener and watches the connection with
 * registered tests. In SingleClientMode, Connect opens and logs in one TcpClient, which every Send
 * reuses and can reopen if it has dropped. Otherwise, each Send opens its own connection, logs in
 * on it and closes it afterwards. Send turns missing or unsuccessful responses into exceptions and
 * attaches this client to returned PersistentObject results. Monitor runs the OnMonitor tests in
 * order, stops at the first failure and raises OnMonitorError; StartMonitoring repeats this on a
 * Chronos schedule.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Core.Logging;
using Valtevel.Extensions;
using Valtevel.Tools;
using TcpClient = System.Net.Sockets.TcpClient;

namespace Valtevel.Net
{
    public class PanApplicationClient
    {
        public ILogger Logger { get; set; }

        public TcpClient Client { get; set; }

        /// <summary>
        /// Maps each registered test delegate to the stack trace taken when it was added, which
        /// failures report as "Created by". It is keyed by delegate equality, so adding an equal
        /// delegate twice keeps only the later trace, and removing one drops the entry.
        /// </summary>
        private Dictionary<PacTest, StackTrace> PacTestStack { get; set; } = new Dictionary<PacTest, StackTrace>();

        public string Host { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool AutoReconnect { get; set; }

        public string AuthenticationModule { get; set; } = null;

        public bool SingleClientMode { get; set; } = true;

        private int MonitoringInterval = 60;
        private bool MonitoringActive = false;

        public PanApplicationClient(string host, int port, string username, string password, bool autoReconnect = false)
        {
            Logger = Globals.Logger;
            Host = host;
            Port = port;
            Username = username;
            Password = password;
            AutoReconnect = autoReconnect;

            // The default test echoes a fixed string through the System module and passes only if
            // the same string comes back.
            this.OnMonitor += (PanApplicationClient pac) => 
            {
                return (pac.Send<string>("System", "Echo", "Berlin Calling") == "Berlin Calling");
            };
        }

        public bool IsConnected 
        { 
            get => Client?.Connected ?? false; 
        }

        public void Connect()
        {
            // In multi-connection mode Connect does nothing, since Send logs in on each new
            // connection.
            if (SingleClientMode)
            {
                Logger.Info("[PanApplicationClient] Connecting to " + Host + ":" + Port.ToString() + "...");
                Client = new TcpClient(Host, Port);
                if (!Authenticate()) { throw new PanException("Authentication failed!"); }
            }
        }

        /// <summary>
        /// Calls a method of a module on the server and returns the result
        /// </summary>
        /// <param name="module">The module(instance) name on the server</param>
        /// <param name="method">The method to call</param>
        /// <param name="parameters">An array of parameters</param>
        /// <returns>The result of the method call</returns>
        public Object Send(String module, String method, params Object[] parameters)
        {
            PanResponse response;
            // In single mode, a dropped socket is reopened and logged in again only when
            // AutoReconnect is set.
            if (SingleClientMode)
            {
                // Reconnect - wenn das alte Socket nicht mehr connected ist
                if (AutoReconnect && !IsConnected) Connect();
                response = PanProtocol.SendCommand(Client, new PanRequest( module, method, parameters) ,10000);
            }
            else
            {
                // Multiple Connections
                using (TcpClient client = new TcpClient(Host, Port))
                {
                    try
                    {
                        PanResponse login;
                        // Login succeeds only when the response is successful and its object is
                        // the boolean true, which is what ListeningClientThread.Authenticate sends
                        // back. A null AuthenticationModule requests a plain login.
                        if ((login = PanProtocol.SendCommand(client, new PanRequest(AuthenticationModule, "Login", Username, Password), 10000)).Success && login.Object is bool && ((bool)login.Object) == true)
                        {
                            // Client authenticated
                        }
                        else
                        {
                            throw new PanException("Authentication failed!");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches the failure thrown just above as well as transport errors, so
                        // every login problem surfaces as a PanException with the cause as its
                        // inner exception.
                        throw new PanException("Authentication failed!", ex);
                    }
                    response = PanProtocol.SendCommand(client, new PanRequest(module, method, parameters), 10000);
                    client.GetStream().Flush();
                    client.GetStream().Close();
                    client.Close();
                }
            }
            // Null means SendCommand produced no response; the message lists the module, method
            // and parameters.
            if (response == null)
            {
                String parameter = StringTools.Array2String(parameters);
                throw new Exception("Unable to invoke " + module + "." + method + "(" + parameter + ")");
            }
            if (!response.Success)
            {
                String parameter = StringTools.Array2String(parameters);
                // Carries the server's Info text, which for a failed dispatch is the exception
                // message from the handler side.
                throw new Exception("Fehler beim Aufruf von " + module + "." + method + "(" + parameter + "): " + response.Info);
            }
            if(response.Object is PersistentObject)
            {
                ((PersistentObject)response.Object).ServiceClient = this;
            }
            return response.Object;
        }

        /// <summary>
        /// A typed wrapper for the Send method
        /// </summary>
        public T Send<T>(String module, String method, params Object[] parameters)
        {
            // Throws when the result is not a T, except for a null result where
            // typeof(T).IsNullable() holds; the message names the module, the method and both
            // types.
            Object temp = Send(module, method, parameters);

            if (!(temp is T)
                && (temp != null || !typeof(T).IsNullable()))
            {
                throw new Exception("On " + module + "." + method + " expected param of type " + typeof(T).FullName + " but got " + (temp?.GetType().FullName ?? "#NULL#"));
            }

            return (T)temp;
        }

        /// <summary>
        /// Disconnects from the remote-server
        /// </summary>
        public void Disconnect()
        {
            if (Client != null)
            {
                try
                {
                    Client.GetStream().Flush();
                    Client.GetStream().Close();
                    Client.Close();
                }
                catch
                {

                }
            }
        }

        private bool Authenticate()
        {
            try
            {
                // Any failure, including an unsuccessful response or a result that is not a bool,
                // counts as a failed login instead of raising an exception.
                return (bool)Send(AuthenticationModule, "Login", Username, Password);
            }
            catch
            {
                return false;
            }
        }

        public delegate bool PacTest(PanApplicationClient pac);
       
        /// <summary>
        /// Describes a monitoring failure: the message, any exception, the registration stack
        /// trace, and the test's 1-based position among TestCount tests.
        /// </summary>
        public class PacEventArgs : EventArgs
        {
            public Exception Exception { get; set; }
            public StackTrace StackTrace { get; set; }
            public String Message { get; set; }
            public int TestIndex { get; set; }
            public int TestCount { get; set; }

            public void SendMail(String receiver)
            {
                Globals.EmailClient.Send(receiver, "An error occurred during monitoring", ToString());
            }

            public void Log()
            {
                Globals.Logger.Error("Monitoring", ToString());
            }

            public override string ToString()
            {
                // Reads StackTrace unconditionally, so it must be set before formatting; Monitor
                // sets it for the failing test.
                return String.Format("{0} ({1} of {2})", Message, TestIndex, TestCount) + (Exception != null ? Environment.NewLine + Exception.ToString() : "") + Environment.NewLine + "Created by: " + Environment.NewLine + StackTrace.ToString();
            }
        }

        public PacEventArgs Monitor()
        {
            PacEventArgs args = null;
            PacTest current = null;
            // A snapshot of the subscribed tests in subscription order. It is null when no test is
            // subscribed, in which case Monitor returns null without raising an event.
            List<PacTest> tests = _OnMonitor?.GetInvocationList().OfType<PacTest>().ToList();
            int i = 0;
            try
            {

                if (tests != null)
                {
                    foreach (var handler in tests)
                    {
                        current = handler;
                        // i is the 1-based index of the running test. With three tests and the
                        // second returning false, TestIndex is 2 and TestCount is 3.
                        i++;
                        if (!handler(this))
                        {
                            args = new PacEventArgs();
                            args.Message = "Test result was negative";
                            args.StackTrace = PacTestStack[handler];
                            args.TestIndex = i;
                            args.TestCount = tests?.Count ?? 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from a test ends the run as a failure of that test, with the
                // exception attached.
                args = new PacEventArgs();
                args.Exception = e;
                args.Message = "The test failed";
                args.TestIndex = i;
                args.TestCount = tests?.Count ?? 0;
                if(current != null) args.StackTrace = PacTestStack[current];
            }
            // OnMonitorError fires at most once per run; a null return means every test passed.
            if(args != null) _OnMonitorError?.Invoke(this, args);
            return args;
        }

        private EventHandler<PacEventArgs> _OnMonitorError { get; set; }
        public event EventHandler<PacEventArgs> OnMonitorError
        {
            add
            {
                _OnMonitorError = (EventHandler<PacEventArgs>)Delegate.Combine(_OnMonitorError, value);
            }
            remove
            {
                _OnMonitorError = (EventHandler<PacEventArgs>)Delegate.Remove(_OnMonitorError, value);
            }
        }
        private PacTest _OnMonitor { get; set; }
        public event PacTest OnMonitor
        {
            add
            {
                // Each subscription both extends the delegate chain and records where it was
                // subscribed.
                _OnMonitor = (PacTest)Delegate.Combine(_OnMonitor, value);
                this.PacTestStack[value] = new StackTrace();
            }
            remove
            {
                _OnMonitor = (PacTest)Delegate.Remove(_OnMonitor, value);
                this.PacTestStack.Remove(value);
            }
        }

        public void StartMonitoring(int seconds = 60)
        {
            MonitoringInterval = seconds;
            MonitoringActive = true;
            // The first check runs synchronously on the caller's thread; MonitoringTick schedules
            // the later ones.
            MonitoringTick();
        }

        private void MonitoringTick()
        {
            Monitor();
            if (MonitoringActive)
            {
                // Schedules the next tick after the interval in milliseconds; for example, 60
                // seconds gives 60000.
                Chronos.Instance.Add(MonitoringTick, MonitoringInterval * 1000, "Check ForaServerClient", true);
            }
        }
    }
}
