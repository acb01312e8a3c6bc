/*
 * Switch operand: a case count followed by four-byte offsets relative to the operand's end, held
 * as absolute offsets in Cases.
 */
using Valtevel.Tools;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandSwitch : Operand
    {
        /// <summary>
        /// Entry 0 is the fall-through instruction, so case i sits at index i+1.
        /// </summary>
        public List<Instruction> Targets
        {
            get
            {
                List<Instruction> list = new List<Instruction>();
                list.Add(Instruction.Next);
                list.AddRange(Cases.Select(c => Body.Instructions[c]));
                return list;
            }
        }

        public OperandSwitch(Instruction instruction) : base(instruction) { }
        public int[] Cases { get; set; }

        public override void Build(BinaryWriter bw)
        {
            bw.Write(Cases.Length);
            // End of the operand is the count plus one int per case: OperandOffset 10 with 3 cases
            // gives 26, so a target of 40 writes 14.
            int baseLocation = OperandOffset + 4 * (1 + Cases.Length);
            foreach (int target in Cases)
            {
                bw.Write(target - baseLocation);
            }
        }

        public override void Parse(BucketReader br)
        {
            Cases = new int[br.ReadInt32()];
            for (int i = 0; i < Cases.Length; i++)
            {
                Cases[i] = br.ReadInt32();
            }
            // Position after all the reads is the operand's end, the same base that Build uses.
            for (int i = 0; i < Cases.Length; i++)
            {
                Cases[i] = Cases[i] + (int)br.Position;
            }
        }

        public override string ToString()
        {
            return "";
        }
    }
}
