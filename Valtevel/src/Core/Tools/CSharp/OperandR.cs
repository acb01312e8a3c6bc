/*
 * Defines two floating-point operand kinds: OperandShortR carries a 4-byte single and OperandR an
 * 8-byte double. In each, Build and Parse use the same width so the byte stream stays aligned.
 */
using System.IO;
using Valtevel.Tools;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandShortR: Operand
    {
        public float Value { get; set; }
        public OperandShortR(Instruction instruction) : base(instruction) { }
        public override void Build(BinaryWriter bw) 
        {
            bw.Write(Value);
        }
   
        public override void Parse(BucketReader br)
        {
            Value = br.ReadSingle();
        }

        /// <summary>
        /// Formatting uses the current culture, so the decimal separator can differ between
        /// machines.
        /// </summary>
        public override string ToString() => Value.ToString();
    }

    public class OperandR : Operand
    {
        public double Value { get; set; }
        public OperandR(Instruction instruction) : base(instruction) { }
        public override void Build(BinaryWriter bw) 
        {
            bw.Write(Value);
        }
   
        public override void Parse(BucketReader br)
        {
            Value = br.ReadDouble();
        }

        public override string ToString() => Value.ToString();
    }
}
