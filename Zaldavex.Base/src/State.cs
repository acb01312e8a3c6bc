/*
 * Tracks whether parsing still succeeds and collects errors, each error carrying the frames that
 * locate it.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Zaldavex.Base
{
    public class State
    {
        public bool Result { get; set; } = true;
        public ZaldavexError LastError { get; set; } = null;
        public List<ZaldavexError> Errors { get; set; } = new List<ZaldavexError>();

        public void AddError(ZaldavexError zaldavexError)
        {
            LastError = zaldavexError;
            Errors.Add(zaldavexError);
        }

        public void AddError(string message)
        {
            AddError(new ZaldavexError(message));
        }

        /// <summary>
        /// Attaches the frame to LastError, so AddError must come first. Converters call AddFrame
        /// right after AddError, and enclosing objects append further frames to that same error.
        /// </summary>
        public void AddFrame(object obj, int offset, PropertyInfo propertyInfo = null)
        {
            LastError.Frames.Add(new ZaldavexFrame(obj, offset, propertyInfo));
        }
    }
}
