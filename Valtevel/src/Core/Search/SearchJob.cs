/*
 * Describes a search job stored in the searchjobs table, with columns, linked class settings and
 * references mapped by attributes. Add builds a new job, fills in its schedule and creator, and
 * saves it. StartJob then moves NextExecution forward each time the job runs. IndexClasses picks
 * out the classes allowed for indexing from the job's class settings.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Core.Search
{
    [DbTable(Name = "searchjobs")]
    public class SearchJob : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbList(MyField = "id", ToField = "searchJobId")]
        public List<SearchClassSetting> ClassSettings { get; set; }

        /// <summary>
        /// Rebuilt from ClassSettings on every access rather than stored, so it throws if
        /// ClassSettings is null.
        /// </summary>
        public List<SearchClass> IndexClasses => ClassSettings.Where(cs => cs.AllowIndexing).Select(cs => cs.SearchClass).ToList();

        [DbColumn]
        public int? Interval { get; set; }

        [DbColumn]
        public DateTime? NextExecution { get; set; }

        [DbReference(MyField = "createdBy", ToField = "id")]
        public User CreatedBy { get; set; }

        [DbColumn]
        public DateTime CreateDate { get; set; }

        [DbReference(MyField = "searchEquivalenceAlgorithmId", ToField = "id")]
        public SearchEquivalenceAlgorithm EquivalenceAlgorithm { get; set; }

        [DbColumn]
        public bool IsIncremental { get; set; }

        /// <summary>
        /// The interval is given in minutes, as StartJob shows.
        /// </summary>
        public static SearchJob Add(string name, DateTime initialStart, int interval)
        {
            SearchJob job = DataManager.GetInstance("PAN").Create<SearchJob>(true);

            job.Name = name;
            job.Interval = interval;
            job.NextExecution = initialStart;

            job.CreateDate = DateTime.Now;
            job.CreatedBy = Globals.User;

            // Saved only after every field is set, so the first save already holds the schedule
            // and creator.
            job.Save(0);

            return job;
        }

        /// <summary>
        /// Schedules the next run one interval from now; a job with no interval keeps its
        /// NextExecution unchanged.
        /// </summary>
        public void StartJob()
        {
            if (Interval != null)
            {

                DateTime now = DateTime.Now;
                // Counted from the current time, not from the previous NextExecution: with
                // Interval 30 at 10:00, the next run is 10:30.
                NextExecution = now.AddMinutes((double)Interval);
            }
        }

        public override void Save(int depth = 0)
        {
            // Passes depth straight to the base save with no extra work.
            base.Save(depth);
        }
    }
}
