using System.Net.Sockets;

namespace Valtevel.Core.Net.Client
{
	/// <summary>
    /// Interface of an IClient
	/// </summary>
	public interface IClient
	{
		TcpClient Client { get; }
		bool IsConnected { get; }

        /// <summary>
        /// Receives raw bytes; what they mean is left to the implementation.
        /// </summary>
        void Handle(byte[] bytes);
		void Disconnect();
		void Connect();	
	}
}
