using System;

namespace Valtevel.Web
{
    /// <summary>
    /// Sessions will be on memory or as persistent Session-Objects
    /// </summary>
    public enum SessionMode
    {
        /// <summary>
        /// Memory sessions are lost on restart; Database sessions are stored.
        /// </summary>
        Memory,
        Database
    }
}
