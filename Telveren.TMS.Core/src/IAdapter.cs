using System.Collections.Generic;

namespace Telveren.TMS.Core
{
    /// <summary>
    /// Interface for adapter
    /// </summary>
    public interface IAdapter
    {
        /// <summary>
        /// Gets the devices.
        /// </summary>
        /// <value>The devices.</value>
        List<IDevice> Devices { get; }

        /// <summary>
        /// Searches the devices.
        /// </summary>
        /// <returns>List&lt;IDevice&gt;.</returns>
        List<IDevice> SearchDevices();

        /// <summary>
        /// Keyed by string, alongside the Devices list; nothing in the contract says the two must
        /// hold the same devices.
        /// </summary>
        NotifyDictionary<string, IDevice> DeviceMap { get; set; }
    }
}
