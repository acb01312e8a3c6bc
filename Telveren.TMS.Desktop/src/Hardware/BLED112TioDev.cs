/*
 * Drives a BLED112 dongle through the BGLib library so it can act as an ISocket. Bytes from the
 * dongle reach Write, where BGLib parses them and raises events. Commands go out only as byte
 * arrays passed to the OnSend subscribers. StartMode sends the command for the current step, and
 * the response or event handlers pick the next step from ConnectionState. That chain runs: set
 * mode, connect, discover the 0xFEFB service, find its four characteristics, enable notifications,
 * grant credits, then RECEIVING. Only one GATT command is in flight at a time, and both directions
 * of data are paced by credit counters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using Bluegiga;
using Bluegiga.BLE.Responses.ATTClient;
using Bluegiga.BLE.Events.ATTClient;
using Bluegiga.BLE.Responses.Connection;
using Bluegiga.BLE.Responses.GAP;
using Bluegiga.BLE.Events.System;
using Bluegiga.BLE.Events.GAP;
using Bluegiga.BLE.Events.Connection;
using Bluegiga.BLE.Responses.System;
using static Valtevel.Globals;
using Valtevel.Tools.Tasker;
using Valtevel.Tools;
using System.Management;
using Microsoft.Win32;

using Telveren.TMS.Core;

namespace Telveren.TMS.Desktop.Hardware
{
    /// <summary>
    /// Holds the discovered handles, both credit counters and the step state in instance fields, so
    /// one instance serves one dongle and one connection. Connect must run with a host feeding
    /// Write and listening on OnSend, or no step ever advances.
    /// </summary>
    public class BLED112TioDev : ISocket
    {
        #region Felder und Konstanten
        /// <summary>
        /// The attribute handles found for one characteristic during discovery; a handle stays null
        /// until its descriptor is reported.
        /// </summary>
        public class BLECharacteristicHandles
        {
            public ushort? DeclarationHandle
            {
                get;
                set;
            }
            public ushort? ValueHandle
            {
                get;
                set;
            }
            public ushort? ConfigurationHandle
            {
                get;
                set;
            }
            /// <summary>
            /// True once the value handle is known, which is enough to write to the characteristic
            /// or match incoming values against it.
            /// </summary>
            public bool IsReadAble
            {
                get { return ValueHandle != null; }
            }
            /// <summary>
            /// Needs both the configuration descriptor and the value handle, because enabling
            /// notifications writes to the descriptor and incoming notifications are matched on the
            /// value handle.
            /// </summary>
            public bool IsWriteAble
            {
                get { return ConfigurationHandle != null && IsReadAble; }
            }   
        }

        /// <summary>
        /// Notifications on this value handle carry incoming payload bytes; its configuration
        /// descriptor is written in ENABLE_TX_DATA_NOTIFY.
        /// </summary>
        public BLECharacteristicHandles TXDataHandles { get; set; } = new BLECharacteristicHandles();
        /// <summary>
        /// SendData writes outgoing payload to this value handle.
        /// </summary>
        public BLECharacteristicHandles RXDataHandles { get; set; } = new BLECharacteristicHandles();
        /// <summary>
        /// Values reported on this handle add to TxCredits; its descriptor is written in
        /// ENABLE_TX_CREDITS_NOTIFY.
        /// </summary>
        public BLECharacteristicHandles TXCreditsHandles { get; set; } = new BLECharacteristicHandles();
        /// <summary>
        /// Writing a count to this value handle grants the remote side that many more packets to
        /// send to us.
        /// </summary>
        public BLECharacteristicHandles RXCreditsHandles { get; set; } = new BLECharacteristicHandles();
        /// <summary>
        /// The characteristic matched most recently in ATTClientFindInformationFoundEvent; a
        /// following configuration descriptor entry is attached to it. It is null until the first
        /// of the four characteristics matches.
        /// </summary>
        BLECharacteristicHandles LastHandle = null;

        /// <summary>
        /// Read-only view over the version indication sent by the remote device; every property
        /// reads straight from the stored event args.
        /// </summary>
        public class RemoteBTDeviceInfo
        {
            private VersionIndEventArgs _eventArgs;

            public RemoteBTDeviceInfo(VersionIndEventArgs e)
            {
                _eventArgs = e;
            }

            public ushort CompanyId { get { return _eventArgs.comp_id; } }

            public byte Connection { get { return _eventArgs.connection; } }

            public byte Version { get { return _eventArgs.vers_nr; } }

            public ushort SubVersion { get { return _eventArgs.sub_vers_nr; } }
        }

        /// <summary>
        /// Set by ConnectionVersionIndEvent; stays null until the remote device sends its version
        /// indication.
        /// </summary>
        public RemoteBTDeviceInfo RemoteDeviceInfo { get; set; } = null;

        /// <summary>
        /// Read-only view over the dongle's get-info response; each property reads from the stored
        /// event args.
        /// </summary>
        public class BLED112DeviceInfo
        {
            private GetInfoEventArgs _eventArgs;

            public BLED112DeviceInfo(GetInfoEventArgs e)
            {
                _eventArgs = e;
            }

            public ushort MajorVersion { get { return _eventArgs.major; } }

            public ushort MinorVersion { get { return _eventArgs.minor; } }

            public ushort PatchID { get { return _eventArgs.patch; } }

            public ushort BuildVersion { get { return _eventArgs.build; } }

            public byte ProtocolVersion { get { return _eventArgs.protocol_version; } }

            public ushort LinkLayerlVersion { get { return _eventArgs.ll_version; } }

            public byte HWVersion { get { return _eventArgs.hw; } }
        }

        /// <summary>
        /// Set by SystemGetInfo; null until the INFO step has been answered.
        /// </summary>
        public BLED112DeviceInfo LocalDeviceInfo { get; set; } = null;


        /// <summary>
        /// Connection handle reported in the connection status event; every GATT command and the
        /// StopMode disconnect use it.
        /// </summary>
        byte ConnectionHandle = 0;
        /// <summary>
        /// Start and end of the handle range of the 0xFEFB service, filled by
        /// ATTClientGroupFoundEvent. FINDING_ATTRIBUTES is only entered when the end is above zero.
        /// </summary>
        ushort AttHandlesearchStart = 0;
        ushort AttHandlesearchEnd = 0;

        /// <summary>
        /// Target address for the direct connect in the CONNECTING step. SystemAddressGet also
        /// writes the address the dongle reports into this same property.
        /// </summary>
        public byte[] BluetoothAddress { get; set; }

        /// <summary>
        /// Packets the remote side may still send us. It is set to 32 at INIT_SERVER_CREDITS,
        /// decremented per received data notification, and topped up by 32 when it drops to 16 or
        /// below.
        /// </summary>
        volatile int RxCredits = 0;
        /// <summary>
        /// True while one GATT command is awaiting its procedure-completed event; further commands
        /// wait in TxQueue until TriggerTxQueue clears it.
        /// </summary>
        bool TxActive = false;
        /// <summary>
        /// GATT commands waiting for the current one to complete, sent in FIFO order. Access is
        /// guarded by thisLock.
        /// </summary>
        Queue<byte[]> TxQueue = new Queue<byte[]>();
        /// <summary>
        /// Packets we may still write to the remote side. It grows by each value reported on the TX
        /// credits handle and drops by one per SendData call.
        /// </summary>
        volatile int TxCredits = 0;
        /// <summary>
        /// Set true on the first credit grant and reset nowhere in this class.
        /// </summary>
        bool TxCreditsReceived = false;

        public enum DeviceStates
        {
            INITIALIZED = 0,
            SCANNING = 1,
            CONNECTING = 2,
            CONNECTED = 3,
            DISCONNECTED = 4,
            ERROR = 5,
            UNKNOWN = 6
        }

        /// <summary>
        /// The state of the device
        /// </summary>
        public DeviceStates DeviceState { get; set; } = DeviceStates.UNKNOWN;

        /// <summary>
        /// The states that can be done in the method StartMode
        /// </summary>
        public enum OperationStates
        {
            /// <summary>
            /// ConnectionState holds one of these values. StartMode sends the command tied to each
            /// value, and StopMode undoes whatever the current value has started.
            /// </summary>
            INFO = 0,
            ADDRESS = 1,
            DISCONNECT = 2,
            IDLE = 3,
            INIT_SCANNING = 4,
            SCANNING = 5,
            INIT_CONNECTING = 6,
            CONNECTING = 7,
            VERSION_UPDATE = 8,
            FINDING_SERVICES = 9,
            FINDING_ATTRIBUTES = 10,
            ENABLE_TX_CREDITS_NOTIFY = 11,
            ENABLE_TX_DATA_NOTIFY = 12,
            INIT_SERVER_CREDITS = 13,
            RECEIVING = 14,
            TRANSFER = 15,
            ERROR = 16,
            UNKNOWN = 17
        }

        /// <summary>
        /// The state by connection process
        /// </summary>
        public OperationStates ConnectionState { get; set; } = OperationStates.UNKNOWN;

        #endregion

        #region Event Handling
        /// <summary>
        /// Event that will be raised when a new GATT packet is received
        /// </summary>
        public event DataReceivedEventHandler DataReceived = null;

        /// <summary>
        /// Eventargs for the data received event
        /// </summary>
        public class DataReceivedEventArgs : EventArgs
        {
            // Raw packet 
            public readonly byte[] data;

            public DataReceivedEventArgs(byte[] data)
            {
                this.data = data;
            }
        }
        /// <summary>
        /// Receives the raw value bytes of each notification that arrives on the TX data handle.
        /// </summary>
        public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);

        /// <summary>
        /// Event that will be raised when a new device is found
        /// </summary>
        public event DeviceFoundEventHandler DeviceFound = null;
        
        /// <summary>
        /// Eventargs for the device found event
        /// </summary>
        public class DeviceFoundEventArgs : EventArgs
        {
            /// <summary>
            /// Copied field by field from the BGLib scan response, so handlers do not need the
            /// BGLib event type.
            /// </summary>
            public readonly sbyte rssi;
            public readonly byte[] addr;
            public readonly byte ptype;
            public readonly byte atype;
            public readonly byte[] data;

            public DeviceFoundEventArgs(ScanResponseEventArgs e)
            {
                this.rssi = e.rssi;
                this.addr = e.sender;
                this.ptype = e.packet_type;
                this.atype = e.address_type;
                this.data = e.data;
            }
        }
        public delegate void DeviceFoundEventHandler(object sender, DeviceFoundEventArgs e);

        /// <summary>
        /// Eventargs for the debug data event
        /// </summary>
        public class DebugDataEventArgs : EventArgs
        {
            /* Raw packet */
            public readonly string data;

            public DebugDataEventArgs(string data)
            {
                this.data = data;
            }
        }
        public delegate void DebugDataEventHandler(object sender, DebugDataEventArgs e);


        /// <summary>
        /// Signaled when the connection has been established or closed
        /// </summary>
        public ManualResetEvent ConnectionChanged = new ManualResetEvent(false);

        /// <summary>
        /// Raised at the end of Disconnect, after ConnectionChanged has been set.
        /// </summary>
        public event EventHandler<System.EventArgs> OnDisconnect
        {
            add { this.DisconnectHandler = this.DisconnectHandler + value; }
            remove { this.DisconnectHandler = this.DisconnectHandler - value; }
        }
        private EventHandler<System.EventArgs> DisconnectHandler = null;
        #endregion

        #region ISocket Members
        BGLib bglib;

        /// <summary>
        /// Wires every BGLib response and event used by the connection steps to its handler. BGLib
        /// raises these handlers from inside Parse, so they run on whatever thread calls Write.
        /// </summary>
        public BLED112TioDev()
        {
            this.DeviceState = DeviceStates.UNKNOWN;
            this.ConnectionState = OperationStates.UNKNOWN;

            //
            // BGLib BLE112 Definitions
            // 

            // initialize the BGLib
            bglib = new BGLib();

            // Hooking the System States Events
            bglib.BLEEventSystemBoot += SystemBootEvent;
            bglib.BLEResponseSystemGetInfo += SystemGetInfo;
            bglib.BLEResponseSystemAddressGet += SystemAddressGet;

            // Hooking the GAP (Generic Access Profile) Events
            bglib.BLEEventGAPScanResponse += GAPScanResponseEvent;


            // Hooking the Connection (BLE112 <-> Remote Device) Events
            bglib.BLEEventConnectionStatus += ConnectionStatusEvent;
            bglib.BLEEventConnectionVersionInd += ConnectionVersionIndEvent;
            bglib.BLEResponseConnectionDisconnect += BLEResponseConnectionDisconnect;
            bglib.BLEEventConnectionDisconnected += ConnectionDisconnectedEvent;

            // Hooking the ATT Client (BLE112-BLE-Client) Events
            bglib.BLEEventATTClientFindInformationFound += ATTClientFindInformationFoundEvent;
            bglib.BLEEventATTClientGroupFound += ATTClientGroupFoundEvent;
            bglib.BLEEventATTClientProcedureCompleted += ATTClientProcedureCompletedEvent;
            bglib.BLEEventATTClientAttributeValue += ATTClientAttributeValueEvent;
            bglib.BLEEventATTClientIndicated += ATTClientIndicatedEvent;

            // Hooking the GAP (BLE112 Access Profile) Events
            bglib.BLEResponseGAPSetScanParameters += GAPSetScanParametersResponse;
            bglib.BLEResponseGAPSetMode += GAPSetModeResponse;

            // Subscribing SendData to this instance's own OnReceive means any bytes raised through
            // ReceiveHandler are written to the device as payload.
            OnReceive += BLED112TioDev_OnReceive;
        }

        /// <summary>
        /// Connected only after every setup step has completed and StartMode has reached RECEIVING;
        /// earlier steps such as CONNECTING still count as not connected.
        /// </summary>
        public virtual bool IsConnected
        {
            get { return this.ConnectionState == OperationStates.RECEIVING; }
        }

        /// <summary>
        /// Blocks the caller while the step chain runs, then fails if it did not reach RECEIVING
        /// within the timeout.
        /// </summary>
        public void Connect()
        {
            Console.WriteLine("this.ConnectionChanged.Reset");
            // Reset before the first step starts, so a Set left over from an earlier connect or
            // disconnect cannot end this wait early.
            this.ConnectionChanged.Reset();

            // The first step is handed to Tasker as a job instead of being called inline. The
            // chain then continues from BGLib handlers as Write feeds in dongle responses.
            Tasker.Instance.Add(new Action<TaskJob>((j) =>
            {
                this.StartMode(OperationStates.INIT_CONNECTING);
            }));

            Console.WriteLine("Started this.ConnectionChanged.WaitOne(7500)");
            // Both RECEIVING and Disconnect set the event. A true result alone does not mean
            // success, which is why IsConnected is checked afterwards.
            if (!this.ConnectionChanged.WaitOne(7500))
            {
                this.Disconnect();

                throw new Exception(Translator.Translate("Timeout on connect"));
            }

            // This check catches the case where the wait ended because Disconnect ran, for example
            // after a failed set-mode response, instead of reaching RECEIVING.
            if (!this.IsConnected)
            {
                throw new Exception(Translator.Translate("Error on connect"));
            }
            Console.WriteLine("Finished this.ConnectionChanged.WaitOne(7500)");
        }

        public EventHandler<ReceiveEventArgs> ReceiveHandler { get; set; }
        /// <summary>
        /// Raising this event sends the data to the device, because the constructor subscribes
        /// SendData to it.
        /// </summary>
        public event EventHandler<ReceiveEventArgs> OnReceive
        {
            add { this.ReceiveHandler = this.ReceiveHandler + value; }
            remove { this.ReceiveHandler = this.ReceiveHandler - value; }
        }

        /// <summary>
        /// Forwards data raised through OnReceive to SendData, so a missing credit makes the raiser
        /// block or throw as well.
        /// </summary>
        private void BLED112TioDev_OnReceive(object sender, ReceiveEventArgs e)
        {
            SendData(e.Data);
        }

        /// <summary>
        /// Send some data to the device
        /// </summary>
        public void SendData(byte[] data)
        {
            Debug.WriteLine("SendData with TxC: " + TxCredits + " - RxC: " + RxCredits);

            // Block while no credits available
            if (TxCredits <= 0)
            {
                // Polls every 25 ms for a grant to arrive through ATTClientAttributeValueEvent.
                // With no grant, the check after the poll at about 1025 ms is the first to exceed
                // 1000 ms, and the method throws.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                while (TxCredits <= 0)
                {
                    Debug.WriteLine("Thread.Sleep(25);");
                    Thread.Sleep(25);
                    if (sw.ElapsedMilliseconds > 1000)
                    {
                        throw new Exception(Translator.Translate("No Credits granted"));
                    }
                }
            }

            // Goes through the GATT queue, so the write may be sent later if another command is
            // still pending. If the RX data handle was never found, reading .Value on the empty
            // nullable throws InvalidOperationException.
            TransmitGATTCommand(bglib.BLECommandATTClientAttributeWrite(ConnectionHandle, RXDataHandles.ValueHandle.Value, data));
            // One credit is used per SendData call, whatever the length of data.
            TxCredits--;
        }
        /// <summary>
        /// Remove the connection from the BLE112 module and make sure that we're not connected anymore.
        /// </summary>
        public void Disconnect()
        {
            // Turns repeated calls into no-ops. Disconnect is reached again from the disconnect
            // response and the disconnected event that follow the command sent here, and those
            // calls return at once. A later call runs again only after ConnectionState has moved
            // to another step.
            if (this.ConnectionState != OperationStates.DISCONNECT)
            {
                this.ConnectionState = OperationStates.DISCONNECT;
            }
            else
            {
                return;
            }

            // The queue is cleared so no pending GATT command is sent after the disconnect. The
            // lock is the same one TransmitGATTCommand and TriggerTxQueue use.
            lock (thisLock)
            {
                TxActive = false;
                TxQueue.Clear();
                // Sends the disconnect for connection handle 0, unlike StopMode, which uses
                // ConnectionHandle.
                TransmitData(bglib.BLECommandConnectionDisconnect(0));
                // Cleared again after the send, leaving the queue empty and idle whatever happened
                // during the send handler.
                TxActive = false;
                TxQueue.Clear();
            }
            Console.WriteLine("disconnect this.ConnectionChanged.Set()");
            // Wakes a waiting Connect, which then sees IsConnected false and throws its connect
            // error.
            this.ConnectionChanged.Set();
            // Raised outside the lock, so handlers may call back into this class.
            if(this.DisconnectHandler != null)
                this.DisconnectHandler(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Set the BLE112 module in idle mode.
        /// This should be done before closing the port.
        /// </summary>
        internal void Idle()
        {
            // leave the old mode
            StopMode();

            // switch in idle mode
            this.ConnectionState = OperationStates.IDLE;

            // wait a bit to ensure that the commands were executed by the module
            Debug.WriteLine("Thread.Sleep(1000);");
            // Gives the dongle time to act on the command StopMode sent; with DISCONNECT as the
            // previous step this adds to StopMode's own 1500 ms sleep.
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Incoming dongle bytes enter here. BGLib assembles them into packets and raises the
        /// matching handler synchronously during Parse, so the whole step chain runs on the calling
        /// thread.
        /// </summary>
        public void Write(byte[] array)
        {
            foreach ( byte b in array)
            {
                bglib.Parse(b);
            }
        }
        
        /// <summary>
        /// Close the port.
        /// </summary>
        internal void Close()
        {

        }
        #endregion

        #region BLE112 (BTM) Error Codes Reference

        /// <summary>
        /// Startup the BLE112 module in a special mode
        /// </summary>
        /// <param name="newState">
        /// The state that should be arranged while startup
        /// </param>
        void StartMode(OperationStates newState)
        {
            // The state is stored before the command is sent, so a response arriving during the
            // send is matched against the new step.
            this.ConnectionState = newState;
            Debug.WriteLine(newState.ToString() + " - RxC: " + RxCredits + " - TxC: " + TxCredits);

            // check each mode
            switch (this.ConnectionState) {
                case OperationStates.INFO:
                    TransmitData(bglib.BLECommandSystemGetInfo());
                    break;
                case OperationStates.ADDRESS:
                    TransmitData(bglib.BLECommandSystemAddressGet());
                    break;
                case OperationStates.DISCONNECT:
                    TransmitData(bglib.BLECommandConnectionDisconnect(0));
                    break;
                case OperationStates.IDLE:
                    TransmitData(bglib.BLECommandSystemHello());
                    break;
                case OperationStates.INIT_SCANNING:
                    // Scan parameters are sent first; GAPSetScanParametersResponse starts the
                    // discovery itself when they are accepted.
                    TransmitData(bglib.BLECommandGAPSetScanParameters(200, 200, 1));
                    break;
                case OperationStates.SCANNING:
                    // The SCANNING step can also be entered directly, sending discovery without
                    // new scan parameters.
                    TransmitData(bglib.BLECommandGAPDiscover(2));
                    break;
                case OperationStates.INIT_CONNECTING:
                    // Both counters restart at zero for a new connection, so SendData blocks until
                    // the remote side grants credits again.
                    TxCredits = 0;
                    RxCredits = 0;
                    // Sets the GAP mode to zero values before connecting; GAPSetModeResponse moves
                    // on to CONNECTING when the dongle reports result 0.
                    TransmitData(bglib.BLECommandGAPSetMode(0, 0));
                    break;
                case OperationStates.CONNECTING:
                    // The connect uses BluetoothAddress, which must be set before Connect runs.
                    // The connection status event, not a response, leads to FINDING_SERVICES.
                    TransmitData(bglib.BLECommandGAPConnectDirect(BluetoothAddress, 0, 6, 60, 60, 0));
                    break;
                case OperationStates.VERSION_UPDATE:
                    TransmitData(bglib.BLECommandConnectionVersionUpdate(ConnectionHandle));
                    break;
                case OperationStates.FINDING_SERVICES:
                    // Reads all primary service groups across the full handle range 0x0001 to
                    // 0xFFFF; the type bytes are 0x2800 in little-endian order. Each group arrives
                    // in ATTClientGroupFoundEvent.
                    TransmitGATTCommand(bglib.BLECommandATTClientReadByGroupType(ConnectionHandle, 0x0001, 0xffff, new byte[] { 0x00, 0x28 }));
                    break;
                case OperationStates.FINDING_ATTRIBUTES:
                    // Lists all attributes inside the 0xFEFB service range found earlier; each
                    // entry arrives in ATTClientFindInformationFoundEvent.
                    TransmitGATTCommand(bglib.BLECommandATTClientFindInformation(ConnectionHandle, AttHandlesearchStart, AttHandlesearchEnd));
                    break;
                case OperationStates.ENABLE_TX_CREDITS_NOTIFY:
                    Debug.WriteLine("ENABLE_TX_CREDITS_NOTIFY");
                    // Per the GATT client characteristic configuration format, the little-endian
                    // value 0x0002 enables indications. ConfigurationHandle must have been found,
                    // which the IsWriteAble check in the completion handler ensures.
                    TransmitGATTCommand(bglib.BLECommandATTClientAttributeWrite(ConnectionHandle, TXCreditsHandles.ConfigurationHandle.Value, new byte[] { 0x02, 0x00 }));
                    break;
                case OperationStates.ENABLE_TX_DATA_NOTIFY:
                    Debug.WriteLine("ENABLE_TX_DATA_NOTIFY");
                    // The value 0x0001 enables notifications for the incoming data characteristic.
                    TransmitGATTCommand(bglib.BLECommandATTClientAttributeWrite(ConnectionHandle, TXDataHandles.ConfigurationHandle.Value, new byte[] { 0x01, 0x00 }));
                    break;
                case OperationStates.INIT_SERVER_CREDITS:
                    // Grants the remote side 0x20 = 32 packets; the local count is raised to
                    // match.
                    TransmitGATTCommand(bglib.BLECommandATTClientAttributeWrite(ConnectionHandle, RXCreditsHandles.ValueHandle.Value, new byte[] { 0x20 }));
                    // Counted before the write completes, so the local count assumes the grant
                    // succeeds.
                    RxCredits += 32;
                    break;
                case OperationStates.RECEIVING:
                    // Ends Connect's wait with IsConnected already true, since ConnectionState was
                    // set to RECEIVING above.
                    this.ConnectionChanged.Set();
                    Console.WriteLine("connect this.ConnectionChanged.Set()");
                    break;
                case OperationStates.TRANSFER:

                    break;
                case OperationStates.ERROR:

                    break;
                case OperationStates.UNKNOWN:

                    break;
            }


        }


        /// <summary>
        /// Cleanup the BLE112 module in a special mode
        /// </summary>
        void StopMode()
        {
            // check each mode
            switch (this.ConnectionState)
            {
                // Waits after a disconnect step so the dongle can finish it. No command is sent
                // here.
                case OperationStates.DISCONNECT:
                    Thread.Sleep(1500);
                    Debug.WriteLine("Thread.Sleep(1500);");
                    break;

                case OperationStates.INFO:
                    break;

                case OperationStates.ADDRESS:
                    break;

                case OperationStates.IDLE:
                    break;

                case OperationStates.INIT_SCANNING:
                    break;

                case OperationStates.SCANNING:
                // Steps before a connection exists only have a running GAP procedure to end.
                case OperationStates.INIT_CONNECTING:
                case OperationStates.CONNECTING:
                    TransmitData(bglib.BLECommandGAPEndProcedure());
                    break;

                // Every step from VERSION_UPDATE onward has an open connection, which is closed
                // using the stored handle.
                case OperationStates.VERSION_UPDATE:
                case OperationStates.FINDING_SERVICES:
                case OperationStates.FINDING_ATTRIBUTES:
                case OperationStates.ENABLE_TX_CREDITS_NOTIFY:
                case OperationStates.ENABLE_TX_DATA_NOTIFY:
                case OperationStates.INIT_SERVER_CREDITS:
                case OperationStates.RECEIVING:
                case OperationStates.TRANSFER:
                    TransmitData(bglib.BLECommandConnectionDisconnect(this.ConnectionHandle));
                    break;

                case OperationStates.ERROR:

                    break;

                case OperationStates.UNKNOWN:

                    break;
            }

        }

        ///
        /// Responsible for any outgoing traffic
        ///
        void TransmitData(byte[] data)
        {
            // With no OnSend subscriber the command is dropped silently, and the step chain stalls
            // until Connect times out.
            if(SendHandler != null)
            SendHandler(this, new ReceiveEventArgs(data));
        }
        /// <summary>
        /// The host subscribes here and writes each byte array to the dongle; these are whole BGLib
        /// command packets.
        /// </summary>
        public event EventHandler<ReceiveEventArgs> OnSend
        {
            add { this.SendHandler = this.SendHandler + value; }
            remove { this.SendHandler = this.SendHandler - value; }
        }
        EventHandler<ReceiveEventArgs> SendHandler = null;

        /// <summary>
        /// Guards TxActive and TxQueue across the threads that call SendData, Disconnect and the
        /// BGLib handlers.
        /// </summary>
        private object thisLock = new Object();
        ///
        /// Responsible for any GATT-related outgoing traffic
        ///
        void TransmitGATTCommand(byte[] data)
        {
            // Keeps at most one GATT command outstanding. Later commands queue until
            // ATTClientProcedureCompletedEvent calls TriggerTxQueue.
            lock (thisLock)
            {
                if (TxActive)
                {
                    TxQueue.Enqueue(data);
                    Debug.WriteLine(string.Format("\n=> enqueue command ({0}) [ {1}]\n", data.Length, BitConverter.ToString(data)));
                }
                else
                {
                    TxActive = true;
                    TransmitData(data);
                }
            }
        }

        ///
        /// GATT outgoing traffic queue manager
        ///
        void TriggerTxQueue()
        {
            // Runs only when a command was outstanding. It clears the busy flag and sends the next
            // queued command, which sets the flag again through TransmitGATTCommand.
            lock (thisLock)
            {
                if (TxActive)
                {
                    TxActive = false;
                    // With an empty queue the flag stays false, so the next TransmitGATTCommand
                    // call sends at once.
                    if (0 < TxQueue.Count)
                    {
                        TransmitGATTCommand(TxQueue.Dequeue());
                    }
                }
            }
        }

        /// <summary>
        /// Store the module info and request the module's address
        /// </summary>
        private void SystemGetInfo(object sender, GetInfoEventArgs e)
        {
            // Answers the INFO step: the info is stored and the address request follows right
            // away, without going through StartMode.
            this.LocalDeviceInfo = new BLED112DeviceInfo(e);
            this.ConnectionState = OperationStates.ADDRESS;
            TransmitData(bglib.BLECommandSystemAddressGet());
        }

        private void SystemAddressGet(object sender, AddressGetEventArgs e)
        {
            // Overwrites the same property the CONNECTING step uses as the connect target.
            BluetoothAddress = e.address;
        }

        private void GAPSetScanParametersResponse(object sender, SetScanParametersEventArgs e)
        {
            // A non-zero result is treated as failure. StopMode runs while the state is still
            // INIT_SCANNING, so it sends nothing. ERROR is set next so that Disconnect does not
            // return early.
            if (e.result != 0)
            {
                this.StopMode();
                this.ConnectionState = OperationStates.ERROR;
                this.Disconnect();
            }
            else
            {
                // Scanning continues here without StartMode; results arrive through
                // GAPScanResponseEvent and DeviceFound.
                this.ConnectionState = OperationStates.SCANNING;
                TransmitData(bglib.BLECommandGAPDiscover(2));
            }
        }

        private void GAPSetModeResponse(object sender, SetModeEventArgs e)
        {
            // A rejected set-mode ends the attempt. StopMode ends the GAP procedure for
            // INIT_CONNECTING, and Disconnect then wakes Connect with a failure.
            if (e.result != 0)
            {
                this.StopMode();
                this.ConnectionState = OperationStates.ERROR;
                this.Disconnect();
            }
            else
            {
                // Success advances to the direct connect.
                this.ConnectionState = OperationStates.CONNECTING;
                this.StartMode(this.ConnectionState);
            }
        }

        /// <summary>
        /// Handle of the most recent characteristic declaration seen in find-information results.
        /// It is copied into the next matching characteristic, whose entry follows its declaration.
        /// </summary>
        public ushort? DeclarationHandle { get; set; }
        /// <summary>
        /// Sorts each attribute found in the service range. A 16-byte UUID that matches the fixed
        /// 12-byte prefix selects one of four characteristics by its last four bytes. A 0x2803
        /// entry is recorded as the pending declaration, and a 0x2902 entry becomes the
        /// configuration descriptor of the characteristic matched last.
        /// </summary>
        private void ATTClientFindInformationFoundEvent(object sender, FindInformationFoundEventArgs e)
        {
            Debug.WriteLine(string.Format("ble_evt_attclient_information_found: connection={0}, chrhandle={1}, uuid=[ {2}]", e.connection, e.chrhandle, BitConverter.ToString(e.uuid)));


            // The length check comes first, so the partial compare and the 4-byte read at index 12
            // never run past the end of a 16-byte UUID.
            if (((16 == e.uuid.Length)) && (UUIDComparePartially(e.uuid, new byte[] { 0x00, 0x00, 0x00, 0x25, 0x80, 0x00, 0x00, 0x80, 0x00, 0x10, 0x00, 0x00 })))
            {
                // Adding user defined GATT sepcification, Find the characteristic handle for profile's components
                switch (GetUint32FromByteArray(e.uuid, 12))
                {
                    // The selector reads bytes 12 to 15 as a little-endian value. For example,
                    // bytes 01 00 00 00 give 1, the RX data characteristic.
                    case 0x00000001:
                        RXDataHandles.ValueHandle = e.chrhandle;
                        RXDataHandles.DeclarationHandle = DeclarationHandle;
                        LastHandle = RXDataHandles;
                        Debug.WriteLine(string.Format("BLE: RX data characteristic handle get (\"{0}\")", RXDataHandles));
                        break;
                    case 0x00000002:
                        TXDataHandles.ValueHandle = e.chrhandle;
                        TXDataHandles.DeclarationHandle = DeclarationHandle;
                        LastHandle = TXDataHandles;
                        Debug.WriteLine(string.Format("BLE: TX data characteristic handle get (\"{0}\")", TXDataHandles));
                        break;
                    case 0x00000003:
                        RXCreditsHandles.ValueHandle = e.chrhandle;
                        RXCreditsHandles.DeclarationHandle = DeclarationHandle;
                        LastHandle = RXCreditsHandles;
                        Debug.WriteLine(string.Format("BLE: RX credits characteristic handle get (\"{0}\")", RXCreditsHandles));
                        break;
                    case 0x00000004:
                        TXCreditsHandles.ValueHandle = e.chrhandle;
                        TXCreditsHandles.DeclarationHandle = DeclarationHandle;
                        LastHandle = TXCreditsHandles;
                        Debug.WriteLine(string.Format("BLE: TX credits characteristic handle get (\"{0}\")", TXCreditsHandles));
                        break;
                }
            }
            else if (e.uuid[0] == 0x00 && 0x28 == e.uuid[1])
            {
                // A 0x2800 entry only opens a service range and needs no handle stored.
                Debug.WriteLine(string.Format("BLE: GAP Handle (\"{0}\")", e.chrhandle));
            }
            else if ((0x03 == e.uuid[0]) && (0x28 == e.uuid[1]))
            {
                Debug.WriteLine(string.Format("BLE: GATT Characteristic Declaration (\"{0}\")", e.chrhandle));
                // Remembered until the next matching characteristic takes it.
                DeclarationHandle = e.chrhandle;
            }
            else if (0x02 == e.uuid[0] && 0x29 == e.uuid[1])
            {
                Debug.WriteLine(string.Format("BLE: GATT Characteristic Configuration (\"{0}\")", e.chrhandle));
                // Relies on one of the four characteristics having matched earlier in this
                // discovery. If none has, LastHandle is null and this assignment throws.
                LastHandle.ConfigurationHandle = e.chrhandle;
            }
        }

        /// <summary>
        /// Compares only the first key.Length bytes, so uuid must be at least that long; bytes
        /// beyond the key are ignored.
        /// </summary>
        private static bool UUIDComparePartially(byte[] uuid, byte[] key)
        {
            bool Result = true;

            for (int i = 0; i < key.Length; i++)
            {
                if (uuid[i] != key[i])
                {
                    // Not Matching
                    Result = false;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Builds the value from the most significant byte at index+3 down to index, which is
        /// little-endian order. For example, bytes 04 00 00 00 at index 12 give 4. The array needs
        /// at least index+4 bytes.
        /// </summary>
        private static uint GetUint32FromByteArray(byte[] baData, int index)
        {
            uint result = 0;

            // Counts down from index+3 and stops once i falls below index, so exactly four bytes
            // are read.
            for (int i = index + 3; !(i < index); i--)
            {
                result <<= 8;
                result += baData[i];
            }
            return result;
        }

        /// <summary>
        /// Keeps the handle range of the group whose UUID starts with bytes FB FE, which is 0xFEFB
        /// in little-endian order. If several such groups are reported, the last one wins.
        /// </summary>
        private void ATTClientGroupFoundEvent(object sender, GroupFoundEventArgs e)
        {
            Debug.WriteLine(string.Format("ble_evt_attclient_group_found: connection={0}, start={1}, end={2}, uuid=[ {3}]" + Environment.NewLine,
                                       e.connection, e.start, e.end, BitConverter.ToString(e.uuid)));

            // Adding user defined GATT specification
            if ((e.uuid[0] == 0xFB) && e.uuid[1] == 0xFE)
            {
                // Leaving the end at zero when no such group is found stops the chain in
                // FINDING_SERVICES, and Connect then times out.
                AttHandlesearchStart = e.start;
                AttHandlesearchEnd = e.end;
                Debug.WriteLine(string.Format("BLE: Terminal I/O Profile found (UUID=0xFEFB), AttHandle start = {0}, AttHandle end = {1}", AttHandlesearchStart, AttHandlesearchEnd));
            }
        }

        /// <summary>
        /// Fires when a GATT procedure ends. It moves the discovery and setup chain one step
        /// forward, and it also releases the next queued GATT command.
        /// </summary>
        private void ATTClientProcedureCompletedEvent(object sender, ProcedureCompletedEventArgs e)
        {
            Debug.WriteLine(string.Format("ble_evt_attclient_procedure_completed: connection={0}, result={1}, chrhandle={2}" + Environment.NewLine,
                                        e.connection, e.result, e.chrhandle));
            // Service discovery has finished; the attribute search starts only if the wanted
            // service range was found.
            if (this.ConnectionState == OperationStates.FINDING_SERVICES)
            {
            
                if (this.AttHandlesearchEnd > 0)
                    StartMode(OperationStates.FINDING_ATTRIBUTES);
            }

            // Setup advances only once all four characteristics have the handles they need. Each
            // completion moves exactly one step: credits notify, data notify, server credits, then
            // RECEIVING.
            if (TXCreditsHandles.IsWriteAble && RXDataHandles.IsReadAble && TXDataHandles.IsWriteAble && RXCreditsHandles.IsReadAble)
            {
                if (this.ConnectionState == OperationStates.FINDING_ATTRIBUTES)
                {
                    this.StartMode(OperationStates.ENABLE_TX_CREDITS_NOTIFY);
                }
                else if (this.ConnectionState == OperationStates.ENABLE_TX_CREDITS_NOTIFY)
                {
                    this.StartMode(OperationStates.ENABLE_TX_DATA_NOTIFY);
                }
                else if (this.ConnectionState == OperationStates.ENABLE_TX_DATA_NOTIFY)
                {
                    this.StartMode(OperationStates.INIT_SERVER_CREDITS);
                }
                else if (this.ConnectionState == OperationStates.INIT_SERVER_CREDITS)
                {
                    StartMode(OperationStates.RECEIVING);
                }
            }

            // Runs after every completion, including those for data writes from SendData, so the
            // next queued command goes out.
            TriggerTxQueue();
        }

        /// <summary>
        /// Handles values the remote side pushes. Credit grants raise TxCredits, and data packets
        /// use one RxCredit each before being raised through DataReceived.
        /// </summary>
        private void ATTClientAttributeValueEvent(object sender, AttributeValueEventArgs e)
        {
            Debug.WriteLine(string.Format("ble_evt_attclient_attribute_value: connection={0}, atthandle={1}, type={2}, value={3}" + Environment.NewLine,
                                        e.connection, e.atthandle, e.type, BitConverter.ToString(e.value)));

            // Check if captured data came from tx flow credit value
            if (e.atthandle == TXCreditsHandles.ValueHandle)
            {
                // Convert the new flow control credit value from byte to ushort which which server is increased/set
                // for data transmisson i.e client can use this new credit value for data transmission
                TxCredits += e.value[0];
                // Only the first byte of the value is added. For example, a value of 0x10 lets
                // SendData send 16 more packets.
                TxCreditsReceived = true;
                Debug.WriteLine("Granted Credits [" + e.value[0] + "] - Total [" + TxCredits + "]");
            }

            // Check if captured data came from rx data value
            if (e.atthandle == TXDataHandles.ValueHandle)
            {
                // Counts this packet against the credits granted to the remote side.
                RxCredits--;
                // Tops up before the remote side runs out. Starting from 32, the 16th packet
                // brings the count to 16, a new 0x20 grant goes out, and the count becomes 48.
                if (RxCredits <= 16)
                {
                    this.TransmitGATTCommand(bglib.BLECommandATTClientAttributeWrite(ConnectionHandle, RXCreditsHandles.ValueHandle.Value, new byte[] { 0x20 }));
                    Debug.WriteLine("grant another block of 0x20 transmit units");
                    RxCredits += 32;
                }

                // Raised on the parsing thread after any credit top-up has been queued.
                if (DataReceived != null)
                {
                    DataReceived(this, new DataReceivedEventArgs(e.value));
                }
            }
        }


        /// <summary>
        /// Only logs indications; credit values reach this class through
        /// ATTClientAttributeValueEvent instead.
        /// </summary>
        private void ATTClientIndicatedEvent(object sender, IndicatedEventArgs e)
        {
            string output = string.Format("ble_evt_attclient_indicated: connection={0}, atthandle={1}" + Environment.NewLine, e.connection, e.attrhandle);

            Debug.WriteLine(output);
        }

        /// <summary>
        /// The method should be called if the system is booted by the firmware
        /// </summary>
        private void SystemBootEvent(object sender, BootEventArgs e)
        {
            string output = string.Format("ble_evt_system_boot:" + Environment.NewLine +
              "\tmajor={0}, minor={1}, patch={2}, build={3}, ll_version={4}, protocol_version={5}, hw={6}" + Environment.NewLine,
              e.major, e.minor, e.patch, e.build, e.ll_version, e.protocol_version, e.hw);

            Debug.WriteLine(output);

            // do nothing
        }


        /// <summary>
        /// The method should be called if there's a GAP scan response
        /// </summary>
        private void GAPScanResponseEvent(object sender, ScanResponseEventArgs e)
        {
            string output = string.Format("ble_evt_gap_scan_response:" + Environment.NewLine +
              "\trssi={0}, packet_type={1}, bd_addr=[ {2}], " + Environment.NewLine +
              "\taddress_type={3}, bond={4}, " + Environment.NewLine +
              "\tdata=[ {5}]" + Environment.NewLine,
              e.rssi, (sbyte)e.packet_type, BitConverter.ToString(e.sender), (sbyte)e.address_type, (sbyte)e.bond, BitConverter.ToString(e.data));

            Debug.WriteLine(output);


            // Scan results are passed on through DeviceFound; nothing here changes the connection
            // steps.
            ParseDeviceScanResponseData(e);
        }

        /// <summary>
        /// The method should be called if the connection status change
        /// </summary>
        private void ConnectionStatusEvent(object sender, StatusEventArgs e)
        {
            string output = string.Format("ble_evt_connection_status: connection={0}, flags={1}, address=[ {2}], address_type={3}, conn_interval={4}, timeout={5}, latency={6}, bonding={7}" + Environment.NewLine,
                                            e.connection, e.flags, BitConverter.ToString(e.address), e.address_type, e.conn_interval, e.timeout, e.latency, e.bonding);

            // The connection counts as established only when both bits 0x01 and 0x04 of flags are
            // set. The handle is then stored and service discovery begins; other status events are
            // only logged.
            Debug.WriteLine(output);

            // Check if connection status flag is 0x05 Connection_Connected and  0x01 Connection_Connection_Status_Flag 

            if ((e.flags & 0x05) == 0x05)
            {
                // Connection established save the connection handle
                this.ConnectionHandle = e.connection;
                // we should initiate GATT discovery detect
                this.StartMode(OperationStates.FINDING_SERVICES);
            }

        }

        /// <summary>
        /// The method should be called if the remote device has changed the connection data
        /// </summary>
        private void ConnectionVersionIndEvent(object sender, VersionIndEventArgs e)
        {
            string output = string.Format("ble_evt_connection_version_ind: connection={0}, vers_nr: {1}, comp_id: {2}, sub_vers_nr: {3}" + Environment.NewLine, e.connection, e.vers_nr, e.comp_id, e.sub_vers_nr);

            Debug.WriteLine(output);

            // Replaces any earlier remote info with this indication.
            this.RemoteDeviceInfo = new RemoteBTDeviceInfo(e);

            // Starts service discovery again here as well as in ConnectionStatusEvent, so it can
            // run twice if both events arrive.
            this.StartMode(OperationStates.FINDING_SERVICES);
        }

        /// <summary>
        /// Parse a new scan response 
        /// </summary>
        void ParseDeviceScanResponseData(ScanResponseEventArgs e)
        {
            
            // Each scan response is raised as-is; nothing filters duplicates of the same address.
            if (this.DeviceFound != null)
                this.DeviceFound(this, new DeviceFoundEventArgs(e));
        }

        /// <summary>
        /// Check if the device got disconnected while beeing connected
        /// </summary>
        private void ConnectionDisconnectedEvent(object sender, DisconnectedEventArgs e)
        {
            // Whatever the reason code, a disconnect from the remote side runs the normal
            // Disconnect path, which returns at once if Disconnect already started it.
            string reason = "unknown";
            switch (e.reason)
            {
                case 0x0216:
                    reason = "Connection successfully terminated";
                    break;
                case 0x0186:
                    reason = "device wasn't connected";
                    break;
                default:
                    reason = string.Format("unhandled disconnection reason: 0x{0:X04}", e.reason);
                    break;
            }
            Disconnect();
        }


        private void BLEResponseConnectionDisconnect(object sender, DisconnectEventArgs e)
        {
            string reason = "unknown";
            switch (e.result)
            {
                case 0x0216:
                    reason = "Connection successfully terminated";
                    break;
                case 0x0186:
                    reason = "device wasn't connected";
                    break;
                default:
                    reason = string.Format("unhandled disconnection reason: 0x{0:X04}", e.result);
                    break;
            }
            // The dongle's answer to a disconnect command also leads to Disconnect, which returns
            // early when the command came from Disconnect itself.
            Disconnect();
        }
        /// <summary>
        /// Convert 128 bit UUID to String
        /// </summary>
        /// <param name="ba">128 bit UUID value</param>
        /// <returns>UUID string e.g. f000f000-1212-efde-1523-785feabcd123</returns>
        public static string To128BitUUIDString(byte[] ba, bool reverse)
        {
            // Capacity is four characters per byte, 64 for a valid UUID, which covers 32 hex
            // digits and 4 dashes.
            StringBuilder strbuilder = new StringBuilder(ba.Length << 2);
            // Any length other than 16 gives the fixed text below instead of throwing.
            if (16 == ba.Length)
            {
                // Reverses the caller's array in place; it is reversed back after formatting, so
                // the caller sees it unchanged once the method returns.
                if (reverse) Array.Reverse(ba);
                for (int i = 0; i < 16; i++)
                {
                    strbuilder.AppendFormat("{0:x02}", ba[i]);
                    // A dash after bytes 3, 5, 7 and 9 gives the 8-4-4-4-12 digit grouping.
                    switch (i)
                    {
                        case 3:
                        case 5:
                        case 7:
                        case 9:
                            strbuilder.Append("-");
                            break;
                    }
                }
                // Restores the caller's byte order.
                if (reverse) Array.Reverse(ba);
            }
            else
            {
                strbuilder.Append("invalid 128-bit UUID");
            }
            return strbuilder.ToString();
        }

        #endregion

    }
}
