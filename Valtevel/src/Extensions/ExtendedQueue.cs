/*
 * Dequeues without throwing on an empty queue and returns default(T) instead, which cannot be told
 * apart from a stored default value.
 */
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Extensions
{
    public static class ExtendedQueue
    {
        public static T TryDequeue<T>(this Queue<T> queue)
        {
            T ret = default(T);
            if (queue.Any())
                ret = queue.Dequeue();
            return ret;
        }
    }
}
