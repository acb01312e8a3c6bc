using System.Threading;
using System.Timers;

namespace Telveren
{
    /// <summary>
    /// This is the official interface of the BelatronCom library.
    /// To create an BelatronCom object the user should call the factory method.
    /// BelatronCom implementes the TCP COM Protocol 
    /// </summary>
    public interface IBelatronCom
    {
        /// <summary>
        /// Name getter
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Method SandMessage() sends a Message object over the UART port.
        /// </summary>
        /// <param name="message">message to send</param>
        /// <param name="timeout">Timeout in ms</param>
        void SendMessage(Message message, int timeout = 1000, int retry = 3);
        /// <summary>
        /// Method Read() reads data from the UART port. In case of an error, it will re-connect.
        /// </summary>
        /// <returns>The message read - always start reading again / try again</returns>
        Message GetMessage();

        #region Start/Stop     

        /// <summary>
        /// Method Start() starts the communication.
        /// </summary>
        void Start();
        /// <summary>
        /// Method Stop() stops the communication
        /// </summary>
        void Stop();

        #endregion
    }
}
