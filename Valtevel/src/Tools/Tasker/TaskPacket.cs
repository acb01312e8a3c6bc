using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Tools.Tasker
{
    /// <summary>
    /// Jobs queued together, so that their progress can be followed as one.
    /// </summary>
    public class TaskPacket
    {
        public List<TaskJob> Jobs { get; } = new List<TaskJob>();

        public bool IsFinished => Jobs.All(j => j.IsFinished);

        public void Add(TaskJob job)
        {
            lock (Jobs)
            {
                Jobs.Add(job);
            }
        }
    }
}
