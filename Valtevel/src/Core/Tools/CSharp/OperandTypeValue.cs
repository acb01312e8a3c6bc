/*
 * Type-token operand: Parse resolves the token to a Type with the method's generic arguments,
 * Build writes its MetadataToken, and ToString prints its C# name.
 */
using Valtevel.Extensions;
using Valtevel.Tools;
using System;
using System.IO;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandTypeValue : Operand
    {
        public Type Value { get; set; }

        public OperandTypeValue(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            bw.Write(Value.MetadataToken);
        }

        public override void Parse(BucketReader br)
        {
            Value = Module.ResolveType(br.ReadInt32(), TypeArguments, MethodArguments);
        }

        public override string ToString()
        {
            // A null name prints as an empty string.
            return Value.CSharpName() ?? "";
        }
    }
}
