/*
 * Contract for a named object listing its plan entries between two dates.
 */
using System;
using System.Collections.Generic;

namespace Valtevel.Gui.Controls.Planning
{
    public interface IPlanObject
    {
        string Name { get; }

        IEnumerable<IPlanEntry> GetEntries(DateTime from, DateTime to);
    }
}
