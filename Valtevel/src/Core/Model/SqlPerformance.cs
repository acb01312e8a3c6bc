/*
 * Represents a logged SQL timing record: when it ran, which data manager ran it, the query, its
 * duration, category and call stack. ReQuery runs a "Query" record again with statistics logging
 * turned off and stores the new duration in RedoDuration.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;
using System;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "SqlPerformance")]
    public class SqlPerformance : PersistentObject
    {
        [DbPrimaryKey]
        public int Id { get; set; }

        [DbColumn]
        public int Timestmp { get; set; }

        [DbColumn]
        public string System { get; set; }

        [DbColumn(Name = "dataManager")]
        public string DataManagerStr { get; set; }

        [DbColumn]
        public string SqlQuery { get; set; }

        [DbColumn]
        public int Duration { get; set; }

        [DbColumn]
        public string Category { get; set; }

        [DbColumn]
        public int? RedoDuration { get; set; }

        [DbColumn]
        public string CallStack { get; set; }

        /// <summary>
        /// Converts the stored Timestmp with DateTools.FromUnixtime.
        /// </summary>
        public DateTime LogDate { get { return DateTools.FromUnixtime(Timestmp); } }
        /// <summary>
        /// Cuts SqlQuery to 150 characters with a "..." marker for list display.
        /// </summary>
        public string SqlPreview { get { return StringTools.MaxLength(SqlQuery, 150, "..."); } }

        /// <summary>
        /// Looked up by the stored name on each access.
        /// </summary>
        public DataManager DataManagerRef { get { return DataManager.GetInstance(DataManagerStr); } }
        public IDatabase Db { get { return DataManagerRef.Db; } }

        public void ReQuery()
        {
            // The global logging flag is turned off so the rerun does not log itself; the finally
            // block restores it even if the query or the save throws.
            bool oldLog = DataManager.LogStats;
            long ticks = 0;

            DataManager.LogStats = false;
            try
            {
                if (Category == "Query")
                {
                    ticks = DateTools.UnixTimestampMillis;
                    Db.Query(SqlQuery);
                    // Millisecond difference, for example a start at 1000 and an end at 1250 give
                    // 250.
                    int duration = (int)(DateTools.UnixTimestampMillis - ticks);
                    RedoDuration = duration;
                    this.Save();
                }
                else
                {
                    // Only "Query" records can be rerun; other categories throw after the flag has
                    // been switched off, and finally restores it.
                    throw new Exception("ReQuery not supported for category " + Category);
                }
            }
            finally
            {
                DataManager.LogStats = oldLog;
            }
        }
    }
}
