/*
 * Operand whose token may name any member kind: Parse resolves it through Module.ResolveMember
 * with the method's generic arguments, and Build writes its MetadataToken back.
 */
using Valtevel.Extensions;
using Valtevel.Tools;
using System;
using System.IO;
using System.Reflection;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandMember : Operand
    {
        public MemberInfo Value { get; set; }
        public OperandMember(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            bw.Write(Value.MetadataToken);
        }

        public override void Parse(BucketReader br)
        {
            Value = Module.ResolveMember(br.ReadInt32(), TypeArguments, MethodArguments);
        }

        public override string ToString()
        {
            // Types print by name alone; other members get their declaring type as a prefix.
            if (Value is Type)
                return Value.CSharpName();
            return Value.DeclaringType.CSharpName() + " " + Value.CSharpName();
        }
    }
}
