using System;
using System.Collections.Generic;

namespace Telveren.TMS.Core
{
    /// <summary>
    /// Supplies devices for Config.SearchDevices. DeviceMap is the notifying map described below.
    /// </summary>
    public interface IAdapter
    {
        /// <summary>
        /// stores devices connected to Adapter (per RspAdv)
        /// key = adress plus elapsed time - value = device
        /// </summary>
        NotifyDictionary<String, IDevice> DeviceMap { get; set; }

        /// <summary>
        /// Search devices connected to this adapter
        /// </summary>
        /// <returns></returns>
        List<IDevice> SearchDevices();

    }
}
