/*
 * Exception that carries an ObjectLock; each constructor stores the given lock in ObjectLock.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Tools;
using System;
using System.Data.SQLite;
using System.Web;

namespace Valtevel.Core.Model
{
    public class LockException : Exception
    {
        public ObjectLock ObjectLock { get; set; }
        /// <summary>
        /// Passes an empty message, not null, to the base constructor.
        /// </summary>
        public LockException(ObjectLock objectLock) : base("") { ObjectLock = objectLock; }
        public LockException(ObjectLock objectLock, string message) : base(message) { ObjectLock = objectLock; }
        public LockException(ObjectLock objectLock, string message, Exception innerException) : base(message, innerException) { ObjectLock = objectLock; }
    }
}
