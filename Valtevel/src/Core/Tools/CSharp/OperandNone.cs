/*
 * Operand for opcodes with no operand bytes: Parse and Build touch no stream, and ToString gives
 * an empty string.
 */
using Valtevel.Tools;
using System.IO;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandNone : Operand
    {
        public OperandNone(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw) { }

        public override void Parse(BucketReader br) { }

        public override string ToString()
        {
            return "";
        }
    }
}
