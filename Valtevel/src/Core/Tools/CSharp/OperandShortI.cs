/*
 * One unsigned byte operand, read and written as-is and shown as two hex digits after a 0x prefix,
 * so 10 prints as 0x0A.
 */
using Valtevel.Tools;
using System.IO;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandShortI : Operand
    {
        public byte Value { get; set; }
        public OperandShortI(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            bw.Write(Value);
        }

        public override void Parse(BucketReader br)
        {
            Value = br.ReadByte();
        }

        public override string ToString()
        {
            return "0x" + Value.ToString("X2");
        }
    }
}
