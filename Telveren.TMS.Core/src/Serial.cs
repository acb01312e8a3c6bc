/*
 * Wraps another ISocket and adds credit-based flow control. Write uses up one TxCredit per call;
 * with none left it blocks up to 5 seconds for a grant, then writes to the inner socket. Grants
 * and incoming data both arrive through OnUpdatedCharacterteristicValue: type 4 adds credits and
 * wakes a waiting writer, and type 2 passes the bytes to OnReceive subscribers. Connect must be
 * called before writing so that the inner socket is connected and its disconnect events are
 * relayed; Disconnect removes those handlers again.
 */
using System;
using System.Linq;
using System.Threading;
using System.Diagnostics;

namespace Telveren.TMS.Core
{
    public class Serial : ISocket
    {
        public ISocket Socket { get; set; }
        public bool IsConnected
        {
            get => Socket.IsConnected;
        }
        /// <summary>
        /// RxCredits starts at 32 and drops by one per data notification; TxCredits starts at 0, so
        /// the first Write waits for a grant.
        /// </summary>
        public int RxCredits { get; set; } = 32;
        public int TxCredits { get; set; } = 0;
        /// <summary>
        /// Shared by successive Write calls and reset before each wait.
        /// </summary>
        public ManualResetEvent Mre { get; set; } = new ManualResetEvent(false);
        public Serial(ISocket socket)
        {
            this.Socket = socket;
        }
        /// <summary>
        /// Compares only the first key.Length bytes, so a shorter key acts as a prefix match and an
        /// empty key always matches; uuid must be at least as long as key.
        /// </summary>
        public static bool UUIDComparePartially(byte[] uuid, byte[] key)
        {
            bool result = true;
            for (int i = 0; i < key.Length; i++)
            {
                if (uuid[i] != key[i])
                {
                    result = false; break;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a reversed copy, e.g. 01 02 03 becomes 03 02 01, leaving the input untouched.
        /// </summary>
        public static byte[] TurnUUID(byte[] uuid)
        {
            byte[] result = new byte[uuid.Length];
            for (int i = 0; i < uuid.Length; i++)
            {
                result[i] = uuid[uuid.Length - 1 - i];
            }
            return result;
        }
        /// <summary>
        /// Reads four bytes from index onward as little-endian: 01 02 03 04 gives 0x04030201. index
        /// + 3 must lie within the array.
        /// </summary>
        public static UInt32 GetUint32FromByteArray(byte[] baData, int index)
        {
            UInt32 lResult = 0;
            for (int i = index + 3; i >= index; i--)
            {
                lResult <<= 8;
                lResult += baData[i];
            }
            return lResult;
        }

        public void Connect()
        {
            OnSend += _OnSend;
            DataReceived += _DataReceived;
            UpdatedCharacterteristicValue += OnUpdatedCharacterteristicValue;
            Socket.OnDisconnect += _OnDisconnect;
            Socket.Connect();
        }

        public void Disconnect()
        {
            // OnDisconnect is raised here directly, in addition to any relay of the inner socket's
            // own disconnect event.
            Socket.Disconnect();
            OnSend -= _OnSend;
            UpdatedCharacterteristicValue -= OnUpdatedCharacterteristicValue;
            DisconnectHandler?.Invoke(this, EventArgs.Empty);
            Socket.OnDisconnect -= _OnDisconnect;
            DataReceived -= _DataReceived;

        }

        public void Write(byte[] data)
        {
            Debug.WriteLine("[" + DateTime.Now.ToString("hh.mm.ss.ffffff") + "]" + "T-WRITE: " + BitConverter.ToString(data));
            Debug.WriteLine("SendData with Credits " + TxCredits);
            // With no credits, the handler is attached before the second check, so a grant that
            // arrives between the two checks either raises the count or sets Mre and is not lost.
            if (TxCredits <= 0)
            {
                Mre.Reset();
                Action<object, EventArgs> mh = (s, e) => { Mre.Set(); };
                CreditsGranted += mh.Invoke;
                if (TxCredits <= 0)
                {
                    // Waits at most 5000 ms for CreditsGranted, then throws.
                    if (!Mre.WaitOne(5000))
                    {
                        throw new Exception(Config.Translator.Translate("Keine TxCredits bekommen: $1", TxCredits));
                    }
                }
                // A grant of zero credits still signals, so the count is checked again after
                // waking.
                if (TxCredits <= 0)
                {
                    throw new Exception(Config.Translator.Translate("Habe keine TxCredits: $1", TxCredits));
                }
                CreditsGranted -= mh.Invoke;
            }
            // The credit is used up even when the inner socket is not connected and nothing is
            // written.
            TxCredits--;
            if (IsConnected) Socket.Write(data);
        }
        /// <summary>
        /// Backing delegates for the explicitly implemented events; ReceiveHandler is invoked from
        /// _DataReceived with this Serial as sender.
        /// </summary>
        private EventHandler<ReceiveEventArgs> ReceiveHandler = null;
        public event EventHandler<ReceiveEventArgs> OnReceive
        {
            add { ReceiveHandler += value; }
            remove { ReceiveHandler -= value; }
        }


        /// <summary>
        /// sends raw data to socket
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void _OnSend(object sender, ReceiveEventArgs e)
        {
            // Bypasses credit accounting: the data is written straight to the inner socket if one
            // is set.
            Socket?.Write(e.Data);
        }

        /// <summary>
        /// receive from socket
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _DataReceived(object sender, DataReceivedEventArgs e)
        {
            Debug.WriteLine("[" + DateTime.Now.ToString("hh.mm.ss.ffffff") + "]" + "T-READ: " + BitConverter.ToString(e.data));
            ReceiveHandler?.Invoke(this, new ReceiveEventArgs(e.data));
        }

        public class UpdatedCharacterteristicValueEventArgs : EventArgs
        {
            public byte[] Value { get; }
            public UInt32 Type { get; }
            public UpdatedCharacterteristicValueEventArgs(byte[] data, UInt32 type)
            {
                this.Value = data;
                this.Type = type;
            }
        }
        public delegate void UpdatedCharacterteristicValueHandler(object sender, UpdatedCharacterteristicValueEventArgs e);
        public event UpdatedCharacterteristicValueHandler UpdatedCharacterteristicValue;

        public void OnUpdatedCharacterteristicValue(object sender, UpdatedCharacterteristicValueEventArgs e)
        {
            // Type 4: Value[0] is the number of new credits, so 8 with TxCredits at 0 gives 8, and
            // CreditsGranted then wakes a blocked Write.
            if (e.Type == 4)
            {
                TxCredits += e.Value[0];
                CreditsGranted?.Invoke(this, e);
                Debug.WriteLine("Granted Credits [" + e.Value[0] + "] - Total [" + TxCredits + "]");
            }
            // Type 2: a data notification that uses up one receive credit and forwards the bytes
            // as a received chunk.
            if (e.Type == 2 && e.Value != null)
            {
                RxCredits -= 1;
                if (e.Value != null)
                {
                    _DataReceived(this, new DataReceivedEventArgs(e.Value));
                }
            }
        }


        public class DataReceivedEventArgs : EventArgs
        {
            public readonly byte[] data;
            public DataReceivedEventArgs(byte[] data)
            {
                this.data = data;
            }
        }

        public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
        public event DataReceivedEventHandler DataReceived;

        private EventHandler<ReceiveEventArgs> SendHandler = null;
        public event EventHandler<ReceiveEventArgs> OnSend
        {
            add { SendHandler += value; }
            remove { SendHandler -= value; }
        }
        private event EventHandler CreditsGranted;


        private EventHandler<EventArgs> DisconnectHandler = null;


        public event EventHandler<EventArgs> OnDisconnect
        {
            add { DisconnectHandler += value; }
            remove { DisconnectHandler -= value; }
        }
        /// <summary>
        /// Re-raises the inner socket's disconnect with this Serial as sender.
        /// </summary>
        private void _OnDisconnect(object sender, EventArgs e)
        {
            DisconnectHandler?.Invoke(this, EventArgs.Empty);
        }
        public override string ToString()
        {
            return Socket.ToString();
        }
    }
}
