/*
 * Base for a decoded IL operand: subclasses read their bytes in Parse and write them in Build,
 * reaching module and generic context through the owning Instruction's Body.
 */
using System;
using System.IO;
using Valtevel.Tools.Syntax;
using Valtevel.Tools;
using System.Reflection;

namespace Valtevel.Core.Tools.CSharp
{
    public abstract class Operand : IToken
    {
        /// <summary>
        /// Where the operand bytes begin, just past the opcode: a two-byte opcode at offset 8 gives
        /// 10.
        /// </summary>
        public int OperandOffset
        {
            get { return Instruction.Offset + Instruction.OpCode.Size; }
        }

        public Module Module
        {
            get { return this.Body.Module; }
        }

        public Type[] TypeArguments
        {
            get { return this.Body.TypeArguments; }
        }

        public Type[] MethodArguments
        {
            get { return this.Body.MethodArguments; }
        }

        public MethodBodyAnalysis Body
        {
            get { return Instruction.Body; }
        }

        public Instruction Instruction { get; set; }

        public Operand(Instruction instruction)
        {
            this.Instruction = instruction;
        }

        public abstract void Build(BinaryWriter bw);
        public abstract void Parse(BucketReader br);
    }
}
