/*
 * Records an error message together with a list of frames, each naming an object, a byte offset
 * and an optional property. AddFrame appends frames in call order. ToString prints them in reverse
 * order, joined by "->", then the message and the offset of the first frame added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zaldavex.Base
{
    public class ZaldavexError
    {
        public string Message { get; set; } = null;
        public List<ZaldavexFrame> Frames = new List<ZaldavexFrame>();

        public Exception Exception { get; set; } = null;
        
        public ZaldavexError()
        {
        }

        public ZaldavexError(string message)
        {
            this.Message = message;
        }

        /// <summary>
        /// The property is optional; when it is omitted the frame prints #NULL# for it.
        /// </summary>
        public void AddFrame(ZaldavexObject obj, int offset, PropertyInfo propertyInfo = null)
        {
            this.Frames.Add(new ZaldavexFrame(obj, offset, propertyInfo));
        }

        public override string ToString()
        {
            // For example, frames A.X then B.Y, with A at offset 5, print as "B: Y->A: X: msg(Pos:
            // 5)". With no frames the position is blank.
            return string.Join("->", this.Frames.Select(f => f.ToString()).Reverse()) + ": " + this.Message + "(Pos: " + this.Frames.FirstOrDefault()?.Offset + ")";
        }
    }
    public class ZaldavexFrame
    {
        public object Obj { get; set; }
        public int Offset { get; set; }
        public PropertyInfo PropertyInfo { get; set; } = null;
        public ZaldavexFrame() : this(null, 0, null)
        {}

        public ZaldavexFrame(object obj, int offset) : this(obj, offset, null)
        {
        }

        public ZaldavexFrame(object obj, int offset, PropertyInfo propertyInfo)
        {
            this.Obj = obj;
            this.Offset = offset;
            this.PropertyInfo = propertyInfo;
        }
        public override string ToString()
        {
            // Prints the object's runtime type name, not its value, and falls back to #NULL# for a
            // missing object or property.
            return (this.Obj?.GetType().Name ?? "#NULL#") + ": " + (this.PropertyInfo?.Name ?? "#NULL#");
        }
    }
}
