/*
 * Finds Belatron chargers on USB serial adapters by polling WMI every five seconds. StartScan
 * empties DeviceMap and starts a background polling loop. Each pass queries PnP entities whose
 * DeviceID contains VID_0403 and F88C and reads each one's PortName from the registry. It then
 * adds a BelatronDevice over a USBSocket, keyed by that port name. SearchDevices starts this loop
 * and blocks until the static OnConnection event is raised, which also stops the loop. USBSocket
 * drives the Belatron driver for one COM port; it connects and disconnects but does not write.
 */
using Telveren.TMS.Core;
using Telveren.TMS.Core.Belatron;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop.Model.Belatron;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;

namespace Telveren.TMS.Desktop.Hardware.FTDI
{
    internal class USBAdapter : IAdapter
    {
        private bool stopWork = false;
        private object scan = null;

        public USBAdapter()
        {
            DeviceMap = new NotifyDictionary<string, IDevice>();
        }

        public NotifyDictionary<string, IDevice> DeviceMap { get; set; }

        public static EventHandler _OnConnection { get; set; } = null;

        public static event EventHandler OnConnection
        {
            add { _OnConnection += value; }
            remove { _OnConnection -= value; }
        }

        /// <summary>
        /// Static and separate from the wait handle of the same name in BluetoothAdapter.
        /// </summary>
        protected static ManualResetEvent Mre { get; set; } = new ManualResetEvent(false);

        public List<IDevice> Devices => new List<IDevice>(this.DeviceMap.Values);

        public List<IDevice> SearchDevices()
        {
            Mre.Reset();
            Action<object, EventArgs> callback = (o, e) =>
            {
                Mre.Set();
                StopScan();
            };

            OnConnection += callback.Invoke;
            StartScan();
            // Waits without a timeout, so if OnConnection is never raised this call does not
            // return.
            Mre.WaitOne();

            OnConnection -= callback.Invoke;
            return new List<IDevice>(this.DeviceMap.Values);
        }

        public void StartScan()
        {
            if (this.DeviceMap == null) this.DeviceMap = new NotifyDictionary<string, IDevice>();
            else this.DeviceMap.Clear();

            stopWork = false;
            // Not awaited. The loop keeps running until StopScan sets stopWork or StartScan starts another.
            DoWorkAsync();
        }

        public void StopScan()
        {
            stopWork = true;
        }

        private async Task DoWorkAsync()
        {
            // Each loop has its own mark, so an older loop ends once a newer one has started.
            var thisScan = scan = new object();
            // StopScan takes effect only at this check, so the loop can run up to one more
            // five-second delay after it is called.
            while (!stopWork && scan == thisScan)
            {
                try
                {
                    string search = String.Format("SELECT * FROM Win32_PnPEntity WHERE DeviceID LIKE '%VID_0403%' AND DeviceID LIKE '%F88C%'");
                    var searcher = new ManagementObjectSearcher(@"root\CIMV2", search);
                    // caption and manufacturer start empty on each pass. An entity with a registry
                    // key but no PortName fills them, and the entities after it in that pass then
                    // use them. Entities before it get "Battery charger NG" and their own
                    // Manufacturer.
                    var caption = String.Empty;
                    var manufacturer = String.Empty;
                    var mgmtObjs = searcher.Get();
                    BelatronDevice device = null;
                    foreach (ManagementObject queryObj in mgmtObjs)
                    {
                        var localMachine = Registry.LocalMachine;
                        // Builds HKLM\SYSTEM\CurrentControlSet\Enum\<DeviceID>\Device Parameters;
                        // an entity without that key is skipped.
                        var rkDevice = $@"{@"SYSTEM\CurrentControlSet\Enum"}\{queryObj["DeviceID"].ToString()}\Device Parameters";
                        var deviceParameters = localMachine.OpenSubKey(rkDevice);
                        if (deviceParameters != null)
                        {
                            var portName = (String)deviceParameters.GetValue("PortName");
                            if (!String.IsNullOrEmpty(portName))
                            {
                                // A new device is built on every pass, but one for a port already
                                // in the map is dropped, so the first device seen for a port stays
                                // until the next StartScan clears the map.
                                device = new BelatronDevice(new USBSocket(portName));
                                device.Name = !String.IsNullOrEmpty(caption) ? caption : "Battery charger NG";
                                device.Manufacturer = !String.IsNullOrEmpty(manufacturer) ? manufacturer : queryObj["Manufacturer"]?.ToString();
                                device.Status = queryObj["Status"]?.ToString();
                                device.HardwareId = (queryObj["HardwareId"] as string[])?.FirstOrDefault();
                                device.HardwareInterface = portName;
                                device.IsInRange = true;
                                var charger = Charger.Create(device);
                                if (!this.DeviceMap.ContainsKey(portName))
                                {
                                    this.DeviceMap.Add(portName, device);
                                }
                            }
                            else
                            {
                                caption = queryObj["Caption"]?.ToString();
                                manufacturer = queryObj["Manufacturer"]?.ToString();
                            }
                        }
                    }
                    // Sets the five-second poll interval; awaiting frees the calling thread
                    // between passes.
                    await Task.Delay(5000);
                    device = null;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                    // WMI throws where it is not implemented (Mono): wait as after a poll, not spin.
                    await Task.Delay(5000);
                }
            }
        }
    }

    internal class USBSocket : ISocket
    {
        public string ComPort { get; set; }

        public USBSocket(string comPort)
        {
            this.ComPort = comPort;
        }

        public Belatron Belatron { get; set; }

        /// <summary>
        /// Set true when the driver reports stNORMAL and false only by Disconnect; other states
        /// leave it unchanged.
        /// </summary>
        public bool IsConnected { get; set; }

        public event EventHandler<ReceiveEventArgs> OnReceive;
        public event EventHandler<EventArgs> OnDisconnect;

        public void Connect()
        {
            Belatron = new Belatron(ComPort);
            Belatron.DeviceStateChanged += Belatron_DeviceStateChanged;
            // A failed first Start is retried once after two seconds; a second failure propagates
            // to the caller, with the driver and its state handler still attached.
            try
            {
                Belatron.Start();
            }
            catch (Exception)
            {
                Thread.Sleep(2000);
                Belatron.Start();
            }
        }

        private void Belatron_DeviceStateChanged(object sender, Belatron.DeviceStateChangedArgs e)
        {
            Debug.WriteLine($"Device State changed: {e.state}{(String.IsNullOrEmpty(e.cause) ? "" : " caused by: " + e.cause)}");
            if (e.state == Belatron.DeviceStates.stNORMAL)
            {
                this.IsConnected = true;
            }
            else if (e.state == Belatron.DeviceStates.stERROR)
            {
                // LastError is cast to int and used as an index into the CommunicationError table
                // to log its name.
                Debug.WriteLine("Error: " + BelatronSettings.CommunicationError.GetByIndex((int)Belatron.LastError).Name);
            }
        }

        public void Disconnect()
        {
            // Requires a prior Connect, since Belatron is assigned only there; subscribers get
            // OnDisconnect after the driver has stopped.
            Belatron.Stop();
            this.IsConnected = false;
            OnDisconnect?.Invoke(this, EventArgs.Empty);
        }

        public void Write(byte[] data)
        {
            throw new NotSupportedException();
        }
    }
}
