using System;

namespace Valtevel.Core.Tools
{
    /// <summary>
    /// Reports faults of the program itself (e.g. a wrong mapping, an unexpected exception). Here
    /// the report goes to the log; there is no outside report service.
    /// </summary>
    public static class CodeReportTools
    {
        public static void Report(string message)
        {
            Report(null, message);
        }

        /// <summary>
        /// Returns whether the report was written.
        /// </summary>
        public static bool Report(Exception exception = null, string miscInfo = null)
        {
            var logger = Globals.Logger;
            if (logger == null) return false;
            if (miscInfo != null) logger.Warn("Code", miscInfo);
            if (exception != null) logger.LogException("Code", exception);
            return true;
        }
    }
}
