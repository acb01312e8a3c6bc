using System.Net.Sockets;
using Valtevel.Core.Logging;


namespace Valtevel.Core.Net.Server
{
	/// <summary>
    /// Interface of a ValteVel Server
	/// </summary>
	public interface IServer
	{
		int Port { get; }
		
		ILogger Logger { get; }

        /// <summary>
        /// Bytes per package
        /// </summary>
        int PackageBytes { get; set; }
		
		void RegisterClient(ListeningClient client);

        /// <summary>
        /// Handles a command that came in from one registered client.
        /// </summary>
        void Handle(ListeningClient client, PanCommand response);
	}
}
