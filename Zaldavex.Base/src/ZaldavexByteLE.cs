using System;

namespace Zaldavex.Base
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ZaldavexByteLE : ZaldavexByte
    {
        /// <summary>
        /// Only sets the endianness flag; all other behaviour comes from ZaldavexByte.
        /// </summary>
        public ZaldavexByteLE()
        {
            this.IsLittleEndian = true;
        }
    }
}
