/*
 * Holds an instruction operand that is a 32-bit signed integer, written to and read from a binary
 * stream as four bytes.
 */
using System.IO;
using Valtevel.Tools;

namespace Valtevel.Core.Tools.CSharp
{
    public class OperandI: Operand  
    {

        #region Attributes

        public int Value { get; set; }
        #endregion

        #region Constructors

        public OperandI(Instruction instruction) : base(instruction) { }
        #endregion

        #region Public Methods

        /// <summary>
        /// BinaryWriter writes the int as four little-endian bytes, and Parse must read the same
        /// width.
        /// </summary>
        public override void Build(BinaryWriter bw)
        {
            bw.Write(Value);
        }

        public override void Parse(BucketReader br)
        {
            Value = br.ReadInt32();
        }

        public override string ToString() => Value.ToString();
        #endregion
    }

}
