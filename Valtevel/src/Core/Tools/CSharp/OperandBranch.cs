/*
 * Branch operands that store an absolute TargetOffset but encode it relative to the end of the
 * operand, as either four bytes or one signed byte.
 */
using Valtevel.Tools;
using System.IO;
using System.Reflection.Emit;

namespace Valtevel.Core.Tools.CSharp
{
    public abstract class OperandBranch : Operand
    {
        public int TargetOffset { get; set; }

        public Instruction Target
        {
            get
            {
                return Body.Instructions[TargetOffset];
            }
        }

        public OperandBranch(Instruction instruction) : base(instruction) { }

        /// <summary>
        /// Unconditional branches draw ┐ going forward or ┘ going backward; conditional ones draw ┬
        /// or ┴, where forward means the target lies past this instruction's offset.
        /// </summary>
        public override string ToString()
        {
            return (Instruction.OpCode.FlowControl == FlowControl.Branch ?
                (Instruction.Offset < TargetOffset ? "┐" : "┘") :
                (Instruction.Offset < TargetOffset ? "┬" : "┴")
            ) + " " + Target.ShortDescription;
        }
    }

    public class OperandBrTarget : OperandBranch
    {
        public OperandBrTarget(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            bw.Write(TargetOffset - (OperandOffset + 4));
        }

        public override void Parse(BucketReader br)
        {
            // Relative offsets count from the end of the four-byte operand: OperandOffset 1 and a
            // read of 5 give target 10.
            TargetOffset = br.ReadInt32() + OperandOffset + 4;
        }
    }

    public class OperandShortBrTarget : OperandBranch
    {
        public OperandShortBrTarget(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            // The same rule with a one-byte operand: OperandOffset 1 and target 10 write 8.
            bw.Write((sbyte)(TargetOffset - (OperandOffset + 1)));
        }

        public override void Parse(BucketReader br)
        {
            TargetOffset = br.ReadSByte() + OperandOffset + 1;
        }
    }
}
