/*
 * Service contract holding a data manager and an application service, with Init, Start and Stop.
 */
using System.ServiceProcess;
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Core.Model;

namespace Valtevel.Server
{
    public interface IPanService
    {
        DataManager DataManager { get; set; }

        ApplicationService ApplicationService { get; set; }

        void Init();

        void Start();

        void Stop();
    }
}
