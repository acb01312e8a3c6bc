/*
 * Treats connection as a local flag that changes when Remote or Local is sent through Protocol,
 * not when the socket opens or closes. IsConnected reports that flag, and failed sends clear it
 * before rethrowing.
 */
using System;

namespace Telveren.TMS.Core.Devices
{
    public class ST760Device : Device
    {
        public Boolean _IsConnected { get; set; }

        public ST760Device(ISocket socket)
            :base(socket)
        {
            // Because the seed is fixed, every instance gets the same identifier. Each of its
            // three parts is 0 to 98, padded to two digits.
            Random rnd = new Random(4711);
            this.Identifier = rnd.Next(99).ToString("00") + "-" + rnd.Next(99).ToString("00") + "-" + rnd.Next(99).ToString("00");
        }

        public string Identifier { get; set; }
        public override void Connect()
        {
            try
            {
                Protocol.SendCommand(Socket, "Remote");
                _IsConnected = true;
            }
            catch (Exception ex)
            {
                _IsConnected = false;
                throw ex;
            }
        }

        public override void Disconnect()
        {
            try
            {
                Protocol.SendCommand(Socket, "Local");
                _IsConnected = false;
            }
            catch (Exception ex)
            {
                // The flag is cleared whether Local succeeds or fails.
                _IsConnected = false;
                throw ex;
            }
        }


        public override Boolean IsConnected
        {
            get
            {
                return _IsConnected;
            }
        }
    }
}
