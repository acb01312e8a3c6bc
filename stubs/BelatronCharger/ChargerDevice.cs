// Stand-in for a device: a Belatron charger on the far end of a serial line. It runs the project's own
// BelatronCom in server mode and answers each request of Telveren's client (Belatron and its state
// machine) from the values, entries and memory it holds, computed from the request:
// - status and network-module status (a plain charger answers the latter with global error 3, "unknown
//   command"; with NetworkModule set it answers as a network module);
// - range reads of its value blocks (measured 4, internal 6, static 7, statistic 11): a read shorter than
//   the block gets the 4-byte head [version][word count], a read that covers it gets the whole block; range
//   reads of the charger rating (3) and of any memory region written before;
// - downloads: event log, end-of-charge records, charging characteristics, languages, change log as
//   capacity/count then one entry per index (an index past the entries held reads as erased flash, 0xFF);
// - personality elements get/set/save, int and float settings (clock, calibration gain/offset, fan speed,
//   serial numbers, hardware states), temporary charging session;
// - uploads: erase, write chunks, CRC over the stored bytes (Crc32.Compute, seed 0xFFFFFFFF), jump.
// Any other request gets global error 3. Start it on one end of a pty pair and give the client the other.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Telveren;

namespace BelatronCharger
{
    public class ChargerDevice : IDisposable
    {
        // commands and ids as the client sends them (Belatron.cs)
        const ushort CMD_DELETE_RANGE = 1, CMD_WRITE_RANGE = 2, CMD_READ_RANGE = 3, CMD_STATUS = 4, CMD_CRC = 5, CMD_JUMP_TO = 6,
            CMD_INT = 7, CMD_FLOAT = 8, CMD_QUERY_INT = 10, CMD_EVENTLOG_CAPACITY = 13, CMD_EVENTLOG_ENTRY = 14, CMD_DELETE_EVENTLOG = 15,
            CMD_EOC_CAPACITY = 16, CMD_EOC_ENTRY = 17, CMD_DELETE_EOC = 18, CMD_CHARCHAR_STATE = 19, CMD_CHARCHAR_ENTRY = 20,
            CMD_LANGUAGE_STATE = 21, CMD_LANGUAGE_ENTRY = 22, CMD_DELETE_STATISTICS = 23, CMD_QUERY_PERSONALITY = 24,
            CMD_SET_PERSONALITY = 25, CMD_SAVE_PERSONALITY = 26, CMD_QUERY_TEMP_SESSION = 27, CMD_SET_TEMP_SESSION = 28,
            CMD_SWITCH_TO_MODULYZER = 29, CMD_SET_STATIC_BATCOM = 30, CMD_SET_BATCOM_MEASUREMENTS = 31,
            CMD_CHANGELOG_CAPACITY = 32, CMD_CHANGELOG_ENTRY = 33, CMD_DELETE_CHANGELOG = 34, CMD_GLOBAL_ERROR = 100, CMD_BELAKOM_STATUS = 101;
        public const ushort ChargingCharacteristicsFile = 1, ChargerRating = 3, MeasuredValues = 4, InternalValues = 6, StaticValues = 7,
            FirmwareImage = 8, StatisticValues = 11;
        const uint UNKNOWN_COMMAND = 3, OK = 1;
        const uint RTC_SET = 0x20001, RTC_GET = 0x20002, FAN_DEFAULT = 0x10001, FAN_PERCENT = 0x10002, FAN_STATUS = 0x10003,
            CAL_GET_GAIN = 0x30001, CAL_GET_OFFSET = 0x30002, CAL_SET_GAIN = 0x30003, CAL_SET_OFFSET = 0x30004, CAL_SAVE = 0x30009,
            HWN_SAVE = 0x3000A, HWN_PCB_SAVE = 0x3000B, FORCE_RESET = 0x50001, FORCE_FACTORY = 0x50002;
        static readonly byte[] ValidCode = { 0x00, 0x00, 0x55, 0xAA };
        // hardware-state switches and the status_intern bit each one drives
        static readonly Dictionary<uint, ushort> StateBits = new Dictionary<uint, ushort>
            { [0x40001] = 0x0002, [0x40002] = 0x0020, [0x40006] = 0x0008, [0x40007] = 0x0080 };

        readonly BelatronCom _com;
        Thread _thread;
        volatile bool _stopping;
        long _rtcOffset;

        /// <summary>Value blocks by id: [version u16][word count u16][4 bytes][values at the offsets Belatron's tables give].</summary>
        public Dictionary<ushort, byte[]> Blocks { get; } = new Dictionary<ushort, byte[]>
        {
            [StaticValues] = NewBlock(0x0001, 96),
            [MeasuredValues] = NewBlock(0x0002, 180),
            [InternalValues] = NewBlock(0x0001, 36),
            [StatisticValues] = NewBlock(0x0001, 44),
        };
        public bool NetworkModule { get; set; }
        public ushort NominalVoltage { get; set; } = 48;
        public ushort NominalCurrent { get; set; } = 120;
        public ushort SystemCurrent { get; set; }
        public List<EventLogEntry> EventLog { get; } = new List<EventLogEntry>();
        public int EventLogCapacity { get; set; } = 256;
        public List<EndOfChargeEntry> EndOfChargeStats { get; } = new List<EndOfChargeEntry>();
        public int EndOfChargeCapacity { get; set; } = 128;
        public List<string> ChargingCharacteristics { get; } = new List<string> { "IU0U", "IUIa" };
        public List<string> Languages { get; } = new List<string> { "de", "en" };
        public List<byte[]> ChangeLog { get; } = new List<byte[]>();
        public int ChangeLogCapacity { get; set; } = 64;
        /// <summary>Personality elements by index, raw little-endian bytes of their size.</summary>
        public Dictionary<int, byte[]> Personality { get; } = DefaultPersonality();
        public int PersonalitySaves { get; private set; }
        /// <summary>Last payload of each int/float setting by parameter code; gains and offsets by channel.</summary>
        public Dictionary<uint, byte[]> Settings { get; } = new Dictionary<uint, byte[]>();
        public Dictionary<ushort, short> Gains { get; } = new Dictionary<ushort, short>();
        public Dictionary<ushort, short> Offsets { get; } = new Dictionary<ushort, short>();
        public ushort FanMaxRpm { get; set; } = 3000;
        /// <summary>Temporary charging session data by mode (3 factor, 4 chosen, 5 temporary, 6 pairing result).</summary>
        public Dictionary<uint, byte[]> TemporarySession { get; } = new Dictionary<uint, byte[]>
        {
            [3] = new byte[] { 1, 0 },
            [4] = new ChargingSession(24, 500, 2, 48, 60, 0).GetData(),
            [5] = new ChargingSession(24, 500, 2, 48, 60, 0).GetData(),
        };
        /// <summary>Flash memory regions by file id, as erased and written.</summary>
        public Dictionary<ushort, byte[]> Memory { get; } = new Dictionary<ushort, byte[]>();
        /// <summary>Regions the client jumped to after a good CRC: the completed uploads.</summary>
        public Dictionary<ushort, byte[]> Uploaded { get; } = new Dictionary<ushort, byte[]>();
        public bool LastJumpForced { get; private set; }
        /// <summary>A line fault: each written chunk gets one bit flipped, so the CRC no longer matches.</summary>
        public bool CorruptWrites { get; set; }
        /// <summary>Every request received, in order.</summary>
        public List<Message> Requests { get; } = new List<Message>();

        public ChargerDevice(string port)
        {
            _com = new BelatronCom(port, true);
            SetInt16(StaticValues, 88, 4); // hardware number 4 (48 V, 120 A)
            SetInt16(StaticValues, 90, 1); // static values valid
            SetUInt16(InternalValues, 18, 0x0050); // status_intern: display connected, clock present
        }

        public static byte[] NewBlock(ushort version, int length)
        {
            byte[] block = new byte[length];
            BufferUtilities.UInt16ToBuffer(ref block, 0, version);
            BufferUtilities.UInt16ToBuffer(ref block, 2, (ushort)((length - 4) / 2));
            return block;
        }

        public void SetFloat(ushort block, int offset, float value) { lock (this) { byte[] b = Blocks[block]; BufferUtilities.FloatToBuffer(ref b, offset, value); } }
        public void SetUInt16(ushort block, int offset, ushort value) { lock (this) { byte[] b = Blocks[block]; BufferUtilities.UInt16ToBuffer(ref b, offset, value); } }
        public void SetInt16(ushort block, int offset, short value) { lock (this) { byte[] b = Blocks[block]; BufferUtilities.Int16ToBuffer(ref b, offset, value); } }
        public void SetUInt32(ushort block, int offset, uint value) { lock (this) { byte[] b = Blocks[block]; BufferUtilities.UInt32ToBuffer(ref b, offset, value); } }
        public ushort GetUInt16(ushort block, int offset) { lock (this) { byte[] b = Blocks[block]; return BufferUtilities.BufferToUInt16(ref b, offset); } }

        public void Start()
        {
            _com.Start();
            _thread = new Thread(serve) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _stopping = true;
            _com.Dispose();
            _thread?.Join(2000);
        }

        void serve()
        {
            while (!_stopping)
            {
                Message request = _com.GetMessage();
                if (null == request && !_com.IsRunning)
                    break;
                if (null == request || _stopping)
                    continue;
                Message reply;
                lock (this)
                {
                    Requests.Add(request);
                    try { reply = Answer(request); }
                    catch (Exception) { reply = unknown(request); } // a request too short for its command
                }
                _com.SendMessage(reply);
            }
        }

        Message reply(Message rq, uint end, byte[] payload = null)
        {
            return Message.GetMessage(rq.Command, rq.Id, rq.StartAddress, end, payload ?? new byte[0]);
        }

        Message unknown(Message rq)
        {
            return Message.GetMessage(CMD_GLOBAL_ERROR, rq.Id, UNKNOWN_COMMAND, 0, new byte[0]);
        }

        static byte[] u16(int v) { return BitConverter.GetBytes((ushort)v); }
        static byte[] i32(int v) { return BitConverter.GetBytes(v); }
        static bool validCode(byte[] p) { return 4 <= p.Length && p.Take(4).SequenceEqual(ValidCode); }

        /// <summary>Computes the answer to one request from what the charger holds.</summary>
        public Message Answer(Message rq)
        {
            byte[] p = rq.Payload;
            uint index = rq.StartAddress;
            switch (rq.Command)
            {
                case CMD_STATUS:
                    return reply(rq, rq.EndAddress);
                case CMD_BELAKOM_STATUS:
                    return NetworkModule ? reply(rq, OK) : unknown(rq);
                case CMD_READ_RANGE:
                    return readRange(rq);
                case CMD_DELETE_RANGE:
                    Memory[rq.Id] = Enumerable.Repeat((byte)0xFF, (int)rq.EndAddress).ToArray();
                    return Message.GetMessage(CMD_STATUS, rq.Id, rq.StartAddress, rq.EndAddress, new byte[0]);
                case CMD_WRITE_RANGE:
                    writeRange(rq.Id, (int)rq.StartAddress, (int)(rq.EndAddress - rq.StartAddress + 1), p);
                    return Message.GetMessage(CMD_STATUS, rq.Id, rq.StartAddress, rq.EndAddress, new byte[0]);
                case CMD_CRC:
                    {
                        if (!Memory.TryGetValue(rq.Id, out byte[] mem) || rq.EndAddress >= mem.Length)
                            return unknown(rq);
                        return reply(rq, rq.EndAddress, BitConverter.GetBytes(Crc32.Compute(mem, (int)index, (int)(rq.EndAddress - index + 1), 0xFFFFFFFF)));
                    }
                case CMD_JUMP_TO:
                    return jump(rq);
                case CMD_EVENTLOG_CAPACITY:
                    return reply(rq, 0, i32(EventLogCapacity));
                case CMD_EVENTLOG_ENTRY:
                    return reply(rq, 0, index < EventLog.Count ? encode(EventLog[(int)index]) : erased(8));
                case CMD_EOC_CAPACITY:
                    return reply(rq, 0, u16(EndOfChargeCapacity));
                case CMD_EOC_ENTRY:
                    return reply(rq, 0, index < EndOfChargeStats.Count ? encode(EndOfChargeStats[(int)index]) : erased(44));
                case CMD_CHARCHAR_STATE:
                    return reply(rq, 0, u16(ChargingCharacteristics.Count));
                case CMD_CHARCHAR_ENTRY:
                    return reply(rq, 0, index < ChargingCharacteristics.Count ? text(ChargingCharacteristics[(int)index]) : erased(4));
                case CMD_LANGUAGE_STATE:
                    return reply(rq, 0, u16(Languages.Count));
                case CMD_LANGUAGE_ENTRY:
                    return reply(rq, 0, index < Languages.Count ? Encoding.Unicode.GetBytes(Languages[(int)index].PadRight(2).Substring(0, 2)) : erased(4));
                case CMD_CHANGELOG_CAPACITY:
                    return reply(rq, 0, i32(ChangeLogCapacity));
                case CMD_CHANGELOG_ENTRY:
                    return reply(rq, 0, index < ChangeLog.Count ? ChangeLog[(int)index] : erased(4));
                case CMD_DELETE_EVENTLOG: EventLog.Clear(); return reply(rq, OK);
                case CMD_DELETE_EOC: EndOfChargeStats.Clear(); return reply(rq, OK);
                case CMD_DELETE_CHANGELOG: ChangeLog.Clear(); return reply(rq, OK);
                case CMD_DELETE_STATISTICS:
                    {
                        byte[] b = Blocks[StatisticValues];
                        Array.Clear(b, 8, b.Length - 8);
                        return reply(rq, OK);
                    }
                case CMD_QUERY_PERSONALITY:
                    return Personality.TryGetValue((int)index, out byte[] pv) ? reply(rq, OK, pv) : reply(rq, 0);
                case CMD_SET_PERSONALITY:
                    {
                        if (!Personality.TryGetValue((int)index, out byte[] held))
                            return reply(rq, 0);
                        Array.Copy(p, held, Math.Min(p.Length, held.Length));
                        return reply(rq, OK);
                    }
                case CMD_SAVE_PERSONALITY:
                    if (!validCode(p))
                        return reply(rq, 0);
                    PersonalitySaves++;
                    return reply(rq, OK);
                case CMD_INT:
                case CMD_FLOAT:
                    return setting(rq);
                case CMD_QUERY_INT:
                    return query(rq);
                case CMD_QUERY_TEMP_SESSION:
                    return TemporarySession.TryGetValue(index, out byte[] ts) ? reply(rq, OK, ts) : reply(rq, 0);
                case CMD_SET_TEMP_SESSION:
                    TemporarySession[index] = p;
                    return reply(rq, OK);
                case CMD_SWITCH_TO_MODULYZER:
                case CMD_SET_STATIC_BATCOM:
                case CMD_SET_BATCOM_MEASUREMENTS:
                    Settings[rq.Command] = p;
                    return reply(rq, OK);
                default:
                    return unknown(rq);
            }
        }

        Message readRange(Message rq)
        {
            if (Blocks.TryGetValue(rq.Id, out byte[] block))
            {
                // a read that does not reach the block's end gets its head only: version and word count
                byte[] data = rq.EndAddress + 1 < block.Length ? block.Take(4).ToArray() : (byte[])block.Clone();
                return reply(rq, rq.EndAddress, data);
            }
            if (ChargerRating == rq.Id)
            {
                byte[] rating = u16(NominalVoltage).Concat(u16(NominalCurrent)).ToArray();
                if (0 != SystemCurrent)
                    rating = rating.Concat(u16(SystemCurrent)).ToArray();
                return Message.GetMessage(CMD_READ_RANGE, rq.Id, 0, (uint)rating.Length - 1, rating);
            }
            if (Memory.TryGetValue(rq.Id, out byte[] mem) && rq.EndAddress < mem.Length && rq.StartAddress <= rq.EndAddress)
                return reply(rq, rq.EndAddress, mem.Skip((int)rq.StartAddress).Take((int)(rq.EndAddress - rq.StartAddress + 1)).ToArray());
            return unknown(rq);
        }

        void writeRange(ushort id, int start, int length, byte[] data)
        {
            if (!Memory.TryGetValue(id, out byte[] mem) || mem.Length < start + length)
            {
                byte[] grown = Enumerable.Repeat((byte)0xFF, start + length).ToArray();
                if (null != mem)
                    Array.Copy(mem, grown, mem.Length);
                Memory[id] = mem = grown;
            }
            Array.Copy(data, 0, mem, start, Math.Min(length, data.Length));
            if (CorruptWrites)
                mem[start] ^= 0x01;
        }

        Message jump(Message rq)
        {
            if (!Memory.TryGetValue(rq.Id, out byte[] mem))
                return unknown(rq);
            Uploaded[rq.Id] = (byte[])mem.Clone();
            LastJumpForced = 2 <= rq.Payload.Length && 0xAA55 == BitConverter.ToUInt16(rq.Payload, 0);
            if (ChargerRating == rq.Id && 4 <= mem.Length)
            {
                // rating upload: nominal voltage, nominal current, system current (16 bits each)
                NominalVoltage = BitConverter.ToUInt16(mem, 0);
                NominalCurrent = BitConverter.ToUInt16(mem, 2);
                SystemCurrent = 6 <= mem.Length ? BitConverter.ToUInt16(mem, 4) : (ushort)0;
            }
            return reply(rq, 0);
        }

        Message setting(Message rq)
        {
            byte[] p = rq.Payload;
            uint param = rq.StartAddress;
            ushort channel = 2 <= p.Length ? BitConverter.ToUInt16(p, 0) : (ushort)0;
            Settings[param] = p;
            switch (param)
            {
                case RTC_SET:
                    _rtcOffset = BitConverter.ToUInt32(p, 0) - now();
                    break;
                case CAL_SET_GAIN: Gains[channel] = BitConverter.ToInt16(p, 2); break;
                case CAL_SET_OFFSET: Offsets[channel] = BitConverter.ToInt16(p, 2); break;
                case FAN_DEFAULT: Settings[FAN_PERCENT] = u16(50).Concat(u16(50)).ToArray(); break;
                case HWN_SAVE:
                case HWN_PCB_SAVE:
                    {
                        // serial numbers go to the static values at the place their version gives
                        ushort version = GetUInt16(StaticValues, 0);
                        int at = (version & 0xFF00) == 0 ? 80 : 32;
                        if (HWN_PCB_SAVE == param)
                        {
                            if (0x0002 != version && 0x0102 != version)
                                return reply(rq, 0);
                            at += 8;
                        }
                        Array.Copy(p, 0, Blocks[StaticValues], at, 8);
                        break;
                    }
                case CAL_SAVE:
                case FORCE_RESET:
                    return reply(rq, validCode(p) ? OK : 0);
                case FORCE_FACTORY:
                    if (!validCode(p))
                        return reply(rq, 0);
                    Personality.Clear();
                    foreach (var kv in DefaultPersonality())
                        Personality[kv.Key] = kv.Value;
                    break;
                default:
                    if (StateBits.TryGetValue(param, out ushort bit))
                    {
                        // internal values: status_intern sits at 10 in the 0x01xx layout, at 18 otherwise
                        int at = 0x0101 == GetUInt16(InternalValues, 0) ? 10 : 18;
                        ushort state = GetUInt16(InternalValues, at);
                        SetUInt16(InternalValues, at, (ushort)(0 != channel ? state | bit : state & ~bit));
                    }
                    break;
            }
            return reply(rq, OK);
        }

        Message query(Message rq)
        {
            byte[] p = rq.Payload;
            ushort channel = 2 <= p.Length ? BitConverter.ToUInt16(p, 0) : (ushort)0;
            switch (rq.StartAddress)
            {
                case RTC_GET:
                    return reply(rq, OK, BitConverter.GetBytes((uint)(now() + _rtcOffset)));
                case CAL_GET_GAIN:
                    return Gains.TryGetValue(channel, out short g) ? reply(rq, OK, u16(channel).Concat(BitConverter.GetBytes(g)).ToArray()) : reply(rq, 0);
                case CAL_GET_OFFSET:
                    return Offsets.TryGetValue(channel, out short o) ? reply(rq, OK, u16(channel).Concat(BitConverter.GetBytes(o)).ToArray()) : reply(rq, 0);
                case FAN_STATUS:
                    {
                        byte[] pc = Settings.TryGetValue(FAN_PERCENT, out byte[] s) ? s : u16(50).Concat(u16(50)).ToArray();
                        return reply(rq, OK, u16(BitConverter.ToUInt16(pc, 0) * FanMaxRpm / 100).Concat(u16(BitConverter.ToUInt16(pc, 2) * FanMaxRpm / 100)).ToArray());
                    }
                default:
                    return Settings.TryGetValue(rq.StartAddress, out byte[] v) ? reply(rq, OK, v) : reply(rq, 0);
            }
        }

        static long now() { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
        static byte[] erased(int length) { return Enumerable.Repeat((byte)0xFF, length).ToArray(); }
        static byte[] text(string s) { return Encoding.Unicode.GetBytes(s + "\0"); }

        /// <summary>Event log entry: code u16, class u8, state u8, timestamp u32, description UTF-16 with a zero.</summary>
        static byte[] encode(EventLogEntry e)
        {
            byte[] head = new byte[8];
            BufferUtilities.UInt16ToBuffer(ref head, 0, Convert.ToUInt16(e.Id, 16));
            head[2] = (byte)e.Class;
            head[3] = (byte)(e.State ? 1 : 0);
            BufferUtilities.UInt32ToBuffer(ref head, 4, e.Timestamp);
            return head.Concat(text(e.Description ?? "")).ToArray();
        }

        /// <summary>End-of-charge record, 44 bytes in the order EndOfChargeEntry reads them.</summary>
        static byte[] encode(EndOfChargeEntry e)
        {
            byte[] b = new byte[44];
            BufferUtilities.UInt32ToBuffer(ref b, 0, e.StartTimestamp);
            BufferUtilities.UInt32ToBuffer(ref b, 4, e.EndTimestamp);
            BufferUtilities.UInt32ToBuffer(ref b, 8, e.ChargeTimeSeconds);
            BufferUtilities.UInt16ToBuffer(ref b, 12, e.ChargingCharacteristic);
            BufferUtilities.UInt16ToBuffer(ref b, 14, e.SOC);
            BufferUtilities.FloatToBuffer(ref b, 16, e.ChargingEndCurrent);
            BufferUtilities.FloatToBuffer(ref b, 20, e.ChargingVoltage);
            BufferUtilities.FloatToBuffer(ref b, 24, e.CellsVoltage);
            BufferUtilities.FloatToBuffer(ref b, 28, e.ChargedAmpereHour);
            BufferUtilities.FloatToBuffer(ref b, 32, e.BatteryTemperature);
            BufferUtilities.UInt32ToBuffer(ref b, 36, e.ErrorsOccured);
            BufferUtilities.UInt32ToBuffer(ref b, 40, e.BatcomID);
            return b;
        }

        /// <summary>A fresh charger's personality: every index the client's Personality table names, in its size.</summary>
        static Dictionary<int, byte[]> DefaultPersonality()
        {
            var values = new Dictionary<int, byte[]>();
            for (int i = 1; i <= 49; i++)
                if (5 != i)
                    values[i] = new byte[2];
            short[] defaults = { 1, 80, 2, 300, 6, 20, 7, 35, 15, 2000, 17, 4500, 18, 5500, 19, 1400, 24, 4500, 25, 5500, 36, 60, 38, 5 };
            for (int i = 0; i < defaults.Length; i += 2)
                values[defaults[i]] = BitConverter.GetBytes(defaults[i + 1]);
            values[8] = new byte[32];
            Encoding.Unicode.GetBytes("Belatron").CopyTo(values[8], 0);
            for (int i = 20; i <= 23; i++)
                values[i] = new ChargingSession(24, 500, 2, 48, 60, 0).GetData();
            values[35] = new Telveren.TimeZoneInfo(1, 0, 1).GetData();
            values[46] = new byte[8];
            return values;
        }
    }
}
