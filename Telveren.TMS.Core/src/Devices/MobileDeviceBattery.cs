/*
 * A BatcomDevice built on a socket, whose text form is the socket's own.
 */
using Telveren.TMS.Core;

namespace Telveren.TMS.Core.Devices
{
    public class MobileDeviceBattery : BatcomDevice
    {
        public MobileDeviceBattery(ISocket socket) :
            base(socket)
        {

        }
        public override string ToString()
        {
            return Socket.ToString();
        }
    }
}
