/*
 * Wraps System.IO.Ports.SerialPort as an ISocket that opens on construction and re-raises each
 * batch of received bytes as OnReceive, logging reads and writes to the debug output.
 * SerialPortAdapter uses one such port at 115200 baud with even parity to find a single ST760
 * device by sending a Ping command through an ST760 protocol object.
 */
using Telveren.TMS.Core;
using Telveren.TMS.Core.Message;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;

namespace Telveren.TMS.Desktop.Hardware
{
    public class SerialPort : Core.ISocket
    {
        public event EventHandler<ReceiveEventArgs> OnReceive
        {
            add { OnReceiveHandler += value; }
            remove { OnReceiveHandler -= value; }
        }

        private EventHandler<ReceiveEventArgs> OnReceiveHandler { get; set; }

        private EventHandler<EventArgs> DisconnectHandler = null;

        public System.IO.Ports.SerialPort Port { get; private set; }

        public SerialPort(string comPort, int baudRate = 115200, Parity parity = Parity.None, int dataBits = 8,
                            StopBits stopBits = StopBits.One, Handshake handshake = Handshake.None, int timeout = 1000)
        {
            Port = new System.IO.Ports.SerialPort(comPort, baudRate, parity, dataBits, stopBits);
            Port.WriteTimeout = timeout;
            Port.ReadTimeout = timeout;
            Port.Handshake = handshake;
            // The port is opened here, so an unavailable port makes the constructor throw; receive
            // handlers can only be attached after construction returns.
            Connect();

            OnReceiveHandler = null;
        }
        public bool IsConnected => this.Port.IsOpen;

        public void Connect()
        {
            // Handlers are added only while the port is closed and removed only while it is open,
            // so a Connect, Disconnect, Connect sequence subscribes each handler once.
            if (!Port.IsOpen)
            {
                Port.DataReceived += Port_DataReceived;
                Port.ErrorReceived += Port_ErrorReceived;
                Port.PinChanged += Port_PinChanged;
                Port.Open();
            }
        }

        public void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads whatever is buffered when the event fires, on a secondary thread, so one
            // message can arrive split over several OnReceive calls or several messages in one;
            // consumers must reassemble.
            int num = Port.BytesToRead;
            byte[] readBuffer = new byte[num];
            Port.Read(readBuffer, 0, num);
            Debug.WriteLine($"[{DateTime.Now.ToString("HH:mm:ss.ffffff")}]S-READ: {BitConverter.ToString(readBuffer)}");
            OnReceiveHandler?.Invoke(this, new ReceiveEventArgs(readBuffer));
        }

        public void Disconnect()
        {
            if (Port.IsOpen)
            {
                Port.Close();
                Port.DataReceived -= Port_DataReceived;
                Port.ErrorReceived -= Port_ErrorReceived;
                Port.PinChanged -= Port_PinChanged;
            }
        }

        public void Write(byte[] data)
        {
            Debug.WriteLine($"[{DateTime.Now.ToString("HH:mm:ss.ffffff")}]S-WRITE: {BitConverter.ToString(data)}");
            // Synchronous; a write blocked longer than the constructor's timeout throws
            // TimeoutException.
            Port.Write(data, 0, data.Length);
        }

        public event EventHandler<EventArgs> OnDisconnect
        {
            add { DisconnectHandler += value; }
            remove { DisconnectHandler -= value; }
        }

        private void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            
        }

        private void Port_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
       
        }
    }

    public class SerialPortAdapter : IAdapter
    {
        public SerialPort SerialPort { get; set; }
        public List<IDevice> Devices { get; set; }
        public SerialPortAdapter(string comPort)
        {
            SerialPort = new SerialPort(comPort, 115200, Parity.Even);
            DeviceMap = new Dictionary<string, IDevice>();
            Devices = new List<IDevice>();
        }

        public Dictionary<string, IDevice> DeviceMap { get; set; }

        /// <summary>
        /// The interface's NotifyDictionary view is not supported and throws on get or set; this
        /// class keeps its devices in the plain Dictionary above.
        /// </summary>
        NotifyDictionary<string, IDevice> IAdapter.DeviceMap { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public List<IDevice> SearchDevices()
        {
            // Known devices are first marked out of range, so one that no longer answers stays
            // listed with IsInRange false.
            foreach (var item in this.DeviceMap.Keys)
                this.DeviceMap[item].IsInRange = false;

            Core.ST760.Protocol p = new Core.ST760.Protocol();
            SerialPort.OnReceive += (obj, args) => p.ReceiveData(obj, args);
            Core.Devices.ST760Device stDevice = new Core.Devices.ST760Device(SerialPort);
            try
            {
                // The result of SendCommand is cast to bool; any exception from the send or the
                // cast leaves the map unchanged.
                bool result = (bool)p.SendCommand(SerialPort, "Ping");
                if (result)
                {
                    stDevice.Protocol = p;
                    // Keyed by Identifier, so a repeated successful ping replaces the entry
                    // instead of adding a second one.
                    DeviceMap[stDevice.Identifier] = stDevice;
                }
            }
            catch (Exception)
            { }
            // Devices is rebuilt from the map on every search, including when the ping fails.
            Devices = new List<IDevice>(DeviceMap.Values);
            return Devices;
        }
    }
}
