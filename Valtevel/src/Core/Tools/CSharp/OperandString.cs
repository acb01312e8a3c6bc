/*
 * String literal operand: Parse turns the four-byte token into text via Module.ResolveString,
 * Build throws NotSupportedException, and ToString wraps the text in double quotes without
 * escaping.
 */
using Valtevel.Tools;
using System;
using System.IO;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandString : Operand
    {
        public string Value { get; set; }

        public OperandString(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            throw new NotSupportedException();
        }

        public override void Parse(BucketReader br)
        {
            Value = Module.ResolveString(br.ReadInt32());
        }

        public override string ToString()
        {
            return "\"" + Value + "\"";
        }
    }
}
