/*
 * Groups jobs under one name by wrapping a Tasker created with that same name. Adding jobs and
 * reading the current job are both forwarded to that Tasker, and each add passes this group along
 * with the job.
 */
using System;
using System.Collections.Generic;

namespace Valtevel.Tools.Tasker
{
    public class TaskGroup

    {
        public string Name { get; set; }

        public Tasker Tasker { get; set; }

        public List<TaskJob> Jobs
        {
            get
            {
                // Builds a new list on each read, so adding to or removing from the result leaves
                // the Tasker's own jobs unchanged.
                var r = new List<TaskJob>();
                foreach (var v in this.Tasker.Jobs)
                {
                    r.Add(v);
                }
                return r;
            }
        }

        public TaskJob CurrentJob
        {
            get
            {
                return Tasker.CurrentJob;
            }
        }

        public TaskGroup(string name)
        {
            this.Name = name;
            this.Tasker = new Tasker(name);
        }

        public TaskJob Add(Action<TaskJob> job,string name)
        {
            return this.Tasker.Add(job, name, this);
        }

        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Unlike the other Add overload, this one returns nothing, since the caller already holds
        /// the job.
        /// </summary>
        public void Add(TaskJob job)
        {
            Tasker.Add(job, this);
        }

    }
}
