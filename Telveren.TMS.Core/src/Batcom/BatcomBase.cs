/*
 * Represents a command-framed message made of a command byte, a length byte and a nested message
 * payload. Length is filled in just before serialization. Parse accepts a buffer only when its
 * first byte equals the CMD already set on the instance and the buffer is at least as long as its
 * second byte. It then hands the buffer to the base parser.
 */
using Telveren.TMS.Core.Message;

namespace Telveren.TMS.Core.Batcom
{
    public class BatcomBase : MessageObject
    {
        [MsgPart]
        public byte CMD { get; set; }

        [MsgPart(BeforeSerialzeFunc = "CalcSize")]
        public byte Length { get; set; }

        [MsgPart]
        public MessageObject Data { get; set; }

        public void CalcSize()
        {
            // Size comes from the base class, and the byte cast keeps only the low 8 bits, so a
            // size of 300 would be stored as 44.
            Length = (byte)Size;
        }

        public T GetData<T>()
        {
            // The cast goes through object so any T can be requested; a mismatched type fails only
            // at runtime.
            return (T)(object)Data;
        }

        public BatcomBase()
        {
            CMD = 0x00;
            Data = null;
        }

        public BatcomBase(byte cmd)
        {
            CMD = cmd;
            Data = null;
        }

        public BatcomBase(byte cmd, MessageObject data)
        {
            CMD = cmd;
            Data = data;
        }

        public override bool Parse(byte[] array)
        {
            bool ergbool = false;
            if ( (array.Length >= 2) && (this.CMD == array[0]) && (array.Length >= array[1]) )
            {
                ergbool = base.Parse (array);
            }
            return ergbool;
        }

        public override string ToString()
        {
            return this.GetType().Name + "(CMD: " + this.CMD + " - Lenght: " + this.Length + " - Data: " + (this.Data == null ? "#NULL#" : this.Data.ToString()) + ")";
        }
    }
}
