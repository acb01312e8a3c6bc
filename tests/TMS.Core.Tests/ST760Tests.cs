using System;
using System.Collections.Generic;
using System.Text;
using Telveren.TMS.Core;
using Telveren.TMS.Core.Devices;
using Xunit;

namespace TMS.Core.Tests
{
    public class ST760Tests
    {
        // The instrument's side: records what is written and answers with the given reply text.
        class InstrumentSocket : ISocket
        {
            public List<string> Written = new List<string>();
            public Func<string, string> Reply;
            public bool IsConnected => true;
            public event EventHandler<ReceiveEventArgs> OnReceive;
            public event EventHandler<EventArgs> OnDisconnect;
            public void Connect() { }
            public void Disconnect() { }
            public void Write(byte[] data)
            {
                var text = Encoding.UTF8.GetString(data);
                Written.Add(text);
                OnReceive?.Invoke(this, new ReceiveEventArgs(Encoding.UTF8.GetBytes(Reply(text))));
            }
        }

        [Fact]
        public void CommandsAreFormattedAndABase64ResourceIsRead()
        {
            var socket = new InstrumentSocket { Reply = t => t == "*REMOTE \r\n" ? "OK \r\n" : "ResourceData{" + Convert.ToBase64String(new byte[] { 1, 2, 250 }) + "} \r\n" };
            var protocol = new Telveren.TMS.Core.ST760.Protocol();
            socket.OnReceive += (obj, args) => protocol.ReceiveData(obj, args);
            var device = new ST760Device(socket) { Protocol = protocol };

            device.Connect();
            Assert.True(device.IsConnected);
            Assert.Equal(new byte[] { 1, 2, 250 }, (byte[])device.SendCommand("GetResource", "Measure.Voltage"));
            Assert.Equal(new[] { "*REMOTE \r\n", "GetResource{Measure;Voltage} \r\n" }, socket.Written);
        }
    }
}
