/*
 * Holds an instruction operand stored as an unsigned 16-bit value, taking two bytes in the stream.
 */
using System.IO;
using Valtevel.Tools;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandVar: Operand
    {
        public ushort Value { get; set; }

        public OperandVar(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw) 
        {
            bw.Write(Value);
        }
   
        public override void Parse(BucketReader br)
        {
            // Reads two bytes, matching the width that Build writes.
            Value = br.ReadUInt16();
        }
        

        public override string ToString() => Value.ToString();
    }
}
