/*
 * One signed byte operand, read and written as-is; it prints as two hex digits with negatives in
 * two's complement, so -1 shows as 0xFF.
 */
using Valtevel.Tools;
using System.IO;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandShortS : Operand
    {
        public sbyte Value { get; set; }
        public OperandShortS(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            bw.Write(Value);
        }

        public override void Parse(BucketReader br)
        {
            Value = br.ReadSByte();
        }

        public override string ToString()
        {
            return "0x" + Value.ToString("X2");
        }
    }
}
