/*
 * Base for Bluetooth adapters and a static registry of those found on the machine. All builds the
 * list on first read from WMI. On Windows 10 at or above a fixed build, USB Plug-and-Play entities
 * with a matching caption become WindowsAdapter entries. Serial ports whose caption contains
 * "bluegiga" or "serielles usb-gerät" become BlueGigaAdapter entries. The Mre wait handle and the
 * OnConnection event are static, so one signal reaches every adapter's running search.
 */
using Telveren.TMS.Core;
using Telveren.TMS.Core.Devices;
using Telveren.TMS.Desktop.Hardware.Bluetooth;
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;

namespace Telveren.TMS.Desktop.Hardware
{
    public abstract class BluetoothAdapter : IAdapter
    {
        public int ScanTime { get; set; } = 5000;

        private static List<BluetoothAdapter> _All { get; set; } = null;

        public static List<BluetoothAdapter> All
        {
            get
            {
                // Built once; later reads return the same list until refreshAdapterList replaces
                // it.
                if (_All == null)
                    refreshAdapterList();

                return _All;
            }
        }
        protected static ManualResetEvent Mre { get; set; } = new ManualResetEvent(false);

        public bool stopWork = false;
        public abstract List<IDevice> SearchDevices();

        public static void refreshAdapterList()
        {
            #region Bluetooth USB
            _All = new List<BluetoothAdapter>();
            // Dots are removed before parsing, so "10.0.17134" becomes 10017134, the value the USB
            // branch compares against; a string that is not all digits after removal throws
            // FormatException.
            long version = long.Parse(Config.OsVersion.Replace(".", ""));
            if (Environment.OSVersion.Version.Major == 10 && (10017134 <= version))
            {
                using (var winPnPSearcher = new ManagementObjectSearcher($"SELECT * from win32_pnpentity WHERE Caption like '%lue%'"))
                {
                    foreach (ManagementObject winPnP in winPnPSearcher.Get())
                    {
                        try
                        {
                            // A failing WMI property read skips only that entity; BlueGiga devices
                            // are excluded here and can appear through the serial branch instead.
                            if (winPnP.Path.Path.ToLower().Contains("usb") &&
                                !winPnP["Description"].ToString().ToLower().Contains("bluegiga"))
                                _All.Add(new WindowsAdapter(winPnP["Manufacturer"] + " " + winPnP["Description"]));
                        }
                        catch { }
                    }
                }
            }
            #endregion
            #region Bluetooth Serial
            // Mono has no WMI (Get throws NotImplementedException): then no dongle is listed.
            try
            {
            using (var winPortSearcher = new ManagementObjectSearcher($"SELECT * from win32_serialport"))
            {
                foreach (ManagementObject winPort in winPortSearcher.Get())
                {
                    try
                    {
                        // The port's Description becomes the adapter name and its DeviceID the COM
                        // port; BlueGigaAdapter opens that port in its constructor, so a port that
                        // cannot be opened is skipped by the empty catch.
                        if (winPort["Caption"].ToString().ToLower().Contains("bluegiga") ||
                            winPort["Caption"].ToString().ToLower().Contains("serielles usb-gerät"))
                            _All.Add(new BlueGigaAdapter(winPort["Description"].ToString(), winPort["DeviceID"].ToString()));
                    }
                    catch { }
                }
            }
            }
            catch (NotImplementedException) { }
            #endregion
        }

        public BluetoothAdapter(string name)
        {
            Name = name;
        }

        public NotifyDictionary<string, IDevice> DeviceMap { get; set; }

        /// <summary>
        /// A new list on each read; DeviceMap must be set first, which the base constructor does
        /// not do.
        /// </summary>
        public List<IDevice> Devices => new List<IDevice>(this.DeviceMap.Values);

        public SerialPort BluetoothPort { get; set; }

        /// <summary>
        /// Being public, it can be invoked from outside the class to raise OnConnection; it is null
        /// while nothing is subscribed.
        /// </summary>
        public static EventHandler _OnConnection { get; set; } = null;

        public static event EventHandler OnConnection
        {
            add { _OnConnection += value; }
            remove { _OnConnection -= value; }
        }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Holds only the port: IsConnected is always false, Connect, Disconnect and Write each throw
    /// NotSupportedException, and its events are not raised here.
    /// </summary>
    public class BluetoothSocket : ISocket
    {
        public SerialPort SerialPort { get; set; }

        public BluetoothSocket(SerialPort port)
        {
            SerialPort = port;
        }

        public bool IsConnected => false;

        public void Connect()
        {
            throw new NotSupportedException();
        }

        public void Disconnect()
        {
            throw new NotSupportedException();
        }

        public event EventHandler<ReceiveEventArgs> OnReceive;
        public event EventHandler<EventArgs> OnDisconnect;

        public void Write(byte[] data)
        {
            throw new NotSupportedException();
        }
    }
}
