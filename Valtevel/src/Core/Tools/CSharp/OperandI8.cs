/*
 * Eight-byte integer operand, read and written as a raw long and shown in decimal.
 */
using Valtevel.Tools;
using System.IO;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandI8 : Operand
    {
        public long Value { get; set; }
        public OperandI8(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            // Value is a long, so this writes eight bytes, matching Parse.
            bw.Write(Value);
        }

        public override void Parse(BucketReader br)
        {
            Value = br.ReadInt64();
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
