/*
 * Discovers battery devices through a BlueGiga BLE dongle on a serial port. Every byte the port
 * receives is fed into a BGLib parser, which raises the response and event callbacks that
 * SearchDevices subscribes to for one search. A search first asks the dongle for its connection
 * count and disconnects each reported connection. It then runs a GAP discovery until ScanTime
 * elapses or the shared OnConnection event fires. Advertisements that parse as Batcom data create
 * or update BatcomDevice entries keyed by MAC address, each wired to a TelitSerialPortSocket and a
 * BatcomProtocol; scan responses only rename devices already listed.
 */
using Bluegiga;
using Bluegiga.BLE.Events.Connection;
using Bluegiga.BLE.Events.GAP;
using Bluegiga.BLE.Responses.System;
using Telveren.TMS.Core;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Core.Message;
using Telveren.TMS.Desktop.Modules;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Telveren.TMS.Desktop.Hardware.Bluetooth
{
    public class BlueGigaAdapter : BluetoothAdapter
    {
        /// <summary>
        /// Parse is fed one byte at a time, so the parser assembles packets across receive chunks
        /// in the order the port delivers the bytes.
        /// </summary>
        BGLib bglib = new BGLib();

        public BlueGigaAdapter(string name, string comPort) : base(name)
        {
            // Opens the port at 115200 baud, 8 data bits, no parity, one stop bit, RTS/CTS
            // handshake and 150 ms read and write timeouts; the SerialPort constructor opens it at
            // once, so an unavailable COM port throws here.
            this.BluetoothPort = new Hardware.SerialPort(comPort, 115200, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One, System.IO.Ports.Handshake.RequestToSend, 150);
            BluetoothPort.OnReceive += (sender, e) =>
            {
                foreach (byte entry in e.Data)
                {
                    bglib.Parse(entry);
                }
            };
            // 180000 ms, so an undisturbed scan lasts three minutes instead of the base default of
            // 5000 ms.
            this.ScanTime = 180000;
        }
        public override List<IDevice> SearchDevices()
        {
            // Mre is static and shared by all Bluetooth adapters, so resetting it here also
            // discards a signal left over from any earlier search.
            Mre.Reset();
            // Reuses the map held by Config.BluetoothAdapter and empties it, so each search starts
            // with no devices.
            DeviceMap = Config.BluetoothAdapter.DeviceMap;
            if (DeviceMap == null)
                DeviceMap = new NotifyDictionary<string, IDevice>();
            else
                DeviceMap.Clear();

            // Any raiser of the static OnConnection event ends the scan wait early through Mre.
            Action<object, EventArgs> callback = (o, e) =>
            {
                Mre.Set();
            };            
            BluetoothAdapter.OnConnection += callback.Invoke;
            
            foreach (var item in this.DeviceMap.Keys)
                this.DeviceMap[item].IsInRange = false;

            ManualResetEvent connectionRecv = new ManualResetEvent(false);
            int connections = 0;
            int connectionCounter = 0;
            GetConnectionsEventHandler connectionHandler = (o, e) =>
            {
                connections = e.maxconn;
                connectionRecv.Set();
            };

            ManualResetEvent disconnectRecv = new ManualResetEvent(false);
            // Each connection status event sends a disconnect for that handle and counts one; when
            // the count reaches the reported maxconn the wait is released, and if fewer events
            // arrive the wait below simply times out.
            StatusEventHandler disconnectHandler = (o, e) =>
            {
                bglib.SendCommand(this.BluetoothPort.Port, bglib.BLECommandConnectionDisconnect(e.connection));
                connectionCounter++;
                if (connectionCounter >= connections)
                    disconnectRecv.Set();
            };

            ScanResponseEventHandler scanHandler = (o, e) =>
            {
                try
                {
                    // The sender bytes are reversed and hyphen-joined, e.g. { 0x11, 0x22, 0x33,
                    // 0x44, 0x55, 0x66 } becomes "66-55-44-33-22-11"; this string serves as map
                    // key, Identifier and MacAddress.
                    string mac_addr = BitConverter.ToString(Enumerable.Reverse(e.sender).ToArray());
                    // A known address reuses its entry, so later packets refresh it; a new one
                    // starts with a BluetoothSocket, which supports no I/O until a Batcom
                    // advertisement replaces it.
                    var device = DeviceMap.ContainsKey(mac_addr) ? (BatcomDevice)DeviceMap[mac_addr] : new BatcomDevice(new BluetoothSocket(BluetoothPort));
                    device.Identifier = mac_addr;
                    device.Address = e.sender;
                    device.MacAddress = mac_addr;
                    device.IsInRange = true;
                    device.RSSI = (int)e.rssi;
                    device.PacketType = e.packet_type;
                    device.Bond = e.bond;

                    var batcomAdvertisement = new BatcomAdvertisement();
                    var batcomScanResponse = new BatcomScanResponse();
                    // Only a packet that parses as a Batcom advertisement adds a device to the
                    // map; other packets refresh an existing entry's radio fields, and a new
                    // device built for them is dropped.
                    if (batcomAdvertisement.Parse(e.data))
                    {
                        device.NominalVoltage = batcomAdvertisement.NominalVoltage;
                        device.OemTypImpVers = batcomAdvertisement.OemTyp_ImpVers;
                        device.BeaconPayloadVersion = batcomAdvertisement.PayloadVersion.ToString();
                        device.CellsVoltage = batcomAdvertisement.CellsVoltage;
                        device.Current = batcomAdvertisement.Current;

                        // Each advertisement builds a fresh socket and protocol pair: the socket
                        // becomes the protocol's Superior, and the socket's received data is
                        // routed into the protocol's ReceiveData.
                        device.Socket = new TelitSerialPortSocket(this.BluetoothPort, device.Address);
                        device.Protocol = new BatcomProtocol();
                        ((MessageStack)device.Protocol).Superior = device.Socket;
                        device.Socket.OnReceive += (obj, args) => ((BatcomProtocol)device.Protocol).ReceiveData(obj, args);
                        if (!DeviceMap.ContainsKey(mac_addr))
                            DeviceMap[mac_addr] = device;
                    }
                    else if (batcomScanResponse.Parse(e.data))
                    {
                        // A scan response renames only a device whose advertisement was already
                        // seen; the payload is decoded as UTF-8, and the module refreshes only
                        // when the name changed.
                        if (DeviceMap.ContainsKey(mac_addr))
                        {
                            var currentName = ((BatcomDevice)DeviceMap[mac_addr]).Name;
                            var newName = System.Text.Encoding.UTF8.GetString(batcomScanResponse.Data);
                            if (currentName != newName)
                            {
                                ((BatcomDevice)DeviceMap[mac_addr]).Name = newName;
                                // Goes through Instance.BeginInvoke because this handler runs on
                                // the serial receive thread, which must not wait for the UI thread.
                                BatcomModule.Instance.BeginInvoke((Action)(() =>
                                { 
                                    BatcomModule.Instance.RefreshModule();
                                }));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while handling one packet is logged and shown in an error form
                    // instead of escaping into the parser's receive path.
                    Valtevel.Globals.Logger.LogException(ex);
                    ErrorForm.ShowError(ex);
                }
            };

            bglib.BLEResponseSystemGetConnections += connectionHandler;
            bglib.BLEEventConnectionStatus += disconnectHandler;
            
            // Handlers are attached before the command is sent, so the response cannot arrive
            // unobserved; the two one-second waits run in sequence, so this step takes about two
            // seconds at most.
            bglib.SendCommand(BluetoothPort.Port, bglib.BLECommandSystemGetConnections());
            bool connectionResult = connectionRecv.WaitOne(1000);
            bool disconnectResult = disconnectRecv.WaitOne(1000);


            bglib.BLEResponseSystemGetConnections -= connectionHandler;
            bglib.BLEEventConnectionStatus -= disconnectHandler;

            // The scan handler is attached before discovery starts and removed after the
            // end-procedure command, so only packets arriving during this scan update the map.
            bglib.BLEEventGAPScanResponse += scanHandler;
            // set scan parameters
            bglib.SendCommand(BluetoothPort.Port, bglib.BLECommandGAPSetScanParameters(200, 200, 1));

            bglib.SendCommand(BluetoothPort.Port, bglib.BLECommandGAPDiscover(1));
            // Returns when ScanTime elapses or when OnConnection sets Mre, whichever comes first.
            Mre.WaitOne(this.ScanTime);
            bglib.SendCommand(BluetoothPort.Port, bglib.BLECommandGAPEndProcedure());
            
            bglib.BLEEventGAPScanResponse -= scanHandler;

            Thread.Sleep(500);
            BluetoothAdapter.OnConnection -= callback.Invoke;
            return new List<IDevice>(DeviceMap.Values);
        }
    }    
}
