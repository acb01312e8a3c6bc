using System.Collections.Generic;

namespace Telveren.TMS.Desktop.Model.Belatron
{
    /// <summary>
    /// The info events chargers have logged: each info id read from a charger's event log with the text
    /// the charger gave for it.
    /// </summary>
    public static class ChargerInfoLog
    {
        public static Dictionary<string, string> List { get; } = new Dictionary<string, string>();

        /// <summary>Takes the info entries of an event log; an id keeps the first text it came with.</summary>
        public static void Add(IEnumerable<EventLogEntry> entries)
        {
            foreach (var entry in entries ?? new List<EventLogEntry>())
            {
                if (entry.Class == EventLogEntry.Classification.Info && entry.Id != null && !List.ContainsKey(entry.Id))
                {
                    List.Add(entry.Id, entry.Description);
                }
            }
        }
    }
}
