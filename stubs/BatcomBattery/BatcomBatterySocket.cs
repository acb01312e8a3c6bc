// Stand-in for a device: a Batcom battery monitor as seen through its BLE link. It is an ISocket that
// answers the Batcom frames ([cmd][length][payload]) as Telveren.TMS.Core.Batcom defines them: HELO on
// Connect, HELORequest -> HELOResponse, key-value reads (0x32) and writes (0x34) on the values it holds
// (a key it does not hold gets no answer), and the struct reads of its event log (keys 1-3) and
// measures (keys 4-6). Replies are built from the requests and come back asynchronously in chunks of
// at most 20 bytes, like BLE notifications. Bootloader commands (0x38) are answered with the
// bootloader Response (0x39): Init opens an update (length, CRC), Data blocks follow in order (they
// carry no index or address, so their order is the address), Start checks length and CRC and takes
// the image, Stop drops the update, Reset (with its password) ends it unanswered. Result 0x30 is
// success; the error codes and the CRC (CRC-16/CCITT-FALSE) are this stand-in's own choice.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Telveren.TMS.Core;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Message;

namespace BatcomBattery
{
    public class BatcomBatterySocket : ISocket
    {
        const int MaxFrame = 255;
        static readonly byte[] ClearCommand = Encoding.UTF8.GetBytes("Do_clear_now!\0");

        public byte DeviceType { get; set; } = 7;
        public byte ProtocolVersion { get; set; } = 1;
        public ushort FirmwareVersion { get; set; } = 103;

        /// <summary>Raw little-endian value bytes by key; a fresh battery holds the keys a connect reads.</summary>
        public Dictionary<byte, byte[]> Values { get; } = new Dictionary<byte, byte[]>
        {
            [94] = new byte[] { 0x11 }, // device type: BATCOM digital + (with current sensor)
            [78] = new byte[] { 0x00 }, // sensor bit field: all sensors enabled
            [40] = new byte[] { 12 },   // upper cell count
            [42] = new byte[] { 0 },    // cell recognition on
            [81] = new byte[] { 0 },    // event log entries carry no charger identifier
        };
        public List<EventLog> EventLogs { get; } = new List<EventLog>();
        public List<Measure> Measures { get; } = new List<Measure>();
        /// <summary>0-based index of a data block the bootloader refuses every time it comes.</summary>
        public int? RefuseBlock { get; set; }
        /// <summary>The image last taken by the bootloader at Start (length and CRC checked).</summary>
        public byte[] Image { get; private set; }

        public bool IsConnected { get; private set; }
        public event EventHandler<ReceiveEventArgs> OnReceive;
        public event EventHandler<EventArgs> OnDisconnect;

        const byte Ok = 0x30, Refused = 0x31, NoUpdate = 0x32, BadImage = 0x33;
        List<byte> received;
        uint announcedLength;
        ushort announcedCrc;
        int blocks;

        byte[] inBuffer = new byte[0];
        Task sending = Task.FromResult(0);
        readonly object sync = new object();

        public void SetValue(byte key, MessageObject value)
        {
            Values[key] = value.ByteStream;
        }

        public void Connect()
        {
            IsConnected = true;
            var helo = new HELO();
            var payload = helo.GetData<HELO.Payload>();
            payload.DeviceType = DeviceType;
            payload.ProtocolVersion = ProtocolVersion;
            payload.FirmwareVersion = FirmwareVersion;
            Send(helo);
        }

        public void Disconnect()
        {
            IsConnected = false;
            OnDisconnect?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Collects the written chunks and answers each complete frame.</summary>
        public void Write(byte[] data)
        {
            lock (sync)
            {
                inBuffer = inBuffer.Concat(data).ToArray();
                while (inBuffer.Length >= 2 && inBuffer.Length >= inBuffer[1])
                {
                    var frame = inBuffer.Take(Math.Max((int)inBuffer[1], 2)).ToArray();
                    inBuffer = inBuffer.Skip(frame.Length).ToArray();
                    Answer(frame);
                }
            }
        }

        void Answer(byte[] frame)
        {
            byte cmd = frame[0];
            byte key = frame.Length > 2 ? frame[2] : (byte)0;
            var value = frame.Skip(3).ToArray();
            switch (cmd)
            {
                case 0x3e:
                    Send(new HELOResponse());
                    break;
                case 0x32:
                    if (Values.ContainsKey(key))
                        Send(new KeyValueMsg(0x33, key, new KeyValueMsg.UINT8Array(Values[key])));
                    break;
                case 0x34:
                    Values[key] = value;
                    Send(KeyValueMsg.WriteResponse(key));
                    break;
                case 0x38:
                    Bootloader(frame);
                    break;
                case 0x3a:
                    var reply = Struct(key, value);
                    if (reply != null)
                        Send(KeyValueMsg.StructResponse(key, reply));
                    break;
            }
        }

        /// <summary>Keys 1/4: entry count; 2/5: entries from a 1-based index, as many as fit a frame; 3/6: clear.</summary>
        MessageObject Struct(byte key, byte[] value)
        {
            var entries = key <= 3 ? EventLogs.Cast<MessageObject>().ToList() : Measures.Cast<MessageObject>().ToList();
            switch (key)
            {
                case 1:
                case 4:
                    return new KeyValueMsg.UINT16ValueLE((ushort)entries.Count);
                case 2:
                case 5:
                    var start = BitConverter.ToUInt16(value, 0);
                    var items = entries.Skip(start - 1).ToList();
                    var size = items.Count > 0 ? items[0].Size : 1;
                    items = items.Take((MaxFrame - 6) / size).ToList();
                    return key == 2 ? Items(start, items.Cast<EventLog>().ToList()) : Items(start, items.Cast<Measure>().ToList());
                case 3:
                case 6:
                    if (!value.SequenceEqual(ClearCommand))
                        return null;
                    if (key == 3) EventLogs.Clear(); else Measures.Clear();
                    return new KeyValueMsg.UINT8Array();
            }
            return null;
        }

        void Bootloader(byte[] frame)
        {
            byte cmd = frame[2], result = Ok;
            switch (cmd)
            {
                case 0x31: // Init: u32 image length, u16 CRC, little-endian
                    announcedLength = BitConverter.ToUInt32(frame, 3);
                    announcedCrc = BitConverter.ToUInt16(frame, 7);
                    received = new List<byte>();
                    blocks = 0;
                    break;
                case 0x41: // Data: up to 17 bytes, appended in order up to the announced length
                    var payload = frame.Skip(3).ToArray();
                    if (received == null)
                        result = NoUpdate;
                    else if (blocks == RefuseBlock || payload.Length == 0 || payload.Length > 17 || received.Count + payload.Length > announcedLength)
                        result = Refused;
                    else
                    {
                        received.AddRange(payload);
                        blocks++;
                    }
                    break;
                case 0x51: // Start: the whole image with the announced CRC boots
                    if (received == null)
                        result = NoUpdate;
                    else if (received.Count != announcedLength || Crc16(received) != announcedCrc)
                        result = BadImage;
                    else
                    {
                        Image = received.ToArray();
                        received = null;
                    }
                    break;
                case 0x61: // Stop
                    received = null;
                    break;
                case 0x71: // Reset: restarts without answering
                    if (BitConverter.ToUInt16(frame, 3) == 0x2A42)
                        received = null;
                    return;
                default:
                    return;
            }
            Send(new BatcomBase(0x39, new Telveren.TMS.Core.Batcom.Bootloader.Response { CMD = cmd, Result = result }));
        }

        public static ushort Crc16(IEnumerable<byte> data)
        {
            ushort crc = 0xFFFF;
            foreach (var b in data)
            {
                crc ^= (ushort)(b << 8);
                for (var i = 0; i < 8; i++)
                    crc = (ushort)((crc & 0x8000) != 0 ? (crc << 1) ^ 0x1021 : crc << 1);
            }
            return crc;
        }

        static MessageObject Items<T>(ushort start, List<T> items) where T : MessageObject
        {
            return new KeyValueMsg.StructBaseMessage<T> { StartEventId = start, ItemCount = (byte)items.Count, Items = items };
        }

        void Send(BatcomBase msg)
        {
            var bytes = msg.ByteStream;
            lock (sync)
            {
                sending = sending.ContinueWith(t =>
                {
                    for (var i = 0; i < bytes.Length; i += 20)
                        OnReceive?.Invoke(this, new ReceiveEventArgs(bytes.Skip(i).Take(20).ToArray()));
                });
            }
        }
    }
}
