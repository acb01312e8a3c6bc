/*
 * One persisted log line with user, application, category, time, numeric level and message. The
 * numeric level maps onto a warn level and onto a LogLevel object. ClearLog deletes entries at or
 * above a level number that were recorded at or before a given time.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Logging;
using System;
using System.ComponentModel;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "LogEntries")]
    public class LogEntry : PersistentObject
    {
        /// <summary>
        /// With level 5 and time T, this deletes rows with level 5, 6 and up, dated at or before T.
        /// By the WarnLevel mapping below, higher numbers are the milder entries.
        /// </summary>
        public static void ClearLog(Logging.LogLevel level, DateTime time)
        {
            Globals.DataManager.Db.ExecuteStatement(String.Format("DELETE FROM logentries WHERE `level` >= {0} AND dateTime <= ", level.Level) + Globals.DataManager.ToSql(time));
        }

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbReference(MyField = "userId", ToField = "id")]
        public User User { get; set; }

        [DbReference(MyField = "applicationId", ToField = "id")]
        public Application Application { get; set; }

        [DbColumn]
        public string Category { get; set; }

        [DbColumn]
        public DateTime DateTime { get; set; }

        [DbColumn]
        public int Level { get; set; }

        [DbColumn]
        public string Message { get; set; }

        /// <summary>
        /// Level 0 or 1 gives Alert, 2 or 3 gives Error, and 4 gives Warning. Level 5 or higher
        /// uses the base class's value.
        /// </summary>
        public override WarnLevel WarnLevel
        {
            get
            {
                if (Level <= 1)
                    return WarnLevel.Alert;

                if (Level <= 3)
                    return WarnLevel.Error;

                if (Level <= 4)
                    return WarnLevel.Warning;

                return base.WarnLevel;
            }
        }
        public LogLevel LogLevel
        {
            get
            {
                return LogLevel.Get(Level);                

            }
        }
    }
}
