/*
 * Byte-level connection contract: connect, write raw bytes, and learn of incoming data and
 * disconnects through events.
 */
using System;

namespace Telveren.TMS.Core
{
    public interface ISocket
    {
        void Connect();
        void Disconnect();
        void Write(byte[] data);
        event EventHandler<ReceiveEventArgs> OnReceive;
        bool IsConnected { get; }
        event EventHandler<EventArgs> OnDisconnect;
    }
}
