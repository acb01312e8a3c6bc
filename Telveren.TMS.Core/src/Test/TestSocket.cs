/*
 * Inert ISocket for tests: Connect and Disconnect only toggle IsConnected, Write discards its
 * bytes, and the event accessors ignore handlers, so OnReceive and OnDisconnect never reach a
 * subscriber.
 */
using System;

namespace Telveren.TMS.Core.Test
{
    public class TestSocket : ISocket
    {
        public bool IsConnected { get; set; }

        public void Connect()
        {
            IsConnected = true;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        public void Write(byte[] data)
        {

        }

        public event EventHandler<ReceiveEventArgs> OnReceive
        {
            add { }
            remove { }
        }

        public event EventHandler<EventArgs> OnDisconnect
        {
            add { }
            remove { }
        }
    }
}
