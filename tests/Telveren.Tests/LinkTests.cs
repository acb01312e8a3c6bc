using System;
using System.Linq;
using Xunit;

namespace Telveren.Tests
{
    public class LinkTests
    {
        static byte[] read(TransportLayer port, int count)
        {
            byte[] data = new byte[0];
            for (int i = 0; i < 50 && data.Length < count; i++)
            {
                try { data = data.Concat(port.ReadData(count - data.Length)).ToArray(); }
                catch (TimeoutException) { }
            }
            return data;
        }

        [Fact]
        public void ProtocolLayerFramesAMessageAndReadsItBackButRefusesAWrongCrc()
        {
            using (var pty = new PtyPair())
            using (var link = new ProtocolLayer(pty.A))
            using (var raw = new TransportLayer(pty.B))
            {
                link.Open();
                raw.Open();
                link.Timeout = 1000;
                link.SendMessage(Message.GetMessage(4, 7, 1, 2, new byte[] { 1, 2, 3, 4, 5 }));

                // 17 message bytes: start tag, 5 words, 3 fill bytes, CRC over all before it, end tag
                byte[] frame = read(raw, 36);
                Assert.Equal(0x78563412u, BufferUtilities.BufferToUInt32(ref frame, 0));
                Assert.Equal(5u, BufferUtilities.BufferToUInt32(ref frame, 4));
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF }, frame.Skip(25).Take(3));
                Assert.Equal(Crc32.Compute(frame, 0, 28, 0xFFFFFFFF), BufferUtilities.BufferToUInt32(ref frame, 28));
                Assert.Equal(0x21436587u, BufferUtilities.BufferToUInt32(ref frame, 32));

                raw.SendData(frame);
                Message msg = link.GetMessage();
                Assert.Equal(new object[] { (ushort)4, (ushort)7, 1u, 2u }, new object[] { msg.Command, msg.Id, msg.StartAddress, msg.EndAddress });
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 0xFF, 0xFF, 0xFF }, msg.Payload);

                frame[28] ^= 1;
                raw.SendData(frame);
                Assert.Null(link.GetMessage());
            }
        }

        [Fact]
        public void Crc32IsTheWordWiseHardwareCrc()
        {
            // 0x12345678 as one little-endian word gives 0xDF8A8A2B; a partial word is filled with 0xFF
            byte[] data = { 0x78, 0x56, 0x34, 0x12, 0xAB };
            Assert.Equal(0xDF8A8A2Bu, Crc32.Compute(data, 0, 4, 0xFFFFFFFF));
            Assert.Equal(Crc32.Compute(new byte[] { 0xAB, 0xFF, 0xFF, 0xFF }, 0, 4, 0xDF8A8A2B), Crc32.Compute(data, 0, 5, 0xFFFFFFFF));
        }

        [Fact]
        public void BelatronComServerAnswersTheClientsRequest()
        {
            using (var pty = new PtyPair())
            using (var server = new BelatronCom(pty.B, true))
            using (var client = new BelatronCom(pty.A))
            {
                server.Start();
                client.Start();
                client.SendMessage(Message.GetMessage(4, 0, 0, 0, new byte[0]));
                Assert.Equal(4, server.GetMessage().Command);
                server.SendMessage(Message.GetMessage(4, 0, 0, 1, new byte[] { 9, 8, 7, 6 }));
                Message reply = client.GetMessage();
                Assert.Equal(1u, reply.EndAddress);
                Assert.Equal(new byte[] { 9, 8, 7, 6 }, reply.Payload);
            }
        }

        [Fact]
        public void BelatronComClientGivesUpWhenNoAnswerComes()
        {
            using (var pty = new PtyPair())
            using (var client = new BelatronCom(pty.A))
            {
                client.Start();
                client.SendMessage(Message.GetMessage(4, 0, 0, 0, new byte[0]), 1000, 1);
                Assert.Null(client.GetMessage());
            }
        }
    }
}
