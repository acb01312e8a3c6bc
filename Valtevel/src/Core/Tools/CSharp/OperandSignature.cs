/*
 * Signature operand: Parse resolves the four-byte token to the raw signature bytes via
 * Module.ResolveSignature, Build throws NotSupportedException, and ToString prints a fixed
 * placeholder.
 */
using Valtevel.Tools;
using System;
using System.IO;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandSignature : Operand
    {
        public byte[] Value { get; set; }

        public OperandSignature(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            throw new NotSupportedException();
        }

        public override void Parse(BucketReader br)
        {
            Value = Module.ResolveSignature(br.ReadInt32());
        }

        public override string ToString()
        {
            return "#SIGNATURE#";
        }
    }
}
