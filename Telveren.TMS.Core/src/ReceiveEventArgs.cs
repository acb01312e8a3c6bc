/*
 * Carries one chunk of received bytes to OnReceive subscribers.
 */
using System;

namespace Telveren.TMS.Core
{
    public class ReceiveEventArgs : EventArgs
    {
        public byte[] Data { get; set; }

        public ReceiveEventArgs(byte[] data)
        {
            Data = data;
        }
    }
}
