/*
 * Wraps a Windows service found by display name and keeps its ServiceController. Start is passed
 * straight to the controller, and Name is a stored key column.
 */
using System.ServiceProcess;
using Valtevel.Core.Data;

namespace Valtevel.Core.Model.Windows
{
    [DbTable(Name = "WinService")]
    public class WindowsService : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true)]
        public string Name { get; set; }

        public static WindowsService GetByName(string name)
        {
            WindowsService srv = null;
            // Checks every installed service and keeps the last one whose DisplayName matches
            // exactly, since the loop does not stop at a match. It returns null when none match.
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController service in services)
            {
                if (service.DisplayName == name)
                {
                    srv = new WindowsService(service);
                }
            }

            return srv;
        }

        public WindowsService(ServiceController controller)
        {
            ServiceController = controller;
            // Name takes the display name, not the service's short name, so it is the same value
            // GetByName matches on.
            Name = controller.DisplayName;
        }

        public ServiceController ServiceController { get; private set; }

        public void Start()
        {
            ServiceController.Start();
        }
    }
}
