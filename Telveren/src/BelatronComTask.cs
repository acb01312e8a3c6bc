/*
 * Holds one unit of communication work: the message to send, the reply, how often to retry, how
 * long to wait and the protocol layer to use. The timeout setter raises any value below 1000 ms to
 * 1000 ms.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace Telveren
{
    internal class BelatronComTask
    {
        public Message TxMessage { get; set; }
        public Message RxMessage { get; set; }
        public int RetryCount { get; set; } = 3;
        private int _timeout = 1000;
        public int Timeout
        {
            get
            {
                return _timeout;
            }
            set
            {
                // Values below 1000 are raised to 1000, so 200 becomes 1000 while 2500 stays 2500.
                _timeout = 1000 <= value ? value : 1000;
            }
        }
        public ProtocolLayer ProtoLayer { get; set; }
        public BelatronComTask()
        {
        }
        public BelatronComTask(Message message, int timeout, int retry)
        {
            TxMessage = message;
            // Assigning through the property applies the 1000 ms lower bound to the constructor
            // argument too.
            this.Timeout = timeout;
            this.RetryCount = retry;
        }
    }
}
