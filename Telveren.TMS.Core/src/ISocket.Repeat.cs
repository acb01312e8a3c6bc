using System;

namespace Telveren.TMS.Core
{
    /// <summary>
    /// ISocket 
    /// </summary>
    public interface ISocket
    {
        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        /// <value><c>true</c> if this instance is connected; otherwise, <c>false</c>.</value>
        bool IsConnected { get; }

        /// <summary>
        /// Connects this instance.
        /// </summary>
        void Connect();
        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Writes the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        void Write(byte[] data);

        /// <summary>
        /// Occurs when [on receive].
        /// </summary>
        event EventHandler<ReceiveEventArgs> OnReceive;

        /// <summary>
        /// Occurs when [on disconnect].
        /// </summary>
        event EventHandler<EventArgs> OnDisconnect;
    }
}
