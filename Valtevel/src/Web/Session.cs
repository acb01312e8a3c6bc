using System;
using Valtevel.Core.Data;
using Valtevel.Core.Language;

namespace Valtevel.Web
{
    /// <summary>
    /// One visitor of the web server, known by the "panId" cookie. Kept in memory by the server;
    /// in the persistent session mode it is also stored as a row of the Sessions table.
    /// </summary>
    [DbTable(Name = "Sessions")]
    public class Session : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true)]
        public string Id { get; set; }

        [DbColumn]
        public DateTime LastChange { get; set; } = DateTime.Now;

        [DbColumn]
        public int? UserId { get; set; }

        [DbColumn]
        public string UserDataManager { get; set; }

        [DbColumn]
        public string UserType { get; set; }

        /// <summary>
        /// The signed-in user, or null for a guest.
        /// </summary>
        public IWebUser User { get; private set; }

        public PanWebServer Server { get; set; }

        public ITranslator Translator { get; set; }

        public Exception LastException { get; set; }

        public Session()
        {
            Init();
        }

        public Session(IWebUser user) : this()
        {
            User = user;
            if (user != null)
            {
                UserId = user.Id;
                UserType = user.GetType().FullName;
                UserDataManager = (user as IPersistent)?.DataManager?.Name;
            }
        }

        /// <summary>
        /// Sets up what is not stored: the translator, and the user of a session read back from the
        /// Sessions table.
        /// </summary>
        public void Init()
        {
            if (Translator == null) Translator = Globals.Translator;
            if (User == null && UserId != null && UserType != null && UserDataManager != null)
            {
                var dm = DataManager.GetInstance(UserDataManager);
                var type = Valtevel.Tools.ClassTools.GetTypeByName(UserType);
                if (dm != null && type != null)
                    User = dm.GenericInvoke("Get", type, UserId.Value) as IWebUser;
            }
        }
    }
}
