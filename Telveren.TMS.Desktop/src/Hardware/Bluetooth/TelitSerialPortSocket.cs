/*
 * Wraps a BLED112TioDev as an ISocket for one device address, over the serial port shared with the
 * BlueGiga adapter. Connect links the TIO device to the port in both directions. Port chunks go
 * into the device, and bytes the device sends are logged as a MessageLog and written to the port.
 * Device data and disconnect reports are re-raised as this socket's OnReceive and OnDisconnect.
 * Disconnect detaches all four handlers and drops the device, so the socket can be connected
 * again.
 */
using Telveren.TMS.Core;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Core.Message;
using System;
using System.Diagnostics;
using System.Linq;

namespace Telveren.TMS.Desktop.Hardware.Bluetooth
{
    public class TelitSerialPortSocket : Core.ISocket
    {
        public object Superior { get; set; } = null;

        private EventHandler<Core.ReceiveEventArgs> ReceiveHandler = null;
        private EventHandler<EventArgs> DisconnectHandler = null;

        public TelitSerialPortSocket(Hardware.SerialPort bluetoothPort, Byte[] address)
        {
            this.TioDevice = null;
            this.BluetoothPort = bluetoothPort;
            this.Address = address;
        }

        public Hardware.SerialPort BluetoothPort { get; set; }

        public Byte[] Address { get; set; }

        public BLED112TioDev TioDevice { get; set; }

        /// <summary>
        /// False whenever no TIO device exists, that is before Connect or after Disconnect.
        /// </summary>
        public bool IsConnected => this.TioDevice != null ? this.TioDevice.IsConnected : false;

        public void Connect()
        {
            // Calling Disconnect first means a repeated Connect tears down the previous TIO device
            // and builds a new one rather than stacking handlers on the shared port.
            Disconnect();
            if (this.TioDevice == null)
            {
                this.TioDevice = new BLED112TioDev();
                // Every connected socket subscribes to the same port, so each TIO device receives
                // all bytes the port delivers.
                BluetoothPort.OnReceive += BluetoothPort_OnReceive;
                this.TioDevice.OnSend += TioDevice_OnSend;
                this.TioDevice.DataReceived += TioDevice_DataReceived;
                this.TioDevice.OnDisconnect += TioDevice_OnDisconnect;
                this.TioDevice.BluetoothAddress = this.Address;
                this.TioDevice.Connect();
            }
        }

        public void Disconnect()
        {
            if (this.TioDevice != null)
            {
                // The device is told to disconnect before its handlers are removed, so a
                // disconnect report it raises synchronously still reaches OnDisconnect.
                this.TioDevice.Disconnect();
                this.BluetoothPort.OnReceive -= BluetoothPort_OnReceive;
                this.TioDevice.OnSend -= TioDevice_OnSend;
                this.TioDevice.DataReceived -= TioDevice_DataReceived;
                this.TioDevice.OnDisconnect -= TioDevice_OnDisconnect;
                this.TioDevice = null;
            }
        }

        public void Write(byte[] data)
        {
            // Requires a prior Connect, since TioDevice is dereferenced without a null check.
            this.TioDevice.ReceiveHandler?.Invoke(this, new ReceiveEventArgs(data));
        }

        public event EventHandler<ReceiveEventArgs> OnReceive
        {
            add { this.ReceiveHandler += value; }
            remove { this.ReceiveHandler -= value; }
        }

        public event EventHandler<EventArgs> OnDisconnect
        {
            add { this.DisconnectHandler += value; }
            remove { this.DisconnectHandler -= value; }
        }

        private void TioDevice_DataReceived(object sender, BLED112TioDev.DataReceivedEventArgs e)
        {
            ReceiveHandler?.Invoke(this, new Core.ReceiveEventArgs(e.data));
        }

        private void BluetoothPort_OnReceive(object sender, ReceiveEventArgs e)
        {
            this.TioDevice?.Write(e.Data);
        }

        private void TioDevice_OnSend(object sender, Core.ReceiveEventArgs e)
        {
            var log = new MessageLog(e.Data.ToArray());
            log.Parent = (MessageLog)null;
            log.Name = "Write";
            log.Source = "BGLib";
            log.Target = "SerialPort";
            log.Date = DateTime.Now;
            log.Log();
            this.BluetoothPort?.Write(e.Data);
        }

        private void TioDevice_OnDisconnect(object sender, EventArgs e)
        {
            DisconnectHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
