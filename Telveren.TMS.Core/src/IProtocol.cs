namespace Telveren.TMS.Core
{
    public interface IProtocol
    {
        /// <summary>
        /// Timeout in milliseconds
        /// </summary>
        int Timeout { get; set; }
        /// <summary>
        /// Runs a named command over the given socket. The result type depends on the command.
        /// </summary>
        object SendCommand(ISocket socket, string cmd, params object[] parameters);
    }
}
