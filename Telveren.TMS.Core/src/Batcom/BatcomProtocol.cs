/*
 * Talks to a battery-monitoring device over an ISocket by named commands. Each command maps to a
 * numbered key whose raw value is scaled, range-checked and converted to or from TimeSpan,
 * DateTime, double, bool or string. SendCommand picks the key and value type, builds a request and
 * a matching response, and hands both to Talk. Talk registers the response, writes the request in
 * 20-byte pieces and waits on the shared MRE, retrying up to three times under a lock on Sync.
 * Some commands are built from others, such as read-modify-write of bitfields or paged reads of
 * the event and measure logs. Firmware goes through a separate path: UpdateBootloader drives Init,
 * Data chunks and Start through TalkToBootloader, which checks each reply on the shared
 * BootloaderResponse, then sends Stop on failure and Reset at the end.
 */
using Telveren.TMS.Core.Message;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace Telveren.TMS.Core.Batcom
{
    public partial class BatcomProtocol : MessageStack, IProtocol
    {
        /// <summary>
        /// Timeout is the wait per attempt in Talk, in milliseconds. MRE and Sync are shared by all
        /// Talk calls on this instance.
        /// </summary>
        public BatcomProtocol() : base()
        {
            // Each instance builds its own message objects in its constructor, so two protocol
            // instances do not share these request and response buffers.
            HELO = new HELO();
            HELORequest = new HELORequest();
            HELOResponse = new HELOResponse();

            // The five bootloader requests share type byte 0x38, and the response uses 0x39.
            // Changing one of these breaks the pairing that TalkToBootloader relies on.
            BootloaderInit = new BatcomBase(0x38, new Bootloader.Init());

            // Each bootloader frame object is created once and reused for every exchange.
            // UpdateBootloader overwrites the Data payload and the Init length and CRC in place
            // before each send, so the frames hold the values of the most recent use.
            BootloaderData = new BatcomBase(0x38, new Bootloader.Data());

            BootloaderStart = new BatcomBase(0x38, new Bootloader.Start());

            BootloaderStop = new BatcomBase(0x38, new Bootloader.Stop());

            BootloaderReset = new BatcomBase(0x38, new Bootloader.Reset());

            // This one object receives the reply to every bootloader frame, whichever of the five
            // requests caused it. Its data therefore reflects the last reply routed to it, which
            // is why TalkToBootloader compares CMD before trusting the result.
            BootloaderResponse = new BatcomBase(0x39, new Bootloader.Response());

            // Only Talk reads this value. Bootloader exchanges ignore it and pass their own
            // timeouts instead: 5 s by default, 10 s for Data frames and 20 s for Start.
            this.Timeout = 3000;
            // Created unsignaled. Talk resets it at the start of every exchange anyway, so this
            // initial state only matters for code that waits on it before the first Talk.
            this.MRE = new ManualResetEvent(false);
            // A plain object with no state of its own. Its only use here is as the monitor that
            // Talk locks on for the length of one exchange.
            this.Sync = new Object();
        }

        /// <summary>
        /// Device timestamps are uint32 seconds since this UTC instant. Setters reject earlier
        /// dates because they cannot be encoded.
        /// </summary>
        public static DateTime ReferenceDate { get; set; } = new DateTime(2005, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public static DateTime SaleDate { get; set; } = new DateTime(2017, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The offset is captured once, when the type is first used. It is not recalculated across
        /// a daylight-saving change.
        /// </summary>
        public static TimeSpan UtcOffset { get; set; } = System.TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
        
        /// <summary>
        /// DateTime plus TimeSpan keeps the Kind of the input, so a Utc-kind value comes back still
        /// marked Utc although it now holds local clock time. Example: with a captured offset of +2
        /// h, 08:00 becomes 10:00.
        /// </summary>
        public static DateTime GetLocalFromUTC(DateTime utc)
        {
            return utc + UtcOffset;
        }
        
        /// <summary>
        /// Inverse of GetLocalFromUTC with the same captured offset, so a round trip through both
        /// gives back the original value. Example: with +2 h, 10:00 local becomes 08:00.
        /// </summary>
        public static DateTime GetUTCFromLocal(DateTime local)
        {
            return local - UtcOffset;
        }

        #region Utilities
        /// <summary>
        /// Decodes up to the first zero byte, or the whole array if it has none, as UTF-8. Trailing
        /// padding from fixed-length fields is therefore dropped.
        /// </summary>
        public static String GetASCIIString(Byte[] bytes)
        {
            // -1 is the "no zero byte found" marker. Any real cut position is 0 or greater, so the
            // two cases cannot be confused.
            int cut_position = -1;

            int position = 0;
            // Scans from the front and stops at the first zero, so anything after it is ignored
            // even when non-zero. Example: {0x41, 0x42, 0x00, 0x43} decodes as "AB", and the 0x43
            // is dropped.
            foreach (byte currentByte in bytes)
            {
                if (0 == currentByte)
                {
                    cut_position = position;
                    break;
                }
                position++;
            }
            // The length passed to GetString is the cut position itself, so the zero byte is
            // excluded. A buffer with no zero at all, such as 17 non-zero bytes, is decoded in
            // full.
            return Encoding.UTF8.GetString(bytes, 0, cut_position == -1 ? bytes.Length : cut_position); 
        }
        
        /// <summary>
        /// The optional terminating zero counts toward fixedLength. A 17-byte field therefore holds
        /// at most 16 bytes of encoded text plus the zero. Shorter input is zero-padded, and longer
        /// input throws.
        /// </summary>
        public static Byte[] GetASCIIBytes(String value, int? fixedLength = null, bool addNull = false)
        {
            // Appending '\0' before encoding adds exactly one zero byte, because UTF-8 encodes
            // U+0000 as the single byte 0x00. All limits below count encoded bytes, not
            // characters, and each non-ASCII character takes two or more bytes.
            Byte[] bytes = Encoding.UTF8.GetBytes(addNull ? value + '\0' : value);
            
            if (fixedLength != null)
            {
                // Equal lengths pass, so a 17-byte field takes exactly 17 encoded bytes. Example:
                // with addNull, 16 ASCII characters become 17 bytes and fit, while 17 characters
                // become 18 bytes and throw before anything is sent.
                if (fixedLength.Value < bytes.Length)
                {
                    throw new Exception(Config.Translator.Translate("Input too long"));
                }

                // Builds the fixed-size field by copying the encoded bytes and filling every
                // remaining slot with zero. Example: "AB" with addNull and fixedLength 5 gives
                // {0x41, 0x42, 0, 0, 0}.
                Byte[] fixedBytes = new Byte[fixedLength.Value];

                for (int i = 0; i < fixedBytes.Length; i++)
                {
                    fixedBytes[i] = i < bytes.Length ? bytes[i] : (byte)0;
                }

                bytes = fixedBytes;
            }

            // Without fixedLength the result is just the encoded text, plus the zero if requested.
            // The reset and clear confirmation strings use this form and so keep their natural
            // length.
            return bytes;
        }

        /// <summary>
        /// True only if every bit of mask is set in bitfield. Example: 0x05 tested against 0x01 is
        /// true, but against 0x03 it is false because bit 0x02 is clear. A zero mask always gives
        /// true.
        /// </summary>
        public static bool CheckBitfield(byte bitfield, byte mask)
        {
            return (bitfield & mask) == mask;
        }
        
        /// <summary>
        /// ~mask promotes the value to int, so the result is cast back to the field width. Clearing
        /// 0x02 from 0x07 gives 0x05.
        /// </summary>
        public static byte ChangeBitfield(byte bitfield, byte mask, bool set)
        {
            return (byte)(set ? (bitfield | mask) : (bitfield & ~mask));
        }
        
        /// <summary>
        /// Same all-bits test for 16-bit fields. Both operands are promoted to int for the &amp;,
        /// which does not change the outcome.
        /// </summary>
        public static bool CheckBitfield(ushort bitfield, ushort mask)
        {
            return (bitfield & mask) == mask;
        }
        
        /// <summary>
        /// ~mask on a ushort also yields an int, hence the cast back.
        /// </summary>
        public static ushort ChangeBitfield(ushort bitfield, ushort mask, bool set)
        {
            return (ushort)(set ? (bitfield | mask) : (bitfield & ~mask));
        }
        
        /// <summary>
        /// 32-bit version. The LCD show flags at key 77 are tested through this overload after the
        /// boxed result is unboxed as uint.
        /// </summary>
        public static bool CheckBitfield(uint bitfield, uint mask)
        {
            return (bitfield & mask) == mask;
        }
        
        /// <summary>
        /// For uint the &amp; and ~ operators stay uint, so unlike the byte and ushort overloads no
        /// cast back is needed. Example: clearing 0x02 from 0x07 gives 0x05.
        /// </summary>
        public static uint ChangeBitfield(uint bitfield, uint mask, bool set)
        {
            return set ? (bitfield | mask) : (bitfield & ~mask);
        }
        
        /// <summary>
        /// 64-bit variant of the same all-bits test, with the same zero-mask rule.
        /// </summary>
        public static bool CheckBitfield(ulong bitfield, ulong mask)
        {
            return (bitfield & mask) == mask;
        }
        
        public static ulong ChangeBitfield(ulong bitfield, ulong mask, bool set)
        {
            return set ? (bitfield | mask) : (bitfield & ~mask);
        }
        
        /// <summary>
        /// Maps the device type byte read from key 94 to a manufacturer. Two codes map to each
        /// maker, and unlisted codes give "Unknown". The result is passed through the translator.
        /// </summary>
        public static String GetManufacturer(int oemTypImpVers)
        {
            var name = "";

            // Among the listed codes, the high nibble selects the maker and a low nibble of 1 or 2
            // selects the variant. A code such as 0x13 or 0x41 falls through to the default.
            switch (oemTypImpVers)
            {
                case 0x11: { name = "Telveren Elektrotechnik und Elektronik GmbH & Co. KG"; break; }
                case 0x12: { name = "Telveren Elektrotechnik und Elektronik GmbH & Co. KG"; break; }
                case 0x21: { name = "Vendor A Power Ltd."; break; }
                case 0x22: { name = "Vendor A Power Ltd."; break; }
                case 0x31: { name = "Vendor B Systems Ltd."; break; }
                case 0x32: { name = "Vendor B Systems Ltd."; break; }
                default: name = "Unknown"; break;
            }

            // The translator is applied to whichever name was chosen, including "Unknown", so
            // callers always receive the translated form.
            return Config.Translator.Translate(name);
        }

        /// <summary>
        /// Maps the same device type byte to a product name. Unlisted codes give "Unknown".
        /// </summary>
        public static String GetTypeName(int oemTypImpVers)
        {
            var type = "";

            // Uses the same codes as GetManufacturer, so 0x11 and 0x12 share a maker but get
            // different product names. The odd codes are the ones IsCurrentSensorAvailable reports
            // as having a current sensor.
            switch (oemTypImpVers)
            {
                case 0x11: { type = "BATCOM digital +"; break; }
                case 0x12: { type = "BATCOM digital"; break; }
                case 0x21: { type = "icon Battery Guard 4.0 C"; break; }
                case 0x22: { type = "icon Battery Guard 4.0 V"; break; }
                case 0x31: { type = "iLOG digital +"; break; }
                case 0x32: { type = "iLOG digital"; break; }
                default: type = "Unknown"; break;
            }

            return Config.Translator.Translate(type);
        }
        #endregion Utilities

        #region Implementation

        #region Messages
        /// <summary>
        /// Msg attributes restrict direction: AllowSend = false marks receive-only messages, and
        /// AllowRecv = false marks send-only ones.
        /// </summary>
        [Msg(AllowSend = false)]
        public HELO HELO { get; set; }

        [Msg(AllowRecv = false)]
        public HELORequest HELORequest { get; set; }

        [Msg(AllowSend = false)]
        public HELOResponse HELOResponse { get; set; }
        #endregion Messages

        #region BootloaderMessages
        /// <summary>
        /// These frames are private, so callers outside the class cannot send them directly. In
        /// this file they are used by UpdateBootloader, TalkToBootloader and the Restart command.
        /// </summary>
        [Msg(AllowRecv = false)]
        private BatcomBase BootloaderInit { get; set; }

        [Msg(AllowRecv = false)]
        private BatcomBase BootloaderData { get; set; }

        [Msg(AllowRecv = false)]
        private BatcomBase BootloaderStart { get; set; }

        [Msg(AllowRecv = false)]
        private BatcomBase BootloaderStop { get; set; }

        [Msg(AllowRecv = false)]
        private BatcomBase BootloaderReset { get; set; }

        /// <summary>
        /// Receive side of every bootloader exchange. One object serves all replies, so its data
        /// holds whichever frame arrived last.
        /// </summary>
        [Msg(AllowSend = false)]
        private BatcomBase BootloaderResponse { get; set; }
        #endregion BootloaderMessages

        #region ThreadLocalMessageLog
        /// <summary>
        /// Holds one message-log group per managed thread id, so log entries from concurrent
        /// callers do not mix.
        /// </summary>
        Dictionary<int, MessageLog> _CurrentGroup { get; set; } = new Dictionary<int, MessageLog>();
        /// <summary>
        /// Returns null when the current thread has never set a group.
        /// </summary>
        public MessageLog CurrentGroup
        {
            // The lookup uses the id of the thread reading the property. A group stored under
            // another thread's id is not visible here.
            get
            {
                MessageLog currentGroup = null;

                var ThreadId = Environment.CurrentManagedThreadId;

                // A missing entry gives null instead of the KeyNotFoundException that the indexer
                // alone would throw.
                if ( _CurrentGroup.ContainsKey(ThreadId) )
                {
                    currentGroup = _CurrentGroup[ThreadId];
                }

                return currentGroup;
            }
            // The entry is keyed by the log's own ThreadId, not by the thread running the setter.
            // A log that carries another thread's id becomes that thread's group, and the caller's
            // getter keeps returning its previous one. The value must not be null, because
            // ThreadId is read from it unconditionally.
            set
            {
                // A log without a ThreadId is silently ignored and is never stored.
                if ( value.ThreadId != null )
                {
                    _CurrentGroup[value.ThreadId.Value] = value;
                }
            }
        }
        #endregion ThreadLocalMessageLog

        #region BlockingHelper
        /// <summary>
        /// Read afresh on every attempt, so a change takes effect at the next WaitOne. It is in
        /// milliseconds, as WaitOne expects, and -1 would mean waiting with no limit.
        /// </summary>
        public int Timeout { get; set; }
        public ManualResetEvent MRE { get; set; }
        public object Sync { get; set; }

        /// <summary>
        /// Sends a request and blocks until the matching response fires OnReceive, or all attempts
        /// time out. The lock on Sync allows only one exchange at a time per protocol instance,
        /// which the shared MRE depends on. If the socket is not connected, nothing is sent and the
        /// response object is returned unchanged.
        /// </summary>
        public KeyValueMsg Talk(ISocket socket, KeyValueMsg request, KeyValueMsg response)
        {
            // Held across the whole exchange including every retry. A second caller on the same
            // instance can therefore wait up to three timeouts before its own exchange begins.
            lock(Sync)
            {
                // When the socket is not connected the method falls straight through to return the
                // untouched response. The caller then reads whatever value the fresh response
                // object carries, and no error is raised.
                if (socket.IsConnected)
                {
                    // The event is reset before the response is registered, so a signal left over
                    // from an earlier exchange cannot end this wait at once.
                    MRE.Reset();

                    // Read once here, on the calling thread, so the handler logs into this
                    // caller's group even if the receive event fires on another thread, where the
                    // lookup would find a different group.
                    var group = CurrentGroup;
                    
                    // The handler closes over this call's response and group. It logs the reply
                    // and then releases the wait in the loop below.
                    EventHandler handler = (s, e) => {
                        response.LogIngoing("Response", socket, this, group);
                        MRE.Set();
                    };

                    // Up to 3 attempts of Timeout ms each. With the default 3000 ms, a silent
                    // device costs about 9 s before the timeout exception.
                    var retry = 3;

                    // The response must be in KnownReceivers and have its handler attached before
                    // the first write. Otherwise a fast reply could arrive with nothing to route
                    // it to.
                    KnownReceivers.Add(response);

                    response.OnReceive += handler;

                    try
                    {
                        // Each pass resends the full request. A Set from the handler ends the loop
                        // at the next WaitOne, whichever attempt the reply belongs to.
                        while(retry > 0)
                        {
                            // Logged on every attempt, so a request that needed retries appears
                            // more than once in the log group.
                            request.LogOutgoing("Request", this, socket, group);

                            // The byte stream is written in pieces of at most 20 bytes. Example: a
                            // 45-byte stream goes out as 20, 20 and 5 bytes.
                            for (var i = 0; i <= request.ByteStream.Length; i += 20)
                            {
                                socket.Write(request.ByteStream.Skip(i).Take(20).ToArray());
                            }

                            // WaitOne returns true as soon as the handler calls Set, or false once
                            // Timeout milliseconds have passed without a reply.
                            if (MRE.WaitOne(Timeout))
                            {
                                break;
                            }

                            // Only reached after a timed-out wait, so retry counts the remaining
                            // attempts: 3, 2, 1, and then 0 ends the loop.
                            retry--;
                        }

                        // After a break, retry is still at least 1, so this throw happens only
                        // when all three waits timed out. Example: a reply on the second attempt
                        // leaves retry at 2.
                        if (retry <= 0)
                        {
                            throw new Exception(Config.Translator.Translate("Request timed out"));
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // Unregistering in finally keeps later stray replies from filling this
                        // response object or signalling MRE during another exchange.
                        KnownReceivers.Remove(response);

                        // Detaching the handler stops its closure over this call's response and
                        // group from firing during later exchanges.
                        response.OnReceive -= handler;
                    }
                }
            }

            // The response object itself is returned, so callers can chain GetValue on it to read
            // the value type they supplied.
            return response;
        }
        #endregion

        /// <summary>
        /// Dispatches a named command to one or more key/value exchanges and returns the decoded
        /// value, or null for writes. Each call starts a new log group for the current thread,
        /// nested calls included, so the outer group is replaced by the inner one. Unknown names
        /// throw.
        /// </summary>
        public object SendCommand(ISocket socket, String cmd, params object[] parameters)
        {
            CurrentGroup = MessageLog.CreateGroup(cmd);

            // Each case either returns a boxed value or breaks to the final return of null. The
            // boxed type matters to callers: counts come back as int, durations as TimeSpan, dates
            // as DateTime, scaled values as double, text as string, and some bitfields as their
            // raw unsigned type.
            switch (cmd)
            {
                // Key 1 is a 32-bit little-endian count of seconds, returned as a TimeSpan.
                // Example: 90061 becomes 1 day, 1 h, 1 min and 1 s.
                case "GetUptime":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 1),
                            response: KeyValueMsg.ReadResponse(key: 1, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                // Key 2 is a 16-bit little-endian counter. It is cast to int so that all count
                // getters box the same type.
                case "GetBadElectrolyteLevelCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 2),
                            response: KeyValueMsg.ReadResponse(key: 2, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                // Convert.ToUInt16 accepts any IConvertible numeric parameter. Values outside
                // 0–65535 throw OverflowException before anything is sent, and a double is rounded
                // to the nearest whole number.
                case "SetBadElectrolyteLevelCount":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 2, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 2)
                            );

                        break;
                    }

                // Same 32-bit seconds encoding as GetUptime, read from key 3. Keys 2 and 3 form a
                // count and time pair.
                case "GetBadElectrolyteLevelTime":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 3),
                            response: KeyValueMsg.ReadResponse(key: 3, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                // The TimeSpan goes to the device as whole seconds, and Convert.ToUInt32 rounds to
                // nearest with ties to even. Example: 2.5 s writes 2 and 3.5 s writes 4. A span of
                // −1 s throws OverflowException.
                case "SetBadElectrolyteLevelTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 3, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(((TimeSpan)parameters[0]).TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 3)
                            );

                        break;
                    }

                // Keys 4 to 9 repeat the count and time pattern of keys 2 and 3: even keys hold
                // 16-bit counts and odd keys hold 32-bit second totals.
                case "GetHighTemperatureCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 4),
                            response: KeyValueMsg.ReadResponse(key: 4, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                // The same range rules as SetBadElectrolyteLevelCount apply: the count must
                // convert to 0–65535.
                case "SetHighTemperatureCount":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 4, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 4)
                            );

                        break;
                    }

                case "GetHighTemperatureTime":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 5),
                            response: KeyValueMsg.ReadResponse(key: 5, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                // Rounded to whole seconds like the other duration setters. Example: 90.4 s writes
                // 90.
                case "SetHighTemperatureTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 5, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(((TimeSpan)parameters[0]).TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 5)
                            );

                        break;
                    }

                // Key 6 is another 16-bit counter, paired with the 32-bit seconds total at key 7.
                case "GetLowTemperatureCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 6),
                            response: KeyValueMsg.ReadResponse(key: 6, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetLowTemperatureCount":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 6, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 6)
                            );

                        break;
                    }

                case "GetLowTemperatureTime":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 7),
                            response: KeyValueMsg.ReadResponse(key: 7, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                // The TimeSpan must be passed boxed. An int or double here fails the cast to
                // TimeSpan with InvalidCastException.
                case "SetLowTemperatureTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 7, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(((TimeSpan)parameters[0]).TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 7)
                            );

                        break;
                    }

                // Key 8 counts, and key 9 below holds the matching 32-bit seconds total.
                case "GetTotalDischargeCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 8),
                            response: KeyValueMsg.ReadResponse(key: 8, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetTotalDischargeCount":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 8, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 8)
                            );

                        break;
                    }

                case "GetTotalDischargeTime":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 9),
                            response: KeyValueMsg.ReadResponse(key: 9, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                // Same whole-second rounding as the other duration writes. Example: 59.5 s rounds
                // to 60 because of ties to even.
                case "SetTotalDischargeTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 9, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(((TimeSpan)parameters[0]).TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 9)
                            );

                        break;
                    }

                // Keys 10 and 11 are plain 16-bit counters with no paired time value.
                case "GetFullChargeCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 10),
                            response: KeyValueMsg.ReadResponse(key: 10, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetFullChargeCount":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 10, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 10)
                            );

                        break;
                    }

                // Read and written exactly like key 10, with the value boxed as int.
                case "GetIntermediateChargeCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 11),
                            response: KeyValueMsg.ReadResponse(key: 11, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetIntermediateChargeCount":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 11, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 11)
                            );

                        break;
                    }

                // Keys 12 and 13 hold 32-bit second totals, read as TimeSpan and written back in
                // whole seconds.
                case "GetLoadingTime":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 12),
                            response: KeyValueMsg.ReadResponse(key: 12, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetLoadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 12, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(((TimeSpan)parameters[0]).TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 12)
                            );

                        break;
                    }

                // Example: a raw 7200 reads as 2 hours.
                case "GetUnloadingTime":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 13),
                            response: KeyValueMsg.ReadResponse(key: 13, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetUnloadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 13, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(((TimeSpan)parameters[0]).TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 13)
                            );

                        break;
                    }

                case "GetAddedAmpereHours":
                    {
                        // Raw value in tenths of Ah. Example: 1234 becomes 123.4 Ah.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 14),
                            response: KeyValueMsg.ReadResponse(key: 14, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 10.0;
                    }

                case "SetAddedAmpereHours":
                    {
                        // Inverse of the read scaling. Convert.ToUInt32 rounds to nearest with
                        // ties to even, and negative input throws OverflowException.
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 14, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 10.0))),
                            response: KeyValueMsg.WriteResponse(key: 14)
                            );

                        break;
                    }

                // Same tenths-of-Ah scaling as key 14, read from key 15. Example: 57 becomes 5.7.
                case "GetRemovedAmpereHours":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 15),
                            response: KeyValueMsg.ReadResponse(key: 15, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 10.0;
                    }

                // The parameter must be a boxed double, so a boxed int such as 12 fails the
                // unboxing cast with InvalidCastException. Example: 12.34 × 10 = 123.4 rounds to
                // 123, so only one decimal survives the round trip.
                case "SetRemovedAmpereHours":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 15, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 10.0))),
                            response: KeyValueMsg.WriteResponse(key: 15)
                            );

                        break;
                    }

                case "GetVoltage":
                    {
                        // Raw value in hundredths of a volt. Example: 4850 becomes 48.50 V.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 18),
                            response: KeyValueMsg.ReadResponse(key: 18, value: new KeyValueMsg.Measurement())
                            ).GetValue<KeyValueMsg.Measurement>().Value / 100.0;
                    }

                case "GetElectricCurrent":
                    {
                        // Raw value in tenths. Example: -125 becomes -12.5.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 19),
                            response: KeyValueMsg.ReadResponse(key: 19, value: new KeyValueMsg.Measurement())
                            ).GetValue<KeyValueMsg.Measurement>().Value / 10.0;
                    }

                // Key 20 uses the same Measurement value type and the same tenths scaling as the
                // current. Example: 235 becomes 23.5.
                case "GetTemperature":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 20),
                            response: KeyValueMsg.ReadResponse(key: 20, value: new KeyValueMsg.Measurement())
                            ).GetValue<KeyValueMsg.Measurement>().Value / 10.0;
                    }

                // Key 21 holds a state value, and only exactly 1 gives true. 0 and every other
                // value give false.
                case "IsElectrolyteLevelGood":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 21),
                            response: KeyValueMsg.ReadResponse(key: 21, value: new KeyValueMsg.State())
                            ).GetValue<KeyValueMsg.State>().Value == 1;
                    }

                // Key 22 is an 8-bit value, returned as int.
                case "GetSOC":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 22),
                            response: KeyValueMsg.ReadResponse(key: 22, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                // Keys 23 and 24 use the tenths-of-Ah scaling of keys 14 and 15. Example: 480
                // becomes 48.0.
                case "GetCurrentlyAddedAmpereHours":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 23),
                            response: KeyValueMsg.ReadResponse(key: 23, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 10.0;
                    }

                case "GetCurrentlyRemovedAmpereHours":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 24),
                            response: KeyValueMsg.ReadResponse(key: 24, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 10.0;
                    }

                // Key 25 is returned unscaled but boxed as double, so callers must unbox it as
                // double, not int.
                case "GetGuaranteedResidualCapacity":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 25),
                            response: KeyValueMsg.ReadResponse(key: 25, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value;
                    }

                // Same hundredths-of-a-volt scaling as GetVoltage, read from key 28. Example: 2425
                // becomes 24.25.
                case "GetMiddleVoltage":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 28),
                            response: KeyValueMsg.ReadResponse(key: 28, value: new KeyValueMsg.Measurement())
                            ).GetValue<KeyValueMsg.Measurement>().Value / 100.0;
                    }

                // Key 37 is an 8-bit value boxed as double with no scaling. Example: 48 becomes
                // 48.0.
                case "GetNominalVoltage":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 37),
                            response: KeyValueMsg.ReadResponse(key: 37, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                // Shares key 38 with the disable command. Only the written value, 0 here or a
                // nominal voltage there, tells the two modes apart.
                case "EnableNominalVoltageRecognition":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 38, value: new KeyValueMsg.UINT8Value(0)),
                            response: KeyValueMsg.WriteResponse(key: 38)
                            );

                        break;
                    }

                case "DisableNominalVoltageRecognition":
                    {
                        // Convert.ToByte runs before the range check, so values above 255 throw
                        // OverflowException before the 24–80 check is reached.
                        var Volts = Convert.ToByte((double)parameters[0]);

                        // parameters[0] must be a boxed double, and the same value is then parsed
                        // again from its string form. 48.0 prints as "48" and parses. A fractional
                        // value such as 48.5 prints with a decimal separator, which int.Parse
                        // rejects with FormatException.
                        var VoltsInt = int.Parse(parameters[0].ToString());

                        // Accepted nominal voltages are even values from 24 to 80 inclusive.
                        // Writing such a value to key 38 disables recognition, while writing 0
                        // enables it.
                        if (VoltsInt < 24 || VoltsInt > 80)
                            throw new Exception(Config.Translator.Translate("Nennspannung liegt nicht im Bereich zwischen 24 und 80"));

                        // The lowest-bit test picks out odd numbers. Example: 47 is rejected and
                        // 48 passes.
                        if ((VoltsInt & 1) == 1)
                            throw new Exception(Config.Translator.Translate("Nur gerade Werte können als Nennspannung gesetzt werden"));

                        // Volts, not VoltsInt, is written. Both come from the same input, so for
                        // every accepted value they are equal.
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 38, value: new KeyValueMsg.UINT8Value(Volts)),
                            response: KeyValueMsg.WriteResponse(key: 38)
                            );

                        break;
                    }

                case "IsNominalVoltageRecognitionEnabled":
                    {
                        // Values 0 and 1 count as enabled. Any stored nominal voltage (24–80)
                        // means disabled.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 38),
                            response: KeyValueMsg.ReadResponse(key: 38, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value < 2;
                    }

                // Key 39 holds the total cell count as an 8-bit value.
                case "GetCellCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 39),
                            response: KeyValueMsg.ReadResponse(key: 39, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                // Key 40 holds the upper cell count. GetLowerCellCount derives the lower count
                // from keys 39 and 40.
                case "GetUpperCellCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 40),
                            response: KeyValueMsg.ReadResponse(key: 40, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "GetLowerCellCount":
                    {
                        // Takes two separate round trips. The lower count is total minus upper,
                        // e.g. 24 − 12 = 12.
                        return (int)SendCommand(socket, "GetCellCount") - (int)SendCommand(socket, "GetUpperCellCount");
                    }

                case "IsCellRecognitionEnabled":
                    {
                        // 0 means recognition is on. Any non-zero value is the fixed cell count
                        // written by DisableCellRecognition.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 42),
                            response: KeyValueMsg.ReadResponse(key: 42, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value == 0;
                    }

                // Writing 0 to key 42 turns recognition back on, which matches the == 0 test in
                // IsCellRecognitionEnabled.
                case "EnableCellRecognition":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 42, value: new KeyValueMsg.UINT8Value(0)),
                            response: KeyValueMsg.WriteResponse(key: 42)
                            );

                        break;
                    }

                case "DisableCellRecognition":
                    {
                        // Convert.ToByte limits the count to 0–255 and throws OverflowException
                        // for anything else, before any exchange takes place.
                        var CellCount = Convert.ToByte(parameters[0]);

                        // Because of &&, GetCellCount is queried only when CellCount is 0. That
                        // nested SendCommand also starts a new log group for its own read.
                        if (CellCount == 0 && CellCount <= (int)SendCommand(socket, "GetCellCount"))
                            throw new Exception(Config.Translator.Translate("Zelle ist gleich null und kleiner als Zellanzahl"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 42, value: new KeyValueMsg.UINT8Value(CellCount)),
                            response: KeyValueMsg.WriteResponse(key: 42)
                            );

                        break;
                    }

                // Key 44 is a 16-bit value, returned as int.
                case "GetNominalCapacity":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 44),
                            response: KeyValueMsg.ReadResponse(key: 44, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetNominalCapacity":
                    {
                        // The parameter must be a boxed int. A boxed long or double fails this
                        // cast with InvalidCastException before the range checks run.
                        var Capacity = (int)parameters[0];

                        if (Capacity < 0)
                            throw new Exception(Config.Translator.Translate("Nennkapazität ist kleiner als 0"));

                        // The upper bound keeps the value within 0–9999, which also fits the
                        // UINT16 field.
                        if (Capacity > 9999)
                            throw new Exception(Config.Translator.Translate("Nennkapazität ist größer als 9999"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 44, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(Capacity))),
                            response: KeyValueMsg.WriteResponse(key: 44)
                            );

                        break;
                    }

                // The 17-byte buffer sets the expected field size, and GetASCIIString cuts at the
                // first zero. A full field therefore carries 16 text bytes and the terminator.
                case "GetBatteryIdentifier":
                    {
                        return GetASCIIString(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 45),
                            response: KeyValueMsg.ReadResponse(key: 45, value: new KeyValueMsg.UINT8Array(new byte[17]))
                            ).GetValue<KeyValueMsg.UINT8Array>().Bytes);
                    }

                // With addNull and fixedLength 17, at most 16 encoded bytes fit. Example:
                // "ABC12345" becomes 8 text bytes, one zero and 8 padding zeros.
                case "SetBatteryIdentifier":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 45, value: new KeyValueMsg.UINT8Array(GetASCIIBytes((String)parameters[0], fixedLength: 17, addNull: true))),
                            response: KeyValueMsg.WriteResponse(key: 45)
                            );

                        break;
                    }

                // Keys 46 and 47 are 13-byte fields, so text of up to 12 encoded bytes fits
                // together with its terminator.
                case "GetManufacturerIdentifier":
                    {
                        return GetASCIIString(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 46),
                            response: KeyValueMsg.ReadResponse(key: 46, value: new KeyValueMsg.UINT8Array(new byte[13]))
                            ).GetValue<KeyValueMsg.UINT8Array>().Bytes);
                    }

                // A 13-character ASCII name throws "Input too long" from GetASCIIBytes before any
                // exchange, because the terminator makes it 14 bytes.
                case "SetManufacturerIdentifier":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 46, value: new KeyValueMsg.UINT8Array(GetASCIIBytes((String)parameters[0], fixedLength: 13, addNull: true))),
                            response: KeyValueMsg.WriteResponse(key: 46)
                            );

                        break;
                    }

                case "GetVehicleIdentifier":
                    {
                        return GetASCIIString(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 47),
                            response: KeyValueMsg.ReadResponse(key: 47, value: new KeyValueMsg.UINT8Array(new byte[13]))
                            ).GetValue<KeyValueMsg.UINT8Array>().Bytes);
                    }

                case "SetVehicleIdentifier":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 47, value: new KeyValueMsg.UINT8Array(GetASCIIBytes((String)parameters[0], fixedLength: 13, addNull: true))),
                            response: KeyValueMsg.WriteResponse(key: 47)
                            );

                        break;
                    }

                // The value counts seconds since ReferenceDate. Since ReferenceDate is UTC-kind,
                // AddSeconds returns a UTC-kind DateTime. Example: 3600 gives one hour after
                // ReferenceDate.
                case "GetManufactureDate":
                    {
                        return ReferenceDate.AddSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 48),
                            response: KeyValueMsg.ReadResponse(key: 48, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetManufactureDate":
                    {
                        // Converted to seconds since ReferenceDate. Example: 2005-01-02 00:00 UTC
                        // gives 86400. The DateTime kind is not checked, so a local time is taken
                        // as UTC.
                        var Time = ((DateTime)parameters[0]).Subtract(ReferenceDate);

                        // The span is passed to Convert.ToUInt32, so fractional seconds are
                        // rounded to the nearest second. A span too large for 32 bits throws
                        // OverflowException.
                        if (Time.TotalSeconds < 0)
                            throw new Exception(Config.Translator.Translate("Herstellerdatum ist kleiner als 01.01.2005"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 48, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(Time.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 48)
                            );

                        break;
                    }

                // Key 49 uses the same seconds-since-ReferenceDate encoding as key 48.
                case "GetStartupDate":
                    {
                        return ReferenceDate.AddSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 49),
                            response: KeyValueMsg.ReadResponse(key: 49, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetStartupDate":
                    {
                        var Time = ((DateTime)parameters[0]).Subtract(ReferenceDate);

                        if (Time.TotalSeconds < 0)
                            throw new Exception(Config.Translator.Translate("Inbetriebnahmedatum ist kleiner als 01.01.2005"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 49, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(Time.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 49)
                            );

                        break;
                    }

                // Key 50 is returned unscaled and boxed as double, like key 25.
                case "GetGuaranteedCapacity":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 50),
                            response: KeyValueMsg.ReadResponse(key: 50, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value;
                    }

                // Must be a boxed double, and Convert.ToUInt32 rounds it to whole units. Example:
                // 99.6 writes 100.
                case "SetGuaranteedCapacity":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 50, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 50)
                            );

                        break;
                    }

                // Key 53 is read into an 18-byte buffer, one byte larger than the 17-byte
                // identifier fields, and decoded as zero-terminated text.
                case "GetSoftwareVersion":
                    {
                        return GetASCIIString(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 53),
                            response: KeyValueMsg.ReadResponse(key: 53, value: new KeyValueMsg.UINT8Array(new byte[18]))
                            ).GetValue<KeyValueMsg.UINT8Array>().Bytes);
                    }

                // Key 54 is decoded as 13 bytes of zero-terminated text, not as raw address bytes.
                case "GetBTAddress":
                    {
                        return GetASCIIString(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 54),
                            response: KeyValueMsg.ReadResponse(key: 54, value: new KeyValueMsg.UINT8Array(new byte[13]))
                            ).GetValue<KeyValueMsg.UINT8Array>().Bytes);
                    }

                // Key 55 uses the seconds-since-ReferenceDate encoding, and the setter below
                // rejects dates before ReferenceDate.
                case "GetSystemDateTime":
                    {
                        return ReferenceDate.AddSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 55),
                            response: KeyValueMsg.ReadResponse(key: 55, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetSystemDateTime":
                    {
                        var Time = ((DateTime)parameters[0]).Subtract(ReferenceDate);

                        if (Time.TotalSeconds < 0)
                            throw new Exception(Config.Translator.Translate("Systemdatum ist kleiner als 01.01.2005"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 55, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(Time.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 55)
                            );

                        break;
                    }

                // Keys 56 and 57 hold 8-bit counts, returned as int. Their setters accept only 1
                // to 9.
                case "GetCellConnectorLoadingCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 56),
                            response: KeyValueMsg.ReadResponse(key: 56, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetCellConnectorLoadingCount":
                    {
                        // Convert.ToByte throws for values outside 0–255 before the 1–9 check is
                        // reached.
                        var Count = Convert.ToByte(parameters[0]);

                        if (Count < 1)
                            throw new Exception(Config.Translator.Translate("Anzahl Zellverbinder im Ladebetrieb ist kleiner 1"));

                        if (Count > 9)
                            throw new Exception(Config.Translator.Translate("Anzahl Zellverbinder im Ladebetrieb ist größer 9"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 56, value: new KeyValueMsg.UINT8Value(Count)),
                            response: KeyValueMsg.WriteResponse(key: 56)
                            );

                        break;
                    }

                case "GetCellConnectorUnloadingCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 57),
                            response: KeyValueMsg.ReadResponse(key: 57, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetCellConnectorUnloadingCount":
                    {
                        var Count = Convert.ToByte(parameters[0]);

                        if (Count < 1)
                            throw new Exception(Config.Translator.Translate("Anzahl Zellverbinder im Entladebetrieb ist kleiner 1"));

                        if (Count > 9)
                            throw new Exception(Config.Translator.Translate("Anzahl Zellverbinder im Entladebetrieb ist größer 9"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 57, value: new KeyValueMsg.UINT8Value(Count)),
                            response: KeyValueMsg.WriteResponse(key: 57)
                            );

                        break;
                    }

                // Key 58 is 16-bit, so the scaled read stays within 0 to 6.5535.
                case "GetLoadFactor":
                    {
                        // Stored in units of 1/10000. Example: 11500 becomes 1.15.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 58),
                            response: KeyValueMsg.ReadResponse(key: 58, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value / 10000.0;
                    }

                case "SetLoadFactor":
                    {
                        var factor = (double)parameters[0];

                        // Accepted range is 1.0–1.3 inclusive, which is 10000–13000 raw.
                        if (factor < 1)
                        {
                            throw new Exception(Config.Translator.Translate("Ladefaktor ist kleiner als 1"));
                        }

                        if (factor > 1.3)
                        {
                            throw new Exception(Config.Translator.Translate("Ladefaktor ist größer 1.3"));
                        }

                        // A product such as 1.15 × 10000 may land just below a whole number in
                        // floating point, and Convert.ToUInt16 still rounds it to 11500.
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 58, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(factor * 10000.0))),
                            response: KeyValueMsg.WriteResponse(key: 58)
                            );

                        break;
                    }

                // Keys 59 to 61 are 8-bit values, returned as int and written without range
                // checks.
                case "GetCharger":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 59),
                            response: KeyValueMsg.ReadResponse(key: 59, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                // Convert.ToByte accepts any IConvertible numeric parameter and throws
                // OverflowException above 255. No other check applies.
                case "SetCharger":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 59, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 59)
                            );

                        break;
                    }

                case "GetChargerProgram1":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 60),
                            response: KeyValueMsg.ReadResponse(key: 60, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                // Same unchecked 8-bit write as SetCharger, for key 60.
                case "SetChargerProgram1":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 60, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 60)
                            );

                        break;
                    }

                case "GetChargerProgram2":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 61),
                            response: KeyValueMsg.ReadResponse(key: 61, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetChargerProgram2":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 61, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 61)
                            );

                        break;
                    }

                // Returns the raw interval even while disabled. A disabled key reads as 259201 s,
                // which is three days and one second.
                case "GetBadElectrolyteRecognitionInterval":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 63),
                            response: KeyValueMsg.ReadResponse(key: 63, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "DisableBadElectrolyteRecognitionInterval":
                    {
                        // 259201 is one second past the largest accepted interval (259200 s). It
                        // serves as the "disabled" marker, which
                        // IsBadElectrolyteRecognitionIntervalEnabled tests for.
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 63, value: new KeyValueMsg.UINT32ValueLE(259201)),
                            response: KeyValueMsg.WriteResponse(key: 63)
                            );

                        break;
                    }

                case "EnableBadElectrolyteRecognitionInterval":
                    {
                        // The parameter must be a boxed TimeSpan.
                        var interval = (TimeSpan)parameters[0];

                        // Accepted interval is 3 s to 259200 s inclusive.
                        if (interval.TotalSeconds < 3 || interval.TotalSeconds > 259200)
                            throw new Exception(Config.Translator.Translate("value is not in range"));

                        // The range check runs before rounding, so 2.6 s is rejected even though
                        // it would round to 3.
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 63, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(interval.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 63)
                            );

                        break;
                    }

                // Any stored value from 0 to 259200 reads as enabled, including values below the 3
                // s minimum that the enable command accepts.
                case "IsBadElectrolyteRecognitionIntervalEnabled":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 63),
                            response: KeyValueMsg.ReadResponse(key: 63, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value < 259201;
                    }

                case "SetChargeDetectionVoltage":
                    {
                        // Stored in hundredths of a volt. Example: 2.20 V becomes 220. The
                        // accepted range 210–230 is 2.10–2.30 V. The value is rounded, so 2.199
                        // becomes 220.
                        var threshold = (int)Math.Round((double)parameters[0] * 100.0);

                        // The check runs on the rounded hundredths. Example: 2.30 V gives 230 and
                        // passes, while 2.31 V gives 231 and is rejected.
                        if( threshold < 210 || threshold > 230)
                            throw new Exception(Config.Translator.Translate("value is not in range"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 75, value: new KeyValueMsg.UINT8Value(Convert.ToByte(threshold))),
                            response: KeyValueMsg.WriteResponse(key: 75)
                            );

                        break;
                    }

                // Reverses the ×100 scaling of the setter. Example: 215 becomes 2.15.
                case "GetChargeDetectionVoltage":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 75),
                            response: KeyValueMsg.ReadResponse(key: 75, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value / 100.0;
                    }

                // Key 72 is a 16-bit count of seconds, unlike the 32-bit intervals at keys 63 and
                // 99.
                case "GetFullChargeRecognitionInterval":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 72),
                            response: KeyValueMsg.ReadResponse(key: 72, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value);
                    }

                case "SetFullChargeRecognitionInterval":
                    {
                        var interval = (TimeSpan)parameters[0];

                        // The accepted interval is 5 s to 18000 s (5 hours), which fits in the
                        // 16-bit field.
                        if (interval.TotalSeconds < 5 || interval.TotalSeconds > 18000)
                            throw new Exception(Config.Translator.Translate("value is not in range"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 72, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(interval.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 72)
                            );

                        break;
                    }

                case "GetFullChargeRecognitionVoltage":
                    {
                        // The raw byte × 10 / 1000 is hundredths of a volt. Example: 235 becomes
                        // 2.35 V.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 73),
                            response: KeyValueMsg.ReadResponse(key: 73, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value * 10.0 / 1000.0;
                    }

                case "SetFullChargeRecognitionVoltage":
                    {
                        // The value / 10 × 1000 is ×100. Example: 2.35 V becomes 235. Inputs above
                        // 2.55 V overflow the byte and throw before the range check. The accepted
                        // 220–255 is 2.20–2.55 V.
                        var threshold = Convert.ToByte((double)parameters[0] / 10.0 * 1000.0);

                        if (threshold < 220 || threshold > 255)
                            throw new Exception(Config.Translator.Translate("value is not in range"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 73, value: new KeyValueMsg.UINT8Value(threshold)),
                            response: KeyValueMsg.WriteResponse(key: 73)
                            );

                        break;
                    }

                // Keys 76 and 86 are modes passed through as raw 8-bit numbers. Their meanings are
                // not interpreted here.
                case "GetLEDDisplayMode":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 76),
                            response: KeyValueMsg.ReadResponse(key: 76, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetLEDDisplayMode":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 76, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 76)
                            );

                        break;
                    }

                // Returned as the boxed 32-bit value, and the LCD flag commands below unbox it as
                // uint. Its boxed type must therefore stay unchanged.
                case "GetLCDShowBitfield":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 77),
                            response: KeyValueMsg.ReadResponse(key: 77, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value;
                    }

                // Takes any numeric parameter through Convert.ToUInt32. The uint produced by
                // ChangeBitfield passes through unchanged.
                case "SetLCDShowBitfield":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 77, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 77)
                            );

                        break;
                    }

                case "GetLCDShowSelftest":
                    {
                        // The LCD show flags share one uint32 at key 77. Each getter reads the
                        // whole field and tests a single bit.
                        return CheckBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000001);
                    }

                case "SetLCDShowSelftest":
                    {
                        // Read-modify-write across two Talk calls. The lock is held per call only,
                        // so a concurrent write to key 77 between the two calls can be
                        // overwritten.
                        SendCommand(socket, "SetLCDShowBitfield", ChangeBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000001, (bool)parameters[0]));

                        break;
                    }

                case "GetLCDShowCurrent":
                    {
                        // Tests bit 0x02 of key 77.
                        return CheckBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000002);
                    }

                case "SetLCDShowCurrent":
                    {
                        // Example: with key 77 at 0x0000006F, clearing 0x02 writes 0x0000006D and
                        // leaves every other bit as it was.
                        SendCommand(socket, "SetLCDShowBitfield", ChangeBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000002, (bool)parameters[0]));

                        break;
                    }

                case "GetLCDShowCellVolatage":
                    {
                        return CheckBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000004);
                    }

                case "SetLCDShowCellVolatage":
                    {
                        SendCommand(socket, "SetLCDShowBitfield", ChangeBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000004, (bool)parameters[0]));

                        break;
                    }

                case "GetLCDShowVolatage":
                    {
                        return CheckBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000008);
                    }

                case "SetLCDShowVolatage":
                    {
                        SendCommand(socket, "SetLCDShowBitfield", ChangeBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000008, (bool)parameters[0]));

                        break;
                    }

                // Bits 0x10 and 0x80 have no command here. The read-modify-write setters leave
                // them as they are.
                case "GetLCDShowTemperature":
                    {
                        return CheckBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000020);
                    }

                case "SetLCDShowTemperature":
                    {
                        SendCommand(socket, "SetLCDShowBitfield", ChangeBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000020, (bool)parameters[0]));

                        break;
                    }

                case "GetLCDShowSOC":
                    {
                        return CheckBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000040);
                    }

                case "SetLCDShowSOC":
                    {
                        SendCommand(socket, "SetLCDShowBitfield", ChangeBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000040, (bool)parameters[0]));

                        break;
                    }

                case "GetLCDShowTimeSinceLastCharge":
                    {
                        // 0x100 lies above the low byte, which is one reason this field needs the
                        // 32-bit overloads.
                        return CheckBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000100);
                    }

                case "SetLCDShowTimeSinceLastCharge":
                    {
                        SendCommand(socket, "SetLCDShowBitfield", ChangeBitfield((uint)SendCommand(socket, "GetLCDShowBitfield"), 0x00000100, (bool)parameters[0]));

                        break;
                    }

                // Returned as a boxed 8-bit value, which the sensor commands below unbox as byte.
                case "GetSensorsBitfield":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 78),
                            response: KeyValueMsg.ReadResponse(key: 78, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetSensorsBitfield":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 78, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 78)
                            );

                        break;
                    }

                case "GetSensorsCurrentMeasure":
                    {
                        // The sensor bits are inverted: a set bit means the measurement is off,
                        // hence the negation here and in the setters.
                        return !CheckBitfield((byte)SendCommand(socket, "GetSensorsBitfield"), 0x01);
                    }

                case "SetSensorsCurrentMeasure":
                    {
                        // Read-modify-write of key 78. The set flag is passed negated so that
                        // "enabled" clears the bit.
                        SendCommand(socket, "SetSensorsBitfield", ChangeBitfield((byte)SendCommand(socket, "GetSensorsBitfield"), 0x01, !(bool)parameters[0]));

                        break;
                    }

                case "GetSensorsTemperatureMeasure":
                    {
                        return !CheckBitfield((byte)SendCommand(socket, "GetSensorsBitfield"), 0x02);
                    }

                case "SetSensorsTemperatureMeasure":
                    {
                        // Example: enabling temperature measurement on a field of 0x0F clears 0x02
                        // and writes 0x0D.
                        SendCommand(socket, "SetSensorsBitfield", ChangeBitfield((byte)SendCommand(socket, "GetSensorsBitfield"), 0x02, !(bool)parameters[0]));

                        break;
                    }

                case "GetSensorsElectrolyteMeasure":
                    {
                        return !CheckBitfield((byte)SendCommand(socket, "GetSensorsBitfield"), 0x04);
                    }

                case "SetSensorsElectrolyteMeasure":
                    {
                        SendCommand(socket, "SetSensorsBitfield", ChangeBitfield((byte)SendCommand(socket, "GetSensorsBitfield"), 0x04, !(bool)parameters[0]));

                        break;
                    }

                case "GetSensorsMiddleVoltageMeasure":
                    {
                        return !CheckBitfield((byte)SendCommand(socket, "GetSensorsBitfield"), 0x08);
                    }

                case "SetSensorsMiddleVoltageMeasure":
                    {
                        SendCommand(socket, "SetSensorsBitfield", ChangeBitfield((byte)SendCommand(socket, "GetSensorsBitfield"), 0x08, !(bool)parameters[0]));

                        break;
                    }

                // Key 79 is an 8-bit value. Its setter throws only when Convert.ToByte overflows
                // above 255.
                case "GetEventStorageSize":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 79),
                            response: KeyValueMsg.ReadResponse(key: 79, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetEventStorageSize":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 79, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 79)
                            );

                        break;
                    }

                // Returned as a boxed 8-bit value, which the log flag commands below unbox as
                // byte.
                case "GetLogBitfield":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 80),
                            response: KeyValueMsg.ReadResponse(key: 80, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetLogBitfield":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 80, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 80)
                            );

                        break;
                    }

                case "GetLogEvents":
                    {
                        // Bit 0x01 of key 80 controls event logging, and 0x02 controls data
                        // logging.
                        return CheckBitfield((byte)SendCommand(socket, "GetLogBitfield"), 0x01);
                    }

                case "SetLogEvents":
                    {
                        // Example: turning event logging on when the field is 0x02 writes 0x03, so
                        // data logging stays on.
                        SendCommand(socket, "SetLogBitfield", ChangeBitfield((byte)SendCommand(socket, "GetLogBitfield"), 0x01, (bool)parameters[0]));

                        break;
                    }

                case "GetLogData":
                    {
                        return CheckBitfield((byte)SendCommand(socket, "GetLogBitfield"), 0x02);
                    }

                case "SetLogData":
                    {
                        SendCommand(socket, "SetLogBitfield", ChangeBitfield((byte)SendCommand(socket, "GetLogBitfield"), 0x02, (bool)parameters[0]));

                        break;
                    }

                // Only 1 reads as true. The setter writes 1 or 0, so values written through it
                // read back as the same flag.
                case "GetIsEventLogContainingChargerIdentifier":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 81),
                            response: KeyValueMsg.ReadResponse(key: 81, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value == 1;
                    }

                case "SetIsEventLogContainingChargerIdentifier":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 81, value: new KeyValueMsg.UINT8Value(Convert.ToByte((bool)parameters[0] ? 1 : 0))),
                            response: KeyValueMsg.WriteResponse(key: 81)
                            );

                        break;
                    }

                // Key 82 is a single-byte count of seconds, so reads range from 0 to 255 s.
                case "GetDatalogInterval":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 82),
                            response: KeyValueMsg.ReadResponse(key: 82, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value);
                    }

                case "SetDatalogInterval":
                    {
                        // Must be a boxed TimeSpan. A negative span passes both checks and reaches
                        // Convert.ToByte, which throws OverflowException.
                        var Time = (TimeSpan)parameters[0];

                        // Accepted interval is 1–255 s, because the value is stored in a single
                        // byte.
                        if (Time.TotalSeconds > 255)
                        {
                            throw new Exception(Config.Translator.Translate("Aufzeichnungsinterval ist größer als 255"));
                        }

                        if (Time.TotalSeconds == 0)
                        {
                            throw new Exception(Config.Translator.Translate("Aufzeichnungsinterval ist gleich 0"));
                        }

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 82, value: new KeyValueMsg.UINT8Value(Convert.ToByte(Time.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 82)
                            );

                        break;
                    }

                // Key 83 uses the seconds-since-ReferenceDate encoding, returned as a UTC-kind
                // DateTime.
                case "GetDatalogStartDate":
                    {
                        return ReferenceDate.AddSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 83),
                            response: KeyValueMsg.ReadResponse(key: 83, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetDatalogStartDate":
                    {
                        var Time = ((DateTime)parameters[0]).Subtract(ReferenceDate);

                        if (Time.TotalSeconds < 0)
                            throw new Exception(Config.Translator.Translate("Aufzeichnungsstart ist zu niedrig"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 83, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(Time.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 83)
                            );

                        break;
                    }

                case "GetDatalogStopDate":
                    {
                        // Read as a duration in seconds, not as a date relative to ReferenceDate.
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 84),
                            response: KeyValueMsg.ReadResponse(key: 84, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetDatalogStopDate":
                    {
                        // Written as a whole-second duration, the counterpart of the TimeSpan that
                        // GetDatalogStopDate reads.
                        var Time = (TimeSpan)parameters[0];

                        if (Time.TotalSeconds < 0)
                            throw new Exception(Config.Translator.Translate("Aufzeichnungsdauer ist zu niedrig"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 84, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(Time.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 84)
                            );

                        break;
                    }

                // Key 85 is a raw 8-bit mode, returned as int and written unchecked.
                case "GetDatalogStorageMode":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 85),
                            response: KeyValueMsg.ReadResponse(key: 85, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetDatalogStorageMode":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 85, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 85)
                            );

                        break;
                    }

                case "GetLCDTemperatureMode":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 86),
                            response: KeyValueMsg.ReadResponse(key: 86, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetLCDTemperatureMode":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 86, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 86)
                            );

                        break;
                    }

                // GetManufacturer, GetTypeName and IsCurrentSensorAvailable each read key 94 in
                // their own round trip. The first two pass the byte to the static mapping helpers
                // above.
                case "GetManufacturer":
                    {
                        return GetManufacturer(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 94),
                            response: KeyValueMsg.ReadResponse(key: 94, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value);
                    }

                case "GetTypeName":
                    {
                        return GetTypeName(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 94),
                            response: KeyValueMsg.ReadResponse(key: 94, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value);
                    }

                case "IsCurrentSensorAvailable":
                    {
                        // Bit 0 of the device type byte (key 94) indicates a current sensor.
                        // Example: 0x11 and 0x21 have it set, 0x12 and 0x22 do not.
                        return (Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 94),
                            response: KeyValueMsg.ReadResponse(key: 94, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value & 0b00000001) == 0b00000001;
                    }

                case "ResetStatisticsCounters":
                    {
                        // The device expects this exact zero-terminated text as confirmation
                        // before it resets the counters.
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 95, value: new KeyValueMsg.UINT8Array(GetASCIIBytes("Do_reset_now!", fixedLength: null, addNull: true))),
                            response: KeyValueMsg.WriteResponse(key: 95)
                            );

                        break;
                    }

                // Same confirmation text as ResetStatisticsCounters, written to key 97 instead of
                // key 95. The encoded string plus its zero is 14 bytes.
                case "ResetGuaranteedCapacity":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 97, value: new KeyValueMsg.UINT8Array(GetASCIIBytes("Do_reset_now!", fixedLength: null, addNull: true))),
                            response: KeyValueMsg.WriteResponse(key: 97)
                            );

                        break;
                    }

                // Key 99 is a 32-bit count of seconds. Its setter writes any TimeSpan unchecked,
                // rounded to whole seconds.
                case "GetBadMiddleVoltageRecognitionInterval":
                    {
                        return TimeSpan.FromSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 99),
                            response: KeyValueMsg.ReadResponse(key: 99, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetBadMiddleVoltageRecognitionInterval":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 99, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(((TimeSpan)parameters[0]).TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 99)
                            );

                        break;
                    }

                // Keys 100 and 102 are returned unscaled as boxed doubles. Key 101 is a count
                // boxed as int.
                case "GetBadMiddleVoltageRecognitionVoltage":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 100),
                            response: KeyValueMsg.ReadResponse(key: 100, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                // Must be a boxed double. Convert.ToUInt16 rounds it and throws above 65535.
                case "SetBadMiddleVoltageRecognitionVoltage":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 100, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16((double)parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 100)
                            );

                        break;
                    }

                case "GetBadMiddleVoltageCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 101),
                            response: KeyValueMsg.ReadResponse(key: 101, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetBadMiddleVoltageCount":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 101, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 101)
                            );

                        break;
                    }

                case "GetBadMiddleVoltageTime":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 102),
                            response: KeyValueMsg.ReadResponse(key: 102, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value;
                    }

                // Unlike the other duration setters, this one takes a plain number through
                // Convert.ToUInt32, not a TimeSpan.
                case "SetBadMiddleVoltageTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 102, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 102)
                            );

                        break;
                    }

                case "GetFirstQuarterLoadingTime":
                    {
                        // Raw value in units of 1/5. Example: 50 becomes 10.0, and the setter
                        // multiplies by 5 again.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 103),
                            response: KeyValueMsg.ReadResponse(key: 103, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetFirstQuarterLoadingTime":
                    {
                        // Example: 10.5 × 5 = 52.5, which rounds to even and writes 52. Reading it
                        // back gives 10.4.
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 103, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 103)
                            );

                        break;
                    }

                case "GetSecondQuarterLoadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 104),
                            response: KeyValueMsg.ReadResponse(key: 104, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetSecondQuarterLoadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 104, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 104)
                            );

                        break;
                    }

                case "GetThirdQuarterLoadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 105),
                            response: KeyValueMsg.ReadResponse(key: 105, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetThirdQuarterLoadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 105, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 105)
                            );

                        break;
                    }

                case "GetFourthQuarterLoadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 106),
                            response: KeyValueMsg.ReadResponse(key: 106, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetFourthQuarterLoadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 106, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 106)
                            );

                        break;
                    }

                case "GetOverFourthQuarterLoadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 107),
                            response: KeyValueMsg.ReadResponse(key: 107, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetOverFourthQuarterLoadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 107, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 107)
                            );

                        break;
                    }

                // Keys 103 to 107 hold the loading values and keys 108 to 112 the matching
                // unloading values, all in fifths.
                case "GetFirstQuarterUnloadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 108),
                            response: KeyValueMsg.ReadResponse(key: 108, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetFirstQuarterUnloadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 108, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 108)
                            );

                        break;
                    }

                case "GetSecondQuarterUnloadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 109),
                            response: KeyValueMsg.ReadResponse(key: 109, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetSecondQuarterUnloadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 109, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 109)
                            );

                        break;
                    }

                case "GetThirdQuarterUnloadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 110),
                            response: KeyValueMsg.ReadResponse(key: 110, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetThirdQuarterUnloadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 110, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 110)
                            );

                        break;
                    }

                case "GetFourthQuarterUnloadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 111),
                            response: KeyValueMsg.ReadResponse(key: 111, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetFourthQuarterUnloadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 111, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 111)
                            );

                        break;
                    }

                case "GetOverFourthQuarterUnloadingTime":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 112),
                            response: KeyValueMsg.ReadResponse(key: 112, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value / 5.0;
                    }

                case "SetOverFourthQuarterUnloadingTime":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 112, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32((double)parameters[0] * 5.0))),
                            response: KeyValueMsg.WriteResponse(key: 112)
                            );

                        break;
                    }

                // Keys 113 and 114 are 16-bit values boxed as double without scaling.
                case "GetUnloadingRatedCurrent":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 113),
                            response: KeyValueMsg.ReadResponse(key: 113, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetUnloadingRatedCurrent":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 113, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16((double)parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 113)
                            );

                        break;
                    }

                case "GetLoadingRatedCurrent":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 114),
                            response: KeyValueMsg.ReadResponse(key: 114, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetLoadingRatedCurrent":
                    {
                        // Must be a boxed double. It is accepted from 1 to 1000 inclusive and
                        // rounded to whole units when written.
                        var Current = (double)parameters[0];

                        if (Current < 1)
                        {
                            throw new Exception(Config.Translator.Translate("Nennstrom I5 draf nicht kleiner als 1 sein"));
                        }

                        if (Current > 1000)
                        {
                            throw new Exception(Config.Translator.Translate("Nennstrom I5 draf nicht größer als 1000 sein"));
                        }

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 114, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(Current))),
                            response: KeyValueMsg.WriteResponse(key: 114)
                            );

                        break;
                    }

                // Keys 116 and 117 are 17-byte text fields with the same layout as the battery
                // identifier at key 45.
                case "GetBatteryManufacturer":
                    {
                        return GetASCIIString(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 116),
                            response: KeyValueMsg.ReadResponse(key: 116, value: new KeyValueMsg.UINT8Array(new byte[17]))
                            ).GetValue<KeyValueMsg.UINT8Array>().Bytes);
                    }

                case "SetBatteryManufacturer":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 116, value: new KeyValueMsg.UINT8Array(GetASCIIBytes((String)parameters[0], fixedLength: 17, addNull: true))),
                            response: KeyValueMsg.WriteResponse(key: 116)
                            );

                        break;
                    }

                case "GetBatteryType":
                    {
                        return GetASCIIString(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 117),
                            response: KeyValueMsg.ReadResponse(key: 117, value: new KeyValueMsg.UINT8Array(new byte[17]))
                            ).GetValue<KeyValueMsg.UINT8Array>().Bytes);
                    }

                case "SetBatteryType":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 117, value: new KeyValueMsg.UINT8Array(GetASCIIBytes((String)parameters[0], fixedLength: 17, addNull: true))),
                            response: KeyValueMsg.WriteResponse(key: 117)
                            );

                        break;
                    }

                // Keys 128 and 129 are 16-bit values returned unscaled as double. Their setters
                // accept 5 to 20 inclusive.
                case "GetRestPeriodUnloading":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 128),
                            response: KeyValueMsg.ReadResponse(key: 128, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetRestPeriodUnloading":
                    {
                        // Must be a boxed double. Example: 12.5 passes the check, and
                        // Convert.ToUInt16 writes 12 because ties go to even.
                        var Time = (double)parameters[0];

                        if (Time < 5)
                            throw new Exception(Config.Translator.Translate("Ruhezeit kann nicht kleiner 5 sein"));

                        if (Time > 20)
                            throw new Exception(Config.Translator.Translate("Ruhezeit kann nicht größer 20 sein"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 128, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(Time))),
                            response: KeyValueMsg.WriteResponse(key: 128)
                            );

                        break;
                    }

                case "GetRestPeriodLoading":
                    {
                        return (double)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 129),
                            response: KeyValueMsg.ReadResponse(key: 129, value: new KeyValueMsg.UINT16ValueLE())
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "SetRestPeriodLoading":
                    {
                        var Time = (double)parameters[0];

                        if (Time < 5)
                            throw new Exception(Config.Translator.Translate("Ruhezeit kann nicht kleiner 5 sein"));

                        if (Time > 20)
                            throw new Exception(Config.Translator.Translate("Ruhezeit kann nicht größer 20 sein"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 129, value: new KeyValueMsg.UINT16ValueLE(Convert.ToUInt16(Time))),
                            response: KeyValueMsg.WriteResponse(key: 129)
                            );

                        break;
                    }

                case "GetLCDBacklightIntensity":
                    {
                        // Stored in steps of 12.5 %. Example: raw 4 becomes 50 %, and 100 % is raw
                        // 8.
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 130),
                            response: KeyValueMsg.ReadResponse(key: 130, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value * 12.5;
                    }

                case "SetLCDBacklightIntensity":
                    {
                        // Must be a boxed double. Example: 75 % divided by 12.5 writes 6.
                        var Intensity = (double)parameters[0];

                        if (Intensity < 0)
                        {
                            throw new Exception(Config.Translator.Translate("LCD-Hintergrundbeleuchtung ist kleiner als 0"));
                        }

                        if (Intensity > 100)
                        {
                            throw new Exception(Config.Translator.Translate("LCD-Hintergrundbeleuchtung ist größer als 100"));
                        }

                        // Values between steps are rounded to the nearest step, with ties to even.
                        // Example: 56.25 / 12.5 = 4.5 becomes 4.
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 130, value: new KeyValueMsg.UINT8Value(Convert.ToByte(Intensity / 12.5))),
                            response: KeyValueMsg.WriteResponse(key: 130)
                            );

                        break;
                    }

                // Key 131 uses the seconds-since-ReferenceDate encoding, like the other date keys.
                case "GetInitialOperationDateTime":
                    {
                        return ReferenceDate.AddSeconds(Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 131),
                            response: KeyValueMsg.ReadResponse(key: 131, value: new KeyValueMsg.UINT32ValueLE())
                            ).GetValue<KeyValueMsg.UINT32ValueLE>().Value);
                    }

                case "SetInitialOperationDateTime":
                    {
                        var Time = ((DateTime)parameters[0]).Subtract(ReferenceDate);

                        if (Time.TotalSeconds < 0)
                            throw new Exception(Config.Translator.Translate("Inbetriebnahmedatum ist zu niedrig"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 131, value: new KeyValueMsg.UINT32ValueLE(Convert.ToUInt32(Time.TotalSeconds))),
                            response: KeyValueMsg.WriteResponse(key: 131)
                            );

                        break;
                    }

                // Key 132 is read with the same State type and the same == 1 test as key 21.
                case "GetIsElectrolyteLevelGoodLiveView":
                    {
                        return Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 132),
                            response: KeyValueMsg.ReadResponse(key: 132, value: new KeyValueMsg.State())
                            ).GetValue<KeyValueMsg.State>().Value == 1;
                    }

                case "SetChargeDetectionVoltageDelay":
                    {
                        // The parameter is unboxed as int for the range check, while the written
                        // byte comes from Convert.ToByte on the original parameter. For accepted
                        // values the two are the same number.
                        var delay = (int)parameters[0];

                        // Accepted delay is 1–180 inclusive.
                        if (delay < 1 || delay > 180)
                            throw new Exception(Config.Translator.Translate("value is not in range"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 133, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 133)
                            );

                        break;
                    }

                case "GetChargeDetectionVoltageDelay":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 133),
                            response: KeyValueMsg.ReadResponse(key: 133, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                case "SetDeepDischargeThreshold":
                    {
                        var threshold = (int)parameters[0];

                        // Accepted threshold is 15–40 inclusive.
                        if (threshold < 15 || threshold > 40)
                            throw new Exception(Config.Translator.Translate("value is not in range"));

                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 134, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 134)
                            );

                        break;
                    }

                case "GetDeepDischargeThreshold":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 134),
                            response: KeyValueMsg.ReadResponse(key: 134, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;
                    }

                // Written unchecked. Convert.ToByte throws only above 255.
                case "SetLEDDeepDischargeThreshold":
                    {
                        Talk(socket,
                            request: KeyValueMsg.WriteRequest(key: 135, value: new KeyValueMsg.UINT8Value(Convert.ToByte(parameters[0]))),
                            response: KeyValueMsg.WriteResponse(key: 135)
                            );

                        break;
                    }

                case "GetLEDDeepDischargeThreshold":
                    {
                        var deepDischargeThreshold = Talk(socket,
                            request: KeyValueMsg.ReadRequest(key: 135),
                            response: KeyValueMsg.ReadResponse(key: 135, value: new KeyValueMsg.UINT8Value())
                            ).GetValue<KeyValueMsg.UINT8Value>().Value;

                        // Any non-zero value reads as true.
                        return deepDischargeThreshold == 0 ? false : true;
                    }

                // StructRequest key 1 is a different request from the ReadRequest key 1 used by
                // GetUptime. It is sent with no payload and expects a 16-bit count.
                case "GetEventCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.StructRequest(key: 1, value: null),
                            response: KeyValueMsg.StructResponse(base_key: 1, value: new KeyValueMsg.UINT16ValueLE(0))
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                case "GetEvents":
                    {
                        // Whether entries carry a charger identifier changes the record layout, so
                        // it is queried first and passed on as 16 extra bytes per entry, or 0 if
                        // absent.
                        var hasChargerIdentifier = (bool)SendCommand(socket, "GetIsEventLogContainingChargerIdentifier");

                        // The offset must be a boxed int.
                        var offset = (int)parameters[0];

                        // The device indexes entries from 1, so the zero-based offset is sent plus
                        // one. Returned items get 1-based positions continuing from the offset.
                        // Example: offset 10 gives positions 11, 12, and so on.
                        var result = Talk(socket,
                            request: KeyValueMsg.StructRequest(key: 2, value: new KeyValueMsg.UINT16ValueLE((ushort)(offset + 1))),
                            response: KeyValueMsg.StructResponse(base_key: 2, value: new KeyValueMsg.StructBaseMessage<EventLog>(hasChargerIdentifier ? 16 : 0))
                            ).GetValue<KeyValueMsg.StructBaseMessage<EventLog>>().Items;

                        // offset is advanced before each assignment, so the first item gets offset
                        // + 1. Example: offset 0 gives 1, 2, 3.
                        foreach (var evento in result)
                        {
                            offset++;

                            evento.Position = offset;
                        }

                        return result;
                    }

                // Parameters are (limit, offset), both optional and nullable. The offset is
                // clamped to the entry count, and the limit to what remains. Example: 100 entries,
                // offset 90, limit 20 → 10 entries read.
                case "GetEventsParameterized":
                    {
                        // Collects batches until the limit is reached. It is returned as a List,
                        // whereas GetEvents returns the Items of a single reply.
                        var all = new List<EventLog>();

                        // Queried once before the loop, so every batch is parsed with the same
                        // record layout.
                        var hasChargerIdentifier = (bool)SendCommand(socket, "GetIsEventLogContainingChargerIdentifier");
                        var eventCount = (int)SendCommand(socket, "GetEventCount");
                        // Example: with 100 entries and offset 150, the offset clamps to 100, the
                        // limit becomes 0 and an empty list is returned without any struct read.
                        var eventOffset = Math.Min(eventCount, parameters.Count() > 1 && parameters[1] != null ? (int)parameters[1] : 0);
                        // A missing or null limit means int.MaxValue, so the read runs to the last
                        // entry.
                        var eventLimit = Math.Min(parameters.Count() > 0 && parameters[0] != null ? (int)parameters[0] : int.MaxValue, eventCount - eventOffset);

                        // The device may return several entries per request, so the loop keeps
                        // requesting from the next unread index until the limit is reached.
                        while (all.Count < eventLimit)
                        {
                            // The requested index advances by the number of items already kept.
                            // Example: with offset 90, the first request asks for 91 and, after a
                            // batch of 4, the next asks for 95.
                            var result = Talk(socket,
                                request: KeyValueMsg.StructRequest(key: 2, value: new KeyValueMsg.UINT16ValueLE((ushort)(eventOffset + 1 + all.Count))),
                                response: KeyValueMsg.StructResponse(base_key: 2, value: new KeyValueMsg.StructBaseMessage<EventLog>(hasChargerIdentifier ? 16 : 0))
                                ).GetValue<KeyValueMsg.StructBaseMessage<EventLog>>().Items;
                            
                            var offset = 0;
                            foreach (var evento in result)
                            {
                                offset++;

                                // Positions continue from the items already kept and match the
                                // requested index. In the example above the second batch gets
                                // positions 95, 96 and so on.
                                evento.Position = eventOffset + all.Count + offset;
                            }

                            // Take trims the final batch so the list never grows past the limit.
                            // Example: limit 10 with batches of 4 adds 4, 4 and then 2.
                            all.AddRange(result.Take(Math.Min(eventLimit - all.Count, result.Count)));

                            // An empty batch would otherwise loop forever, so it ends the read
                            // with an exception.
                            if (result.Count == 0)
                            {
                                throw new Exception(Config.Translator.Translate("Something went wrong"));
                            }
                        }

                        return all;
                    }

                // Struct key 3 carries the clear confirmation text, and its reply carries no value
                // to read.
                case "DeleteAllEvents":
                    {
                        Talk(socket,
                            request: KeyValueMsg.StructRequest(key: 3, value: new KeyValueMsg.UINT8Array(GetASCIIBytes("Do_clear_now!", fixedLength: null, addNull: true))),
                            response: KeyValueMsg.StructResponse(base_key: 3, value: null)
                            );

                        break;
                    }

                // Struct key 4 returns the measure count as a 16-bit value, as struct key 1 does
                // for events.
                case "GetMeasureCount":
                    {
                        return (int)Talk(socket,
                            request: KeyValueMsg.StructRequest(key: 4, value: null),
                            response: KeyValueMsg.StructResponse(base_key: 4, value: new KeyValueMsg.UINT16ValueLE(0))
                            ).GetValue<KeyValueMsg.UINT16ValueLE>().Value;
                    }

                // Struct key 5 pages measures the same way struct key 2 pages events, with the
                // same offset + 1 numbering. The offset must be a boxed int.
                case "GetMeasures":
                    {
                        var offset = (int)parameters[0];

                        var result = Talk(socket,
                            request: KeyValueMsg.StructRequest(key: 5, value: new KeyValueMsg.UINT16ValueLE((ushort)(offset + 1))),
                            response: KeyValueMsg.StructResponse(base_key: 5, value: new KeyValueMsg.StructBaseMessage<Measure>())
                            ).GetValue<KeyValueMsg.StructBaseMessage<Measure>>().Items;

                        foreach (var measure in result)
                        {
                            offset++;

                            measure.Position = offset;
                        }

                        return result;
                    }

                case "GetMeasuresParameterized":
                    {
                        var all = new List<Measure>();

                        // Same paging scheme as GetEventsParameterized, but with no
                        // charger-identifier dependency in the record layout.
                        var measureCount = (int)SendCommand(socket, "GetMeasureCount");
                        // Same clamping as the event version: an offset past the count yields an
                        // empty result without any struct read.
                        var measureOffset = Math.Min(measureCount, parameters.Count() > 1 && parameters[1] != null ? (int)parameters[1] : 0);
                        var measureLimit = Math.Min(parameters.Count() > 0 && parameters[0] != null ? (int)parameters[0] : int.MaxValue, measureCount - measureOffset);

                        while (all.Count < measureLimit)
                        {
                            var result = Talk(socket,
                                request: KeyValueMsg.StructRequest(key: 5, value: new KeyValueMsg.UINT16ValueLE((ushort)(measureOffset + 1 + all.Count))),
                                response: KeyValueMsg.StructResponse(base_key: 5, value: new KeyValueMsg.StructBaseMessage<Measure>())
                                ).GetValue<KeyValueMsg.StructBaseMessage<Measure>>().Items;

                            var offset = 0;
                            foreach (var measure in result)
                            {
                                offset++;

                                measure.Position = measureOffset + all.Count + offset;
                            }

                            // As with events, the final batch is trimmed to the remaining limit.
                            all.AddRange(result.Take(Math.Min(measureLimit - all.Count, result.Count)));

                            if (result.Count == 0)
                            {
                                throw new Exception(Config.Translator.Translate("Something went wrong"));
                            }
                        }

                        return all;
                    }

                // Struct key 6 with "Do_clear_now!" clears the measures, as struct key 3 does for
                // events.
                case "DeleteAllMeasures":
                    {
                        Talk(socket,
                            request: KeyValueMsg.StructRequest(key: 6, value: new KeyValueMsg.UINT8Array(GetASCIIBytes("Do_clear_now!", fixedLength: null, addNull: true))),
                            response: KeyValueMsg.StructResponse(base_key: 6, value: null)
                            );

                        break;
                    }

                case "DoFactoryReset":
                    {
                        // The first byte of the reply is the result, and 0 means the reset failed.
                        var result = Talk(socket,
                            request: KeyValueMsg.ParameterRequest(key: 24, value: new KeyValueMsg.UINT8Array(GetASCIIBytes("Do_factory_reset!", fixedLength: null, addNull: true))),
                            response: KeyValueMsg.ParameterResponse(key: 24, value: new KeyValueMsg.UINT8Array(new byte[2]))
                            ).GetValue<KeyValueMsg.UINT8Array>().Bytes[0];

                        if (result == 0)
                            throw new Exception(Config.Translator.Translate("Fehler beim Reset auf Werkseinstellungen"));

                        break;
                    }

                case "FlashBoard":
                    {
                        // The package ends with two CRC bytes (low byte first), which are split
                        // off from the image. Example: 1002 bytes give 1000 data bytes and the
                        // CRC. A package shorter than 2 bytes throws.
                        var package = ((byte[])parameters[0]);

                        // Take(Length − 2) and Skip(Length − 2) split the package into the image
                        // and the two CRC bytes that UpdateBootloader expects.
                        UpdateBootloader(socket, package.Take(package.Length - 2).ToArray(), package.Skip(package.Length - 2).Take(2).ToArray());

                        break;
                    }

                case "Restart":
                    {
                        // Writes the raw Reset frame without logging and without waiting for a
                        // reply.
                        socket.Write(BootloaderReset.ByteStream);
                        break;
                    }

                // The command name is passed as the translator argument, so the message names the
                // unknown command.
                default: throw new Exception(Config.Translator.Translate("Unknown command '$1'", new object[] { cmd }));
            }

            // Reached only by the write cases, which break. Every read case returns earlier and
            // the default throws.
            return null;
        }
        #endregion Implementation

        #region BootloaderImplementation
        /// <summary>
        /// Backing delegate of the event. UpdateBootloader invokes it with ?., so with no
        /// subscriber the progress reports are skipped.
        /// </summary>
        public EventHandler<BootloaderUpdateProgressEventArgs> _BootloaderUpdateProgressChanged { get; set; }
        /// <summary>
        /// The explicit accessors forward to the backing property, so subscribing through the event
        /// and assigning the property act on the same delegate.
        /// </summary>
        public event EventHandler<BootloaderUpdateProgressEventArgs> BootloaderUpdateProgressChanged
        {
            add
            {
                _BootloaderUpdateProgressChanged += value;
            }

            remove
            {
                _BootloaderUpdateProgressChanged -= value;
            }
        }

        /// <summary>
        /// Sends one bootloader frame and waits for the single shared BootloaderResponse. Unlike
        /// Talk it takes no lock and makes no retry, so one timeout ends the exchange. The reply
        /// must echo the request's CMD and carry result 0x30, or this throws with the result code
        /// shown in hex.
        /// </summary>
        public void TalkToBootloader(ISocket socket, BatcomBase request, int timeout = 5000)
        {
            // A fresh event is used per call, so a late reply to an earlier frame can only signal
            // a handler that is still attached.
            var mre = new ManualResetEvent(false);

            // The log group is captured here so the response is logged into the group of the
            // calling thread, even when the receive event fires on another thread.
            var group = CurrentGroup;

            // Logs the reply into the captured group and then wakes the wait below.
            EventHandler handler = (s, e) => {
                BootloaderResponse.LogIngoing("Response", socket, this, group);
                mre.Set();
            };

            // Attached before the write, so a reply that arrives at once still finds a handler.
            BootloaderResponse.OnReceive += handler;

            request.LogOutgoing("Request", this, socket, group);

            // The whole frame goes out in a single write, unlike Talk, which splits streams into
            // 20-byte pieces.
            socket.Write(request.ByteStream);

            // The handler is detached only on success. After a timeout it stays attached to
            // BootloaderResponse.
            if (!mre.WaitOne(timeout))
            {
                throw new Exception(Config.Translator.Translate("Request timed out"));
            }

            BootloaderResponse.OnReceive -= handler;

            // The CMD check guards against taking a reply meant for a different bootloader command
            // as the answer to this one.
            if (BootloaderResponse.GetData<Bootloader.Response>().CMD != ((Bootloader.Base)request.Data).CMD)
            {
                throw new Exception(Config.Translator.Translate("Unexpected command"));
            }

            if (BootloaderResponse.GetData<Bootloader.Response>().Result != 0x30)
            {
                // X2 formats the result as two uppercase hex digits. Example: 5 gives "05" and
                // 0x4A gives "4A".
                throw new Exception(Config.Translator.Translate("Error (Code: 0x$1)", new object[] { BootloaderResponse.GetData<Bootloader.Response>().Result.ToString("X2") }));
            }
        }

        /// <summary>
        /// Flashes data in 17-byte chunks between an Init and a Start frame. Init carries the total
        /// length and the CRC. On any failure a Stop frame is sent, and a Reset frame is always
        /// written at the end, whether the flash succeeded or not.
        /// </summary>
        public void UpdateBootloader(ISocket socket, Byte[] data, Byte[] crc)
        {
            // Progress reports reach only subscribers. With none attached, ?. skips each
            // invocation.
            _BootloaderUpdateProgressChanged?.Invoke(this, new BootloaderUpdateProgressEventArgs(Config.Translator.Translate("Beginne Update...")));

            // Index of the next unsent byte. It is set to 0 again after Init below.
            var i = 0;

            // Chunk size in bytes. Each Data frame carries at most this many payload bytes, and
            // the last chunk may be shorter. Example: 1000 bytes go out as 58 full chunks plus one
            // chunk of 14.
            var chunkSize = 17;

            // Runs for the whole update and feeds the remaining-time estimate in the progress
            // reports.
            var sw = new Stopwatch();
            sw.Start();

            // A separate stopwatch whose readings are stored as the time of each progress report.
            var progressStopwatch = new Stopwatch();
            progressStopwatch.Start();

            long lastProgressTime = 0;

            try
            {
                // Init is filled in place before it is sent, so the frame carries this image's
                // byte length.
                BootloaderInit.GetData<Bootloader.Init>().Length = (uint)data.Length;
                // The CRC bytes are read little-endian, so crc[0] is the low byte. Example: {0x34,
                // 0x12} gives 0x1234.
                BootloaderInit.GetData<Bootloader.Init>().CRC = (ushort)(crc[0] | (crc[1] << 8));

                _BootloaderUpdateProgressChanged?.Invoke(this, new BootloaderUpdateProgressEventArgs(Config.Translator.Translate("Starte Bootloader...")));

                // Uses the default 5 s timeout. A failure here goes straight to the outer catch,
                // which sends Stop.
                TalkToBootloader(socket, BootloaderInit);

                i = 0;

                // Loops while unsent bytes remain. i moves in whole chunks, so the final pass may
                // carry fewer than 17 bytes.
                while(data.Length > i)
                {
                    try
                    {
                        // Skip/Take past the end yields a short or empty payload, so the last
                        // chunk needs no special size handling.
                        BootloaderData.GetData<Bootloader.Data>().Payload = data.Skip(i).Take(chunkSize).ToArray();

                        // Data frames get 10 s, twice the default, to allow for the device writing
                        // flash.
                        TalkToBootloader(socket, BootloaderData, timeout:10000);

                        if (lastProgressTime < progressStopwatch.ElapsedMilliseconds + 100)
                        {
                            lastProgressTime = progressStopwatch.ElapsedMilliseconds;
                            // The remaining time is estimated from the average rate so far:
                            // unsent/sent × elapsed. Example: 600 of 1000 bytes sent after 30 s
                            // gives 400/600 × 30 ≈ 20 s. Sent counts the block just acknowledged.
                            var sent = i + BootloaderData.GetData<Bootloader.Data>().Payload.Length;
                            // The translated template receives "{0:N0}" as its argument, so
                            // String.Format fills in the estimate as whole seconds with group
                            // separators. The bytes sent and the total length go along for a
                            // progress bar.
                            _BootloaderUpdateProgressChanged?.Invoke(this, new BootloaderUpdateProgressEventArgs(String.Format(Config.Translator.Translate("Sende Daten $1s", new object[] { "{0:N0}" }), (data.Length - (float)sent) / Math.Max(1, sent) * sw.ElapsedMilliseconds / 1000.0f), sent, data.Length));
                        }
                    }
                    catch(Exception e)
                    {
                        // When a chunk fails, the collected message log is written to the debug
                        // output under MessageLog.Sync before the user is asked whether to retry.
                        Debug.WriteLine("MessageLog:");

                        lock (MessageLog.Sync) foreach(var x in MessageLog.Logs)
                        {
                            Debug.WriteLine(x.Name + " " + x.ByteArrayRepresentation + " " + x.FullName);
                        }

                        // A Retry answer reconnects the socket and resends the same chunk. Cancel,
                        // or a failing reconnect, aborts the update and leads into the outer
                        // catch.
                        if (Config.Ask(Config.Translator.Translate("Fehler beim Update"), Config.Translator.Translate("Während dem Update ist ein Fehler aufgetreten: $1", new object[] { e.Message }), Config.Translator.Translate("Wiederholen"), Config.Translator.Translate("Abbrechen")))
                        {
                            try
                            {
                                // Reconnects the same socket object before the failed chunk is
                                // sent again.
                                socket.Connect();

                                // The step back by chunkSize cancels the i += chunkSize below, so the failed
                                // chunk is sent again rather than skipped.
                                i -= chunkSize;
                            }
                            catch (Exception se)
                            {
                                // A failed reconnect is wrapped in the update error, with the
                                // socket exception kept as its inner exception.
                                throw new Exception(Config.Translator.Translate("Fehler beim Update"), se);
                            }
                        }
                        else
                        {
                            // Cancel wraps the original chunk error as the inner exception, and
                            // that exception then reaches the outer catch.
                            throw new Exception(Config.Translator.Translate("Fehler beim Update"), e);
                        }
                    }

                    // Moves to the next chunk. After a retry this brings i back to the failed
                    // chunk's index.
                    i += chunkSize;
                }

                // Reported just before Start is sent, since Start is the step that waits for the
                // device to come back.
                _BootloaderUpdateProgressChanged?.Invoke(this, new BootloaderUpdateProgressEventArgs(Config.Translator.Translate("Warte auf Reboot...")));

                // Start waits up to 20 s because the device is expected to reboot before it
                // answers.
                TalkToBootloader(socket, BootloaderStart, timeout:20000);
            }
            catch(Exception e)
            {
                // If this Stop exchange throws in turn, its exception replaces the original error.
                TalkToBootloader(socket, BootloaderStop);
                throw e;
            }
            finally
            {
                // This runs in finally, so the Reset frame goes out on success and on failure
                // alike. No response is awaited for it.
                BootloaderReset.LogOutgoing("Request", this, socket, CurrentGroup);
                // Same raw write as the Restart command, but logged first into the current group.
                socket.Write(BootloaderReset.ByteStream);
            }
        }
        #endregion BootloaderImplementation
    }
}
