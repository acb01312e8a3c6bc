/*
 * One-byte operand, read and written unchanged and shown in decimal, unlike the hex form used by
 * the other one-byte operands.
 */
using Valtevel.Tools;
using System.IO;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandShortVar : Operand
    {
        public byte Value { get; set; }
        public OperandShortVar(Instruction instruction) : base(instruction) { }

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
            return Value.ToString();
        }
    }
}
