using Newtonsoft.Json;
using Telveren.TMS.Core;

namespace Telveren.TMS.Desktop.Model.Belatron
{
    /// <summary>
    /// A charger read from a file: its values are held, not asked for. Only members marked [JsonProperty]
    /// are written to the file.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JsonDevice : BelatronDevice
    {
        public JsonDevice(ISocket socket) : base(socket)
        {
        }

        /// <summary>A file has no charger behind it: only the socket is opened, no protocol is built.</summary>
        public override void Connect()
        {
            Socket.Connect();
        }
    }
}
