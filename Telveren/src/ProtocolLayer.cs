/*
 * Wraps message bytes into UART telegrams and parses replies. A telegram is the start tag, the
 * payload length in 32-bit words, the payload padded with 0xFF to a multiple of four bytes, a
 * CRC32 over everything before it, then the end tag. GetMessage reads chunks into a 2048-byte
 * buffer, finds the start tag, waits until the declared length has arrived, and checks the end tag
 * and CRC before building a Message. One one-shot timer is shared by sending and receiving; when
 * it elapses it clears the event that keeps the receive loop running. Open must be called before
 * sending or receiving.
 */
using System;
using System.Text;
using System.Threading;
using System.Timers;

namespace Telveren
{
    class ProtocolLayer : IDisposable
    {
        #region Constants

        private const UInt32 START_TAG = 0x78563412;
        private const UInt32 END_TAG = 0x21436587;
        private const UInt32 DEFAULT_SEED = 0xFFFFFFFF;

        private const string DatetimeFormat = "yyyy-MM-ddTHH:mm:ss.fff";

        #endregion

        private TransportLayer _transportLayer;
        private ManualResetEvent _receiveActive = new ManualResetEvent(false);
        private byte[] _rcvBuffer = new byte[2048];
        private int _index = 0;
        private System.Timers.Timer _timeout;

        // Besetzt-Indicator für das Protokoll (noch keine Antwort auf letztes Kommando erhalten)
        public bool Busy { get; set; }

        internal ProtocolLayer(string uart)
        {
            // Transportschicht (UART) erzeugen
            _transportLayer = new TransportLayer(uart);

            _timeout = new System.Timers.Timer();
            _timeout.Elapsed += new ElapsedEventHandler(_timeout_Elapsed);
            // Elapsed fires once per Start and then resets _receiveActive, which is how a
            // GetMessage call without a full frame ends and returns null.
            _timeout.AutoReset = false;
        }

        internal bool isAvailable()
        {
            bool available = false;
            if (null != _transportLayer)
            {
                available = _transportLayer.IsAvailable();
            }
            return available;
        }

        internal void Open()
        {
            _transportLayer.Open();
        }

        internal void SendMessage(byte[] message)
        {
            int fillBytes = 0;
            // Example: a 22-byte message gives 5 whole words plus remainder 2, so msgLen is 6, two
            // fill bytes are added and the telegram is 16+22+2 = 40 bytes.
            UInt32 msgLen = (UInt32)(message.Length / 4);
            int remain = message.Length % 4;
            if (remain > 0)
            {
                msgLen += 1;
                fillBytes = 4 - remain;
            }

            byte[] telegram = new byte[16 + message.Length + fillBytes];

            int index = 0;
            BufferUtilities.UInt32ToBuffer(ref telegram, index, START_TAG);
            index += sizeof(UInt32);
            BufferUtilities.UInt32ToBuffer(ref telegram, index, msgLen);
            index += sizeof(UInt32);
            Array.Copy(message, 0, telegram, index, message.Length);
            index += message.Length;
            for (int i = 0; i < fillBytes; i++)
            {
                telegram[index] = 0xFF;
                index++;
            }
            // The CRC covers the start tag, the length and the padded payload, bytes 0 to 31 in
            // the 40-byte example, and is written right after the padding.
            UInt32 crc = calcCrc32(ref telegram, 0, 8 + message.Length + fillBytes, DEFAULT_SEED);
            BufferUtilities.UInt32ToBuffer(ref telegram, index, crc);
            index += sizeof(UInt32);
            BufferUtilities.UInt32ToBuffer(ref telegram, index, END_TAG);
            index += sizeof(UInt32);

            debugData(telegram, "[UART] TX-Data:");

            _transportLayer.SendData(telegram);

            Busy = true;
            _timeout.Start();
        }

        internal void SendMessage(Message cmd)
        {
            SendMessage(cmd.GetBytes());
        }

        internal Message GetMessage()
        {
            int pos = -1;
            int length = 0;

            // If the port is closed the event is cleared, the loop below never runs and null is
            // returned.
            if (_transportLayer.IsOpen)
            {
                _receiveActive.Set();
                _timeout.Start();
            }
            else
            {
                _receiveActive.Reset();
            }

            Message msg = null;
            // Each call starts with an empty buffer, so bytes left over from an earlier call are
            // dropped.
            _index = 0;
            // WaitOne(0) only polls the event: the loop continues until a frame is complete, the
            // timer elapses or an error clears it.
            while (_receiveActive.WaitOne(0))
            {
                try
                {
                    // 28 bytes is the smallest frame: 8 bytes of tag and length, a 12-byte message
                    // header, and 8 bytes of CRC and end tag.
                    byte[] data = _transportLayer.ReadData(8 + 20);
                    if (0 == data.Length)
                        continue;

                    debugData(data, "[UART] RX-Data:");

                    addData(data);

                    _timeout.Start();

                    if (8 + 20 /*minimum message size*/ <= _index)
                    {
                        // Hat der gesendete String bereits den Start-Tag?
                        if (-1 == pos)
                        {
                            // Startstelle im Code suchen
                            for (int i = 0; i + (2 * sizeof(UInt32)) <= _index; i++)
                            {
                                if (START_TAG == BufferUtilities.BufferToUInt32(ref _rcvBuffer, i))
                                {
                                    // pos is the first payload byte, 8 bytes after the start tag;
                                    // length counts 32-bit words, including padding.
                                    pos = i + 8;
                                    length = (int)BufferUtilities.BufferToUInt32(ref _rcvBuffer, i + 4);
                                    break;
                                }
                            }
                        }

                        // Länge muss in den Empfangspuffer passen (Nutzdaten + CRC + End-Tag)
                        if (-1 != pos && (length < 0 || (long)length * sizeof(UInt32) > (long)_rcvBuffer.Length - pos - (2 * sizeof(UInt32))))
                        {
                            // A declared length that cannot fit ends the call with null. With pos
                            // 8 the largest accepted length is (2048 - 8 - 8) / 4 = 508 words.
                            _timeout.Stop();
                            _receiveActive.Reset();
                            break;
                        }

                        // -1 bedeutet, der Anfang ist noch nicht da
                        if (-1 != pos)
                        {
                            // Ende gefunden?
                            if (_index >= pos + length * sizeof(UInt32) + (2 * sizeof(UInt32)))
                            {
                                // The CRC lies directly after the padded message.
                                int crcOffset = pos + length * sizeof(UInt32);
                                // With pos 8 and length 6 the CRC sits at offset 32 and the end
                                // tag at 36, so at least 40 bytes must have arrived.
                                uint endTag = BufferUtilities.BufferToUInt32(ref _rcvBuffer, crcOffset + sizeof(UInt32));
                                if (endTag == END_TAG)
                                {
                                    uint crcRx = BufferUtilities.BufferToUInt32(ref _rcvBuffer, crcOffset);

                                    // The CRC is recomputed from the start tag (pos - 8) over the
                                    // same range the sender used: tag, length and padded payload.
                                    uint crcCalc = calcCrc32(ref _rcvBuffer, pos - 8, (2 * sizeof(UInt32)) + length * sizeof(UInt32), DEFAULT_SEED);
                                    // check crcs
                                    if (crcCalc == crcRx)
                                    {
                                        // The padded length is passed, so any fill bytes end up at
                                        // the end of the message payload.
                                        msg = Message.GetMessage(ref _rcvBuffer, pos, length * sizeof(UInt32));
                                    }
                                }
                                // Once the full frame length is present the loop ends even when
                                // the end tag or CRC does not match; msg then stays null.
                                _timeout.Stop();
                                _receiveActive.Reset();
                                break;
                            }
                        }
                    }
                }
                catch (TimeoutException)
                {
                }
                catch (Exception)
                {
                    // Other errors, such as a full receive buffer, end the loop and clear Busy; a
                    // TimeoutException from the read keeps looping until the event is cleared.
                    _timeout.Stop();
                    _receiveActive.Reset();
                    Busy = false;
                }
            }
            return msg;
        }

        internal void Abort()
        {
            this._transportLayer.Abort();
        }

        internal void Close()
        {
            _transportLayer.Close();
        }

        public void Dispose()
        {
            _transportLayer.Dispose();
        }

        private void addData(byte[] _data)
        {
            if (_data.Length > _rcvBuffer.Length - _index)
            {
                // The exception is caught in GetMessage, which then stops receiving.
                throw new InvalidOperationException("Receive buffer full");
            }
            Array.Copy(_data, 0, _rcvBuffer, _index, _data.Length);
            _index += _data.Length;
        }

        internal string Name
        {
            get
            {
                return _transportLayer.Name;
            }
        }

        internal int Timeout
        {
            get
            {
                return (int)_timeout.Interval;
            }
            set
            {
                _timeout.Interval = value;
            }
        }

        private void _timeout_Elapsed(object sender, ElapsedEventArgs e)
        {
            StringBuilder timeoutText = new StringBuilder();
            timeoutText.AppendFormat("{0} {1}", System.DateTime.Now.ToString(DatetimeFormat), "[UART] Timeout()");
            BelatronCom.EmitDebugMessage(timeoutText.ToString());
            // Clearing the event ends the receive loop at its next check.
            _receiveActive.Reset();
        }

        private void debugData(byte[] _data, string _text)
        {
            StringBuilder dataText = new StringBuilder();
            dataText.AppendFormat("{0} {1}\n{2}", System.DateTime.Now.ToString(DatetimeFormat), _text, BufferUtilities.ByteArrayToHexString(_data, 0, _data.Length));
            BelatronCom.EmitDebugMessage(dataText.ToString());
        }

        private UInt32 calcCrc32(ref byte[] buffer, int index, int length, UInt32 seed)
        {
            return Crc32.Compute(buffer, index, length, seed);
        }
    }
}
