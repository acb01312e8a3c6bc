/*
 * Wraps a Windows Bluetooth LE device as a socket. It opens the device by address or by
 * enumeration id, then finds four GATT characteristics by a shared UUID pattern: data out, data
 * in, credits out and credits in. Values the device sends on the two incoming characteristics go
 * to the Serial object, which also keeps the RxCredits count. Whenever that count is 32 or less
 * after incoming data, 32 more credits are written to the device. Connect and Disconnect each run
 * an async routine on a new thread and block on one shared ManualResetEvent until it is signalled
 * or a timeout passes.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Telveren.TMS.Core;

namespace Telveren.TMS.Desktop.Hardware.Bluetooth
{
    public class WindowsSocket : ISocket
    {

        #region Variables
        /// <summary>
        /// Shared by Connect and Disconnect: each resets it before starting its worker thread. The
        /// Connected event sets it, and so does _Disconnect once all characteristics are released.
        /// </summary>
        private System.Threading.ManualResetEvent mre = new System.Threading.ManualResetEvent(false);

        public Serial Serial { get; set; } = null;

        /// <summary>
        /// Kept so _Connect can reopen the device by address when Device is null and no
        /// DeviceInformation was given.
        /// </summary>
        private ulong _bluetoothAdress;

        public BluetoothLEDevice Device { get; set; } = null;

        public GattCharacteristic RxCharacteristic { get; set; } = null;

        public GattCharacteristic TxCharacteristic { get; set; } = null;

        public GattCharacteristic RxCredits { get; set; } = null;

        public GattCharacteristic TxCredits { get; set; } = null;

        public DeviceInformation DeviceInformation { get; set; } = null;

        GattDeviceServicesResult result = null;

        /// <summary>
        /// True only when the link reports Connected and all four characteristics have been found;
        /// _Connect tests this after every characteristic it inspects.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return (Device != null && Device.ConnectionStatus == BluetoothConnectionStatus.Connected &&
                        RxCharacteristic != null && RxCredits != null && TxCharacteristic != null && TxCredits != null);
            }
        }

        #endregion
        #region Events
#pragma warning disable CS0067
        public event EventHandler<ReceiveEventArgs> OnReceive;

        public event EventHandler<EventArgs> OnDisconnect;
#pragma warning restore CS0067

        #endregion
        #region Inits  
        /// <summary>
        /// Init is started without being awaited, so Device can still be null when the constructor
        /// returns; _Connect opens the device again in that case.
        /// </summary>
        public WindowsSocket(ulong bluetoothAdress)
        {
            Init(bluetoothAdress);
        }

        /// <summary>
        /// Opens the device from its 64-bit address and hooks connection status changes, so a drop
        /// to Disconnected runs Disconnect. Returns true whenever the await completes.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> Init(ulong bluetoothAdress)
        {                         
            _bluetoothAdress = bluetoothAdress;
            Device = await BluetoothLEDevice.FromBluetoothAddressAsync(bluetoothAdress);

            Device.ConnectionStatusChanged += Device_ConnectionStatusChanged;
            
            return true;
        }

        /// <summary>
        /// Works like Init but opens the device by its enumeration id. It copies the address from
        /// the opened device so later reopening by address targets the same device.
        /// </summary>
        public async System.Threading.Tasks.Task InitIdAsync(DeviceInformation deviceInfo)
        {
            Device = await BluetoothLEDevice.FromIdAsync(deviceInfo.Id);
            _bluetoothAdress = Device.BluetoothAddress;
            Device.ConnectionStatusChanged += Device_ConnectionStatusChanged;
        }

        private void Device_ConnectionStatusChanged(BluetoothLEDevice sender, object args)
        {
            if(sender.ConnectionStatus == BluetoothConnectionStatus.Disconnected)
            {
                Disconnect();
            }
        }
        #endregion
        #region Connection
        /// <summary>
        /// Adds a handler on Connected that sets mre, runs _Connect on a new thread and blocks the
        /// caller for up to 7500 ms. If the event has not fired by then, it throws instead of
        /// returning.
        /// </summary>
        public void Connect()
        {
            mre.Reset();

            Action<object, System.EventArgs> eh = ((o, e) =>
            {
                mre.Set();
            });

            Connected += eh.Invoke;
            System.Threading.Thread t = new System.Threading.Thread(_Connect);            
            t.Start();

            if (!mre.WaitOne(7500))
                throw new Exception("Could not connnect to device(timeout)");

            Connected -= eh.Invoke;
        }

        /// <summary>
        /// A failure to open the device is only logged, and service discovery is still attempted.
        /// Errors during discovery are logged too, so the only sign of failure for Connect is its
        /// timeout.
        /// </summary>
        private async void _Connect()
        {
            try
            {
                if(Device == null)
                {
                    if (DeviceInformation != null)
                        await InitIdAsync(DeviceInformation);
                    else
                        await Init(_bluetoothAdress);
                }

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }

            try
            {
                result = await Device.GetGattServicesAsync();

                foreach (var service in result.Services)
                {
                    // Uncached makes Windows read the characteristics from the device instead of
                    // using its cached copy.
                    var characteristics = await service.GetCharacteristicsAsync(BluetoothCacheMode.Uncached);
                    var _result = characteristics;


                    foreach (var _characteristic in _result.Characteristics)
                    {
                        // Keeps only characteristics whose UUID bytes match the fixed 12-byte
                        // pattern. The role is then picked from byte 0 of Guid.ToByteArray, which
                        // is the lowest byte of the GUID's first 32-bit field.
                        if (Serial.UUIDComparePartially(Serial.TurnUUID(_characteristic.Uuid.ToByteArray()), new byte[] { 0x00, 0x00, 0x00, 0x25, 0x80, 0x00, 0x00, 0x80, 0x10, 0x00, 0x00, 0x00 }))
                        {
 
                            switch (_characteristic.Uuid.ToByteArray()[0])
                            {
                                case 0x01:
                                    // Only the first match for each role is kept; later duplicates
                                    // are ignored.
                                    if (RxCharacteristic == null)
                                        RxCharacteristic = _characteristic;
                                    break;

                                case 0x02:
                                    if (TxCharacteristic == null)
                                    {
                                        TxCharacteristic = _characteristic;
                                        // Notifications must be enabled on the device before
                                        // values arrive on this characteristic; the handler then
                                        // forwards them to Serial.
                                        await TxCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify);
                                        TxCharacteristic.ValueChanged += TxCharacteristic_ValueChanged;
                                    }
                                    break;

                                case 0x03:
                                    if (RxCredits == null)
                                        RxCredits = _characteristic;
                                    break;

                                case 0x04:
                                    if (TxCredits == null)
                                    {
                                        TxCredits = _characteristic;
                                        // Indicate rather than Notify, so each credits update from
                                        // the device is acknowledged at the GATT level.
                                        await TxCredits.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Indicate);
                                        TxCredits.ValueChanged += TxCredits_ValueChanged;
                                    }
                                    break;
                            }

                        }

                        // After all four are set, every further characteristic inspected in the
                        // loop grants 32 credits and raises Connected again.
                        if(IsConnected)
                        { 
                            GrantCredits(32);
                            _Connected?.Invoke(this, EventArgs.Empty);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                System.Diagnostics.Debug.WriteLine("[FEHLER] im WindowsSocket: " + e.ToString());
            }
        }

        /// <summary>
        /// Backing delegate for the Connected event; the accessors only forward to it, and _Connect
        /// invokes it directly.
        /// </summary>
        private EventHandler _Connected { get; set; } = null;
        public event EventHandler Connected
        {
            add
            {
                _Connected += value;
            }

            remove
            {
                _Connected -= value;
            }
        }

        /// <summary>
        /// Forwards the indicated credit value to Serial, tagged with the TxCredits characteristic
        /// id.
        /// </summary>
        private void TxCredits_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            if (Serial != null)
                Serial.OnUpdatedCharacterteristicValue(this, new Serial.UpdatedCharacterteristicValueEventArgs(args.CharacteristicValue.ToArray(), (uint)Serial.Characteristic.TxCredits));
        }

        /// <summary>
        /// Forwards received data to Serial, then tops up credits. For example, if Serial.RxCredits
        /// is 30, GrantCredits(32) writes 32 and the count becomes 62.
        /// </summary>
        private void TxCharacteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            if (Serial != null)
                Serial.OnUpdatedCharacterteristicValue(this, new Serial.UpdatedCharacterteristicValueEventArgs(args.CharacteristicValue.ToArray(), (uint)Serial.Characteristic.TxCharacteristic));

            Debug.WriteLine("RxCredits [TxCharacteristic]: " + Serial.RxCredits);
            if (Serial.RxCredits <= 32)
            {
                GrantCredits(32);
            }
        }

        /// <summary>
        /// Follows the same pattern as Connect with a 5000 ms limit, but a timeout is only logged.
        /// The wait ends when _Disconnect sets mre itself.
        /// </summary>
        public void Disconnect()
        {
            mre.Reset();

            Action<object, System.EventArgs> eh = ((o, e) =>
            {
                mre.Set();
            });

            Connected += eh.Invoke;
            System.Threading.Thread t = new System.Threading.Thread(_Disconnect);
            t.Start();

            if (!mre.WaitOne(5000))
                Debug.WriteLine("[FEHLER] Could not disconnect device");

            Connected -= eh.Invoke;
        }

        /// <summary>
        /// Writes None to each characteristic's configuration descriptor, unhooking the two value
        /// handlers first, and nulls each reference so IsConnected turns false. It sets mre last to
        /// release Disconnect.
        /// </summary>
        private async void _Disconnect()
        {
            if(RxCharacteristic != null)
            {
                Debug.WriteLine("Close RxCharacteristic");
                await RxCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                RxCharacteristic = null;
            }

            if(RxCredits != null)
            {
                Debug.WriteLine("Close RxCredits");
                await RxCredits.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                RxCredits = null;
            }

            if (TxCharacteristic != null)
            {
                TxCharacteristic.ValueChanged -= TxCharacteristic_ValueChanged;
                Debug.WriteLine("Close TxCharacteristic");
                await TxCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                TxCharacteristic = null;
            }

            if (TxCredits != null)
            {
                TxCredits.ValueChanged -= TxCredits_ValueChanged;
                Debug.WriteLine("Close TxCredits");
                await TxCredits.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
                TxCredits = null;
            }

            mre.Set();
        }
        #endregion

        #region Write
        /// <summary>
        /// Returns before the write finishes. Failures are handled inside _Write and are not
        /// reported to the caller.
        /// </summary>
        public void Write(byte[] data)
        {
            _Write(data);
        }

        private async void _Write(byte[] data)
        {
            try
            {
                // Uses a write with response, so the device must acknowledge it. Any exception
                // clears RxCharacteristic and runs Disconnect.
                await RxCharacteristic?.WriteValueAsync(data.AsBuffer(), GattWriteOption.WriteWithResponse);
            }
            catch(Exception)
            {
                RxCharacteristic = null;
                Disconnect();
            }
        }

        /// <summary>
        /// The credit count is sent as a single byte, so only 0 to 255 fit. No credits are sent
        /// when Serial.RxCredits is already 255 or more. The local count goes up only after the
        /// device accepts the write: 40 plus a grant of 32 gives 72.
        /// </summary>
        private async void GrantCredits(int credits)
        {
            byte[] rxCreditsP = new byte[] { (byte)credits };
            if (Serial.RxCredits < 255)
            {
                try
                {
                    // Takes a local copy so a _Disconnect running at the same time cannot null the
                    // reference between the check and the write.
                    var rxCreditsCharacteristic = RxCredits;
                    if (rxCreditsCharacteristic == null)
                        return;
                    await rxCreditsCharacteristic.WriteValueAsync(rxCreditsP.AsBuffer(), GattWriteOption.WriteWithResponse);
                    Serial.RxCredits += credits;
                }
                catch (ObjectDisposedException)
                {
                    RxCharacteristic = null;
                    Disconnect();
                }
            }
        }
        #endregion     
    }
}
