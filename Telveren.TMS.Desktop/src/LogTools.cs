/*
 * Groups a list of charging event records into ChargingLog sessions, each with a start event, an
 * end event and Prev/Next links to its neighbours. GetLog pairs explicit start events with the end
 * or restart event that closes them. GetChargingLog treats every non-restart event as the boundary
 * between two consecutive sessions.
 */
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model.Batcom;
using System.Collections.Generic;
using System.Linq;

namespace Telveren.TMS.Desktop
{
    class LogTools
    {
        /// <summary>
        /// A session opens only on a start event that is not a restart. The first end or restart
        /// event after it closes the session and adds it to the result, and a later true end event
        /// replaces a restart end. So Start, Restart, End yields one session ending at End.
        /// </summary>
        public static List<ChargingLog> GetLog(List<EventLog> logs) 
        {
            List<ChargingLog> ret = new List<ChargingLog>();
            ChargingLog cur = null, last = null;

            foreach (EventLog log in logs)
            {
                if (log.IsStartEvent)
                {
                    if (!log.IsRestart)
                    {
                        cur = new ChargingLog();
                        cur.StartEvent = log;
                        cur.Prev = last;
                    }
                    if (last != null && !ReferenceEquals(last, cur))
                        last.Next = cur;
                }
                if ((log.IsEndEvent || log.IsRestart) && cur != null)
                {
                    if (cur.EndEvent == null)
                    {
                        cur.EndEvent = log;
                        ret.Add(cur);
                        last = cur;
                    }

                    if (log.IsEndEvent && cur.EndEvent.IsRestart)
                    {
                        cur.EndEvent = log;
                        last = cur;
                    }
                }
            }

            // A session still open when the list runs out is returned with a null EndEvent.
            if (cur != null && cur.EndEvent == null)
                ret.Add(cur);


            return ret;
        }

        /// <summary>
        /// Each non-restart event closes a session that began at the previous one. For events A, B,
        /// C the result is A–B and B–C; the A–A item is not returned but is still the Prev of A–B.
        /// </summary>
        public static List<ChargingLog> GetChargingLog(List<EventLog> logs)
        {
            List<ChargingLog> ret = new List<ChargingLog>();
            EventLog firstEvent = logs.FirstOrDefault();
            ChargingLog last = null;

            foreach (EventLog log in logs)
            {
                if (!log.IsRestart)
                {
                    ChargingLog item = new ChargingLog();

                    item.Prev = last;
                    if (last != null)
                        last.Next = item;

                    item.StartEvent = firstEvent;
                    item.EndEvent = log;

                    if (!ReferenceEquals(firstEvent, log))
                        ret.Add(item);

                    firstEvent = log;
                    last = item;

                }
            }

            return ret;
        }

        public static List<Model.Belatron.ChargingLog> GetLog(List<Core.Belatron.EventLog> logs)
        {
            return null;
        }

        public static List<Model.Belatron.ChargingLog> GetChargingLog(List<Core.Belatron.EventLog> logs)
        {
            return null;
        }
    }
}
