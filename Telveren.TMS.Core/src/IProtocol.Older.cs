namespace Telveren.TMS.Core
{
    /// <summary>
    /// How a command name and parameters become bytes on the socket, and what the returned answer
    /// looks like, is up to each implementation.
    /// </summary>
    public interface IProtocol
    {
        /// <summary>
        /// Sends the command.
        /// </summary>
        /// <param name="socket">The socket.</param>
        /// <param name="cmd">The command.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>Sent answer</returns>
        object SendCommand(ISocket socket, string cmd, params object[] parameters);
    }
}
