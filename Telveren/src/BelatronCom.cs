/*
 * Runs a serial-port protocol layer on a background thread in one of two modes. As a client, it
 * sends each queued request and waits for a reply, with retries. As a server, it waits for
 * incoming messages and gives the caller a window to queue one reply to each. SendMessage fills
 * the transmit queue and signals _threadRun. The thread fills the receive queue and signals
 * _waitMsg, which GetMessage blocks on. Each cycle's outcome is raised through MessageReceived,
 * and exception text through the static DebugData event. Start must run before SendMessage or
 * GetMessage, because it creates both queues.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Telveren
{
    public class BelatronCom : IDisposable, IBelatronCom
    {

        #region Constructors
        public BelatronCom(string comPort) : this(comPort, false) { }
        /// <summary>
        /// asServer only decides which receive loop Start launches on the communication thread.
        /// </summary>
        public BelatronCom(string comPort, bool asServer)
        {
            _protoLayer = new ProtocolLayer(comPort);
            _asServer = asServer;
        }
        #endregion

        #region Public methods
        public static void EmitDebugMessage(string debugMessage) {
            DebugData(debugMessage);
        }

        public void Start()
        {
            // The queues are recreated on every Start, so tasks left over from an earlier run are
            // dropped.
            _txQueue = new ConcurrentQueue<BelatronComTask>();
            _rxQueue = new ConcurrentQueue<BelatronComTask>();

            if (_asServer)
            {
                _comThread = new Thread(serverReceiveThread);
            }
            else
            {
                _comThread = new Thread(clientReceiveThread);
            }

            _protoLayer.Open();
            // Cleared so the client loop sleeps until the first SendMessage signals it.
            _threadRun.Reset();
            _comThread.Start();
        }

        /// <param name="timeout">Timeout in milliseconds</param>
        public void SendMessage(Message message, int timeout = 2000, int retry = 3)
        {
            // Shares _thisLock with the client loop's empty-check-and-reset, so this Set cannot be
            // lost between that check and its Reset.
            lock (_thisLock)
            {
                _txQueue.Enqueue(new BelatronComTask(message, timeout, retry));
                _threadRun.Set();
            }
        }
        public Message GetMessage()
        {
            return GetMessage(true);
        }

        public Message GetMessage(out int channel) {
            return GetMessage(true, out channel);
        }

        public Message GetMessage(bool wait)
        {
            int channel = -1;
            return GetMessage(wait, out channel);
        }

        /// <summary>
        /// Returns null when the receive queue is empty, for example with wait false or after Abort
        /// or the thread's exit releases the wait. The channel is filled only in client mode,
        /// copied from the request that produced the task.
        /// </summary>
        public Message GetMessage(bool wait, out int channel)
        {
            Message retval = null;
            BelatronComTask task = null;
            channel = -1;

            if (wait)
            {
                _waitMsg.WaitOne();
            }
            if (0 < _rxQueue.Count)
            {
                if (_rxQueue.TryDequeue(out task))
                {
                    if (!_asServer && task.TxMessage != null)
                    {
                        channel = task.TxMessage.Channel;
                    }
                    retval = task.RxMessage;
                }
            }
            // Resetting and then rechecking the count catches a task enqueued in between, so a
            // later waiter is not left blocked while data sits in the queue.
            if (0 >= _rxQueue.Count)
            {
                _waitMsg.Reset();
                if (0 < _rxQueue.Count)
                {
                    _waitMsg.Set();
                }
            }

            return retval;
        }

        public void Abort()
        {
            if (_comThread != null)
            {
                _comThread.Abort();
            }
            _waitMsg.Set(); // any outstanding and blocking Get() will get freed after Abort(). 
        }

        public void Stop()
        {
            Stop(false);
        }

        /// <summary>
        /// With onError true the protocol layer is left open and only the thread is stopped. The
        /// thread catches the abort, so Join returns once its finally block has run.
        /// </summary>
        public void Stop(bool onError)
        {
            if (!onError)
            {
                _protoLayer.Close();
            }
            if (IsRunning)
            {
                _comThread.Abort();
                _comThread.Join();
                IsRunning = false;
                _comThread = null;
            }
        }

        #endregion

        #region IDisposable Members, clean-up

        /// <summary>
        /// Implementation of IDisposable.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated Dispose calls run Stop only once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // You should also aggregate all the resources you own by derived classes
                Stop();
                _disposed = true;
            }
        }

        #endregion

        #region Private methods

        private void serverReceiveThread()
        {
            serverReceiveThread(DEF_SERVER_WAITTIME);
        }

        /// <summary>
        /// The channel counter advances on every pass, including passes where GetMessage returned
        /// null, so it counts reads rather than messages. A null read followed by a message gives
        /// that message channel 1.
        /// </summary>
        private void serverReceiveThread(int waitTime)
        {
            int channel = 0;
            try
            {
                IsRunning = true;
                for (;;)
                {
                    // Wait for message
                    Message msg = _protoLayer.GetMessage();
                    if (msg != null)
                    {
                        msg.Channel = channel;
                        _rxQueue.Enqueue(new BelatronComTask() { RxMessage = msg });
                        // Cleared so the wait below lasts until SendMessage queues a reply or
                        // waitTime runs out, 40000 ms by default.
                        _threadRun.Reset();
                        _waitMsg.Set();

                        MessageReceived(new MessageReceivedArgs(Result.OK));

                        // Waits up to waitTime for SendMessage to signal. Only one queued task is
                        // sent per received message; if none arrived in time, EMPTY is raised and
                        // nothing is sent.
                        _threadRun.WaitOne(waitTime);
                        if (0 < _txQueue.Count)
                        {
                            if (_txQueue.TryDequeue(out _actualTask))
                            {
                                _protoLayer.SendMessage(_actualTask.TxMessage);
                            }
                            else
                            {
                                MessageReceived(new MessageReceivedArgs(Result.EMPTY));
                            }
                        }
                        else
                        {
                            MessageReceived(new MessageReceivedArgs(Result.EMPTY));
                        }
                    }
                    channel++;
                }
            }
            catch (ThreadAbortException)
            {
                // Cancels the abort so the thread ends normally through finally instead of
                // rethrowing.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                EmitDebugMessage(ex.Message);
                MessageReceived(new MessageReceivedArgs(Result.ERROR));
            }
            finally
            {
                // Setting _waitMsg here releases any blocked GetMessage caller, which then gets
                // null if nothing was queued.
                IsRunning = false;
                _waitMsg.Set();
            }
        }

        private void clientReceiveThread()
        {
            clientReceiveThread(DEF_CLIENT_WAITTIME);
        }

        private void clientReceiveThread(int waitTime)
        {
            try
            {
                IsRunning = true;

                for (;;)
                {
                    _threadRun.WaitOne();
                    if (0 < _txQueue.Count && _txQueue.TryDequeue(out _actualTask))
                    {
                        // Each task carries its own timeout, applied to the protocol layer before
                        // sending.
                        _protoLayer.Timeout = _actualTask.Timeout;
                        _retries = _actualTask.RetryCount;
                        Message rxMsg;
                        // Send
                        do
                        {
                            _protoLayer.SendMessage(_actualTask.TxMessage);
                            rxMsg = _protoLayer.GetMessage();
                            if (rxMsg != null) // Receive
                            {
                                rxMsg.Channel = _actualTask.TxMessage.Channel;
                                break;
                            }
                            _retries--;
                        } while (0 < _retries);

                        _result = Result.OK;

                        if (rxMsg == null)
                        {
                            if (0 < _retries)
                            {
                                _result = Result.ERROR;
                            }
                            else
                            {
                                _result = Result.TIMEOUT;
                            }
                            _actualTask.RxMessage = null;
                        }
                        else
                        {
                            _actualTask.RxMessage = rxMsg;
                            rxMsg = null;
                        }
                        // The task is queued even when no reply came, so GetMessage then returns a
                        // null message but still reports the request's channel.
                        _rxQueue.Enqueue(_actualTask);
                    }
                    else
                    {
                        _result = Result.EMPTY;
                        _actualTask = null;
                    }

                    // Set on every pass, including EMPTY ones, so a waiting GetMessage wakes and
                    // may return null.
                    _waitMsg.Set();

                    // Emmit result of communication through event
                    MessageReceived(new MessageReceivedArgs(_result));

                    // Resets only under the same lock SendMessage uses, so a request enqueued
                    // meanwhile keeps _threadRun set and the loop runs again.
                    lock (_thisLock)
                    {
                        if (0 >= _txQueue.Count)
                        {
                            _threadRun.Reset();
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                EmitDebugMessage(ex.Message);
                MessageReceived(new MessageReceivedArgs(Result.ERROR));
            }
            finally
            {
                IsRunning = false;
                _waitMsg.Set();
            }
        }
        #endregion

        #region Public properties

        public string Name { get { return _protoLayer.Name; } }

        #endregion

        #region Public event and listener

        public class MessageReceivedArgs : EventArgs
        {
            /// <summary>
            /// The initial UNKNOWN is always overwritten by the constructor.
            /// </summary>
            public readonly Result Result = Result.UNKNOWN;
            public MessageReceivedArgs(Result result)
            {
                Result = result;
            }
        }

        public delegate void MessageReceivedEventHandler(MessageReceivedArgs e);
        /// <summary>
        /// The empty delegate lets the thread raise the event without checking for subscribers.
        /// </summary>
        public event MessageReceivedEventHandler MessageReceived = delegate { };


        public delegate void DebugDataEventHandler(String message);
        /// <summary>
        /// Static, so debug text from every instance reaches the same subscribers.
        /// </summary>
        public static event DebugDataEventHandler DebugData = delegate { };

        #endregion

        #region Private variables

        /// <summary>
        /// Both waits are in milliseconds; 40000 is 40 seconds.
        /// </summary>
        private readonly static int DEF_SERVER_WAITTIME = 40000;
        private readonly static int DEF_CLIENT_WAITTIME = 40000;
        public enum Result { OK, EMPTY, TIMEOUT, ERROR, UNKNOWN }

        private object _isRunningLock = new object();

        private Thread _comThread;
        private ConcurrentQueue<BelatronComTask> _txQueue;
        private ConcurrentQueue<BelatronComTask> _rxQueue;

        private ManualResetEvent _waitMsg = new ManualResetEvent(false);

        private object _thisLock = new object();
        private ManualResetEvent _threadRun = new ManualResetEvent(false);
        private ProtocolLayer _protoLayer;
        private bool _disposed; // Flag: Has Dispose already been called?

        /// <summary>
        /// Held as a field but used only on the communication thread for the task currently in
        /// progress.
        /// </summary>
        private BelatronComTask _actualTask;
        private int _retries;
        private Result _result = Result.UNKNOWN;

        private bool _isRunning;
        private bool _asServer;
        #endregion

        #region Properties

        /// <summary>
        /// Cycles the protocol layer's open state without touching the thread or the queues.
        /// </summary>
        public void ReopenComInterface() {
            _protoLayer.Close();
            _protoLayer.Open();
        }

        /// <summary>
        /// Written by the communication thread at loop start and in its finally, and read by Stop
        /// from another thread, hence the lock.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                lock (_isRunningLock)
                {
                    return _isRunning;
                }
            }

            set
            {
                lock (_isRunningLock)
                {
                    _isRunning = value;
                }
            }
        }

        #endregion
    }
}
