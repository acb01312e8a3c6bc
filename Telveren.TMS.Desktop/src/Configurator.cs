using Valtevel.Core.Data;

namespace Telveren.TMS.Desktop
{
    /// <summary>
    /// The program's key/value settings, kept in the Config table of the data manager set at start (tms.db).
    /// </summary>
    public class Configurator
    {
        public static Configurator Instance { get; } = new Configurator();

        public DataManager DataManager { get; set; }

        /// <summary>The value stored under key, or null when there is none.</summary>
        public string this[string key] => DataManager.GetEntityWhere<Model.Config>("`key` = " + DataManager.Db.ToSql(key))?.Value;
    }
}
