/*
 * Implements the socket interface with no transport: it always reports connected, its methods do
 * nothing and neither event is ever raised.
 */
using System;

namespace Telveren.TMS.Desktop.Model.Batcom.JSON
{
    public class JsonSocket : Core.ISocket
    {
        public bool IsConnected => true;

        public event EventHandler<Core.ReceiveEventArgs> OnReceive;
        public event EventHandler<EventArgs> OnDisconnect;

        public void Connect()
        {            
        }

        public void Disconnect()
        {
        }

        public void Write(byte[] data)
        {
        }
    }
}
