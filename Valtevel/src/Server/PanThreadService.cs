using Valtevel.Core.Threading;
using System;
using System.Threading;
using Valtevel.Core.Data;
using Valtevel.Core.Model;

namespace Valtevel.Server
{
    /// <summary>
    /// the basic thread service.
    /// The ApplicationService property needs to be set before Init is called.
    /// To start, run the Execute method;
    /// </summary>
    public abstract class PanThreadService : Valtevel.Core.Threading.Thread, IPanService
    {
        /// <summary>
        /// The Datamanager of the service
        /// </summary>
        public DataManager DataManager { get; set; }
        /// <summary>
        /// The Application Service object
        /// </summary>
        public Core.Model.ApplicationService ApplicationService { get; set; }

        /// <summary>
        /// Initialise the Thread in tick mode
        /// </summary>
        public PanThreadService() : base(false, ThreadMode.Ticks)
        {

        }

        /// <summary>
        /// Basic tasks for the parent service
        /// </summary>
        public virtual void Init()
        {
            // ApplicationService must be set before this call or it throws NullReferenceException.
            // SleepTime is copied only here, so later changes to the record take effect only when
            // Init runs again.
            SleepTime = ApplicationService.SleepTime;
        }

        /// <summary>
        /// Gets a variable of the provided ApplicationService Object
        /// </summary>
        public ApplicationServiceVar GetVar(string shortname, bool refresh = true)
        {
            // Returns null instead of throwing when no ApplicationService has been assigned.
            return ApplicationService?.GetVar(shortname,refresh);
        }
        /// <summary>
        /// Gets a variable of the provided ApplicationService Object
        /// </summary>
        public ApplicationServiceVar this[string shortname] => GetVar(shortname);

        /// <summary>
        /// Call Init first so that SleepTime comes from the service record.
        /// </summary>
        public void Execute()
        {
            Run();
        }
    }
}
