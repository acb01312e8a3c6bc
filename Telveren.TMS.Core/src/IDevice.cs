using System;

namespace Telveren.TMS.Core
{
    /// <summary>
    /// IDevice
    /// </summary>
    public interface IDevice : ISocket
    {
        /// <summary>
        /// Is this device in range?
        /// </summary>
        /// <value><c>true</c> if this instance is in range; otherwise, <c>false</c>.</value>
        bool IsInRange { get; set; }

        /// <summary>
        /// Gets or sets the last message timestamp.
        /// </summary>
        /// <value>The last message timestamp.</value>
        DateTime LastMessageTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the socket.
        /// </summary>
        /// <value>The socket.</value>
        ISocket Socket { get; set; }

        /// <summary>
        /// Gets or sets the protocol.
        /// </summary>
        /// <value>The protocol.</value>
        IProtocol Protocol { get; set; }
    }
}
