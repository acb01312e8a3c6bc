/*
 * Groups task jobs by name in a shared dictionary of TaskGroup objects, reached through a lazily
 * created single instance. Static AddJob helpers route into the instance's Add overloads, which
 * create a group the first time its name is used and then hand the job to that group. The
 * "general" group exists from construction. Lookups and additions for one group run under a lock
 * on the instance, while Jobs gathers every group's jobs into one new list.
 */
using System;
using System.Collections.Generic;

namespace Valtevel.Tools.Tasker
{
    public class MultiTasker
    {
        private static MultiTasker _instance = null;

        public Dictionary<string, TaskGroup> TaskGroups { get; set; }
        public static MultiTasker Instance
        {
            get
            {
                // The instance is built on the first read of Instance and reused afterwards.
                if (_instance == null)
                {
                    _instance = new MultiTasker();
                }
                return _instance;
            }
        }

        public List<TaskJob> Jobs
        {
            get
            {
                List<TaskJob> tl = new List<TaskJob>();
                // Jobs come out group by group, in the dictionary's enumeration order.
                foreach (var tg in TaskGroups.Values)
                {
                    foreach (var t in tg.Jobs)
                    {
                        tl.Add(t);
                    }
                }
                return tl;
            }
        }

        public static TaskJob AddJob(Action<TaskJob> job, string name = "Task", string group = "general", TaskPacket packet = null, bool isPrivileged = false)
        {
            // The group's Add builds the TaskJob from the action and name. The privilege flag is
            // set only after the job is already in the group, and a non-null packet also receives
            // it.
            TaskJob taskJob = Instance.Add(job, name, group);
            taskJob.IsPrivileged = isPrivileged;
            packet?.Add(taskJob);
            return taskJob;
        }

        public static void AddJob(TaskJob job, string group)
        {
            Instance.Add(job, group);
        }


        public MultiTasker()
        {
            TaskGroups = new Dictionary<string, TaskGroup>();
            TaskGroups.Add("general", new TaskGroup("general"));
        }

        public List<TaskJob> GetJobs(string group)
        {
            lock (this)
            {
                List<TaskJob> tasks = new List<TaskJob>();

                // An unknown group yields a new empty list rather than creating the group.
                if (TaskGroups.ContainsKey(group))
                {
                    tasks = TaskGroups[group].Jobs;
                }
                return tasks;
            }
        }

        public void Add(TaskJob job, string group)
        {
            lock (this)
            {
                if (!TaskGroups.ContainsKey(group))
                {
                    TaskGroups.Add(group, new TaskGroup(group));
                }
                TaskGroups[group].Add(job);
            }
        }

        public void Add(Action<TaskJob> job, string name)
        {
            // Jobs added by name alone go to the "general" group.
            Add(job, name, "general");
        }

        public TaskJob Add(Action<TaskJob> job, string name, string group)
        {
            lock (this)
            {
                if (!TaskGroups.ContainsKey(group))
                {
                    TaskGroups.Add(group, new TaskGroup(group));
                }
                return TaskGroups[group].Add(job, name);
            }
        }
    }
}
