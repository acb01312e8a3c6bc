using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace Valtevel.Core.Tools.CSharp
{
    /// <summary>
    /// A part of the method body that can be read from IL bytes and written back.
    /// </summary>
    public interface IToken
    {
        void Build(BinaryWriter bw);
        void Parse(BucketReader br);
    }

    /// <summary>
    /// Reads IL bytes; PeekChar gives the next byte (not a decoded char) or -1 at the end.
    /// </summary>
    public class BucketReader : BinaryReader
    {
        public BucketReader(Stream stream) : base(stream) { }

        public static BucketReader Create(byte[] data) => new BucketReader(new MemoryStream(data, false));

        public long Position => BaseStream.Position;

        public override int PeekChar() => BaseStream.Position < BaseStream.Length ? GetByteAt(BaseStream.Position) : -1;

        int GetByteAt(long pos)
        {
            int b = BaseStream.ReadByte();
            BaseStream.Position = pos;
            return b;
        }

        /// <summary>
        /// Reads one byte; past the end an EndOfStreamException is thrown.
        /// </summary>
        public byte ExpectRead()
        {
            int b = BaseStream.ReadByte();
            if (b < 0) throw new EndOfStreamException("Unexpected end of the IL code at " + BaseStream.Position);
            return (byte)b;
        }
    }

    /// <summary>
    /// A try, catch, when or finally block of a method body (IL offsets).
    /// </summary>
    public class Context
    {
        public string Name { get; set; }
        public int Start { get; set; }
        public int Length { get; set; }
        public int End => Start + Length;
        public ExceptionHandlingClause Clause { get; set; }

        /// <summary>
        /// The caught type of a typed catch block, else null.
        /// </summary>
        public Type CatchType => Name == "Catch" && Clause?.Flags == ExceptionHandlingClauseOptions.Clause ? Clause.CatchType : null;

        public override string ToString() => $"{Name} {Start:X4}-{End:X4}";
    }

    /// <summary>
    /// A piece of generated C# code: a text, or a sequence of elements, each tied to the
    /// instruction it comes from. ToString gives the code.
    /// </summary>
    public class CodeElement
    {
        public Instruction Instruction { get; set; }
        public string Text { get; set; }
        public List<CodeElement> Elements { get; } = new List<CodeElement>();

        public CodeElement() { }

        public CodeElement(Instruction instruction)
        {
            Instruction = instruction;
        }

        public CodeElement(Instruction instruction, string text) : this(instruction)
        {
            Text = text;
        }

        public static CodeElement Create(Instruction instruction, string text = null) => new CodeElement(instruction, text);

        /// <summary>
        /// text, then the operand: "return x", "(int)x".
        /// </summary>
        public static CodeElement RightUni(Instruction instruction, string text, CodeElement operand, string open = null, string close = null)
            => Join(instruction, new CodeElement(instruction, text), Wrap(instruction, operand, open, close));

        /// <summary>
        /// The operand, then text: "x.Field", "x == null".
        /// </summary>
        public static CodeElement LeftUni(Instruction instruction, string text, CodeElement operand, string open = null, string close = null)
            => Join(instruction, Wrap(instruction, operand, open, close), new CodeElement(instruction, text));

        /// <summary>
        /// left, text, right: "a + b"; open/close wrap the whole expression.
        /// </summary>
        public static CodeElement Bilateral(Instruction instruction, string text, CodeElement left, CodeElement right, string open = null, string close = null)
            => Wrap(instruction, Join(instruction, left, new CodeElement(instruction, text), right), open, close);

        static CodeElement Join(Instruction instruction, params CodeElement[] parts)
        {
            var res = new CodeElement(instruction);
            foreach (var p in parts) res.Add(p);
            return res;
        }

        static CodeElement Wrap(Instruction instruction, CodeElement inner, string open, string close)
            => open == null && close == null ? inner : Join(instruction, new CodeElement(instruction, open), inner, new CodeElement(instruction, close));

        public void Add(CodeElement element)
        {
            if (element != null) Elements.Add(element);
        }

        public override string ToString()
        {
            var sb = new StringBuilder(Text ?? "");
            foreach (var e in Elements) sb.Append(e);
            return sb.ToString();
        }
    }

    static class CodeTools
    {
        /// <summary>
        /// Compiler-made methods (lambdas, anonymous methods) have names starting with '&lt;'.
        /// </summary>
        public static bool IsAnonymous(this MethodBase method)
            => method.Name.StartsWith("<") || method.IsDefined(typeof(CompilerGeneratedAttribute), false) && method.Name.Contains("<");

        public static bool None<T>(this IEnumerable<T> items) => !items.Any();
    }
}
