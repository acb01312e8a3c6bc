/*
 * Email states with fixed numbers 0 to 4, from queued through sent, error or imported.
 */
using System.Collections.Generic;

namespace Valtevel.Core.Model
{
    public enum EmailStatus
    {
        Queue = 0,
        New = 1,
        Sent = 2,
        Error = 3,
        OutlookImport = 4
    }
}
