/*
 * Field operand held as a FieldInfo: Parse resolves the four-byte token within the method's
 * generic context, and Build writes the field's MetadataToken back.
 */
using Valtevel.Extensions;
using Valtevel.Tools;
using System.IO;
using System.Reflection;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandField : Operand
    {
        public FieldInfo Value { get; set; }

        public OperandField(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            bw.Write(Value.MetadataToken);
        }

        public override void Parse(BucketReader br)
        {
            Value = Module.ResolveField(br.ReadInt32(), TypeArguments, MethodArguments);
        }

        /// <summary>
        /// Shown as the declaring type, then the field name.
        /// </summary>
        public override string ToString()
        {
            return Value.DeclaringType.CSharpName() + " " + Value.CSharpName();
        }
    }
}
