/*
 * Wraps an ISocket as a device: connecting, raw writes and the receive and disconnect events go
 * straight to the socket, while named commands go through Protocol. The constructor never sets
 * Protocol, so it must be assigned before SendCommand is called.
 */
using System;

namespace Telveren.TMS.Core.Devices
{

    public class Device : IDevice, ISocket
    {

        public ISocket Socket { get; set; }
        public IProtocol Protocol { get; set; }

        public virtual Boolean IsInRange { get; set; }

        public virtual string IsInRangeFormatted
        {
            get
            {
                // Picks one of two fixed keys from IsInRange and returns what the translator gives
                // for it.
                return Config.Translator.Translate(IsInRange ? "Ja" : "Nein");
            }
        }

        public virtual DateTime LastMessageTimestamp { get; set; }

        public virtual Boolean IsConnected
        {
            get
            {
                return Socket.IsConnected;
            }
        }

        /// <summary>
        /// Subscribes Socket_OnDisconnect only on this socket. A null socket throws here, and
        /// assigning Socket later does not move the subscription.
        /// </summary>
        public Device(ISocket socket)
        {
            this.Socket = socket;
            this.Socket.OnDisconnect += Socket_OnDisconnect;
        }

        public virtual void Connect()
        {
            Socket.Connect();
        }

        public virtual void Disconnect()
        {
            Socket.Disconnect();
        }

        public virtual void Write(byte[] data)
        {
            Socket.Write(data);
        }

        public virtual object SendCommand(string cmd, params object[] parameters)
        {
            return Protocol.SendCommand(Socket, cmd, parameters);
        }

        /// <summary>
        /// Casts the untyped protocol result, so a result of another type throws
        /// InvalidCastException.
        /// </summary>
        public virtual T SendCommand<T>(string cmd, params object[] parameters)
        {
            return (T)Protocol.SendCommand(Socket, cmd, parameters);
        }

        /// <summary>
        /// Adds and removes handlers on whichever socket Socket holds at that moment.
        /// </summary>
        public event EventHandler<ReceiveEventArgs> OnReceive
        {
            add
            {
                Socket.OnReceive += value;
            }
            remove
            {
                Socket.OnReceive -= value;
            }
        }

        public event EventHandler<EventArgs> OnDisconnect
        {
            add
            {
                Socket.OnDisconnect += value;
            }
            remove
            {
                Socket.OnDisconnect -= value;
            }
        }

        /// <summary>
        /// Empty hook that subclasses can override, reached through the constructor's subscription.
        /// </summary>
        public virtual void Socket_OnDisconnect(object sender, EventArgs e)
        {

        }
    }
}
