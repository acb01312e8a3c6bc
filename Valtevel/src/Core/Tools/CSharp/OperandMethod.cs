/*
 * Method or constructor operand, kept as a MethodBase: Parse resolves the token within the generic
 * context, and Build writes the MetadataToken back.
 */
using Valtevel.Extensions;
using Valtevel.Tools;
using System.IO;
using System.Reflection;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandMethod : Operand
    {
        public MethodBase Value { get; set; }

        public OperandMethod(Instruction instruction) : base(instruction) { }

        public override void Build(BinaryWriter bw)
        {
            bw.Write(Value.MetadataToken);
        }

        public override void Parse(BucketReader br)
        {
            Value = Module.ResolveMethod(br.ReadInt32(), TypeArguments, MethodArguments);
        }

        public override string ToString()
        {
            // Printed as the declaring type followed by the method's name.
            return Value.DeclaringType.CSharpName() + " " + Value.CSharpName(false);
        }
    }
}
