/*
 * Models one CIL instruction inside an analysed method body. Parse decodes an opcode and its
 * operand from a reader, and Build writes the same bytes back out. InitFlowControl links the
 * instruction to its neighbours and branch targets to form a control-flow graph. CreateSinks and
 * CreateSources turn the opcode's stack pops and pushes into Sink and Source objects, and
 * CreatePaths then attaches one Path to each sink. CreateCode renders the instruction as C#-like
 * text by recursing into the code of its sinks. The calls must follow that order, because every
 * later step reads the Operand, Next, Sinks or Sources that an earlier step sets.
 */
using Valtevel.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

using Valtevel.Tools;
using Valtevel.Tools.Syntax;

using BindingFlags = System.Reflection.BindingFlags;
using StackBehaviour = System.Reflection.Emit.StackBehaviour;
using FlowControl = System.Reflection.Emit.FlowControl;
using MethodInfo = System.Reflection.MethodInfo;
using ConstructorInfo = System.Reflection.ConstructorInfo;
using BinaryWriter = System.IO.BinaryWriter;
using Environment = System.Environment;

namespace Valtevel.Core.Tools.CSharp
{
    /// <summary>
    /// Holds the decoded opcode and operand plus graph state. Parse sets OpCode, Operand and
    /// Offset. InitFlowControl sets From, To, Prev, Next and Meta. CreateSinks, CreateSources and
    /// CreatePaths set Sinks, Sources and Pathes.
    /// </summary>
    public class Instruction : IToken
    {
        /// <summary>
        /// Reader position at which the opcode byte starts, recorded by Parse before anything is
        /// read; LineNumber prints it.
        /// </summary>
        public int Offset { get; set; }
        /// <summary>
        /// Concrete subclass chosen by Parse from OpCode.OperandType; the casting accessors at the
        /// end of the class expect a particular subclass here.
        /// </summary>
        public Operand Operand { get; set; }
        public OpCode OpCode { get; set; }
        /// <summary>
        /// Source of MethodBase and of the parameter and local name tables used by PopTypes,
        /// CreateCode and the name helpers.
        /// </summary>
        public MethodBodyAnalysis Body { get; set; }
        /// <summary>
        /// Instructions where Execution can come from
        /// </summary>
        public HashSet<Instruction> From { get; set; } = new HashSet<Instruction>();
        /// <summary>
        /// Instructions where Execution can go
        /// Only ThrowException or HardReturn has zero Sinks
        /// </summary>
        public HashSet<Instruction> To { get; set; } = new HashSet<Instruction>();
        /// <summary>
        /// Replaced by CreatePaths with a copy of the list it returns, one Path per sink.
        /// </summary>
        public List<Path> Pathes { get; set; } = new List<Path>();

        /// <summary>
        /// Builds the two opcode lookup tables once, by reflecting over the public fields of
        /// OpCodes. One-byte opcodes are stored under their value, and two-byte opcodes under their
        /// second byte. Slots that no opcode fills keep default(OpCode). Any exception is
        /// swallowed, which can leave the tables only partly filled.
        /// </summary>
        static Instruction()
        {
            try
            {
                // 256 slots each, so any byte read from the stream is a valid index.
                SingleByteOpCodes = new OpCode[0x100];
                MultiByteOpCodes = new OpCode[0x100];

                FieldInfo[] fields = typeof(OpCodes).GetFields();
                for (int i = 0; i < fields.Length; i++)
                {
                    FieldInfo field = fields[i];
                    // Only fields of type OpCode are taken, so any other public field would be
                    // skipped.
                    if (field.FieldType == typeof(OpCode))
                    {
                        OpCode code = (OpCode)field.GetValue(null);
                        // Example: ldarg.0 is one byte with value 0x02, so it goes to
                        // SingleByteOpCodes[2]; ceq is encoded FE 01, so it goes to
                        // MultiByteOpCodes[0x01].
                        if (code.Size == 1)
                            SingleByteOpCodes[code.Value] = code;
                        else MultiByteOpCodes[code.Value & 0xFF] = code;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Binds the instruction to its body; OpCode and Operand stay unset until Parse runs or a
        /// caller assigns them.
        /// </summary>
        public Instruction(MethodBodyAnalysis body)
        {
            Body = body;
        }

        /// <summary>
        /// Returns at most one type. A MethodInfo with a non-void return gives that return type, a
        /// void method gives an empty list, a constructor gives its ReflectedType, and any other
        /// MethodBase gives an empty list.
        /// </summary>
        public static List<Type> GetReturnType(MethodBase mb)
        {
            List<Type> list = new List<Type>();

            if (mb is MethodInfo mi)
            {
                if (mi.ReturnType != typeof(void))
                    list.Add(mi.ReturnType);
            }
            else if (mb is ConstructorInfo ci)
            {
                list.Add(ci.ReflectedType);
            }

            return list;
        }
        /// <summary>
        /// One entry per stack slot the opcode consumes. Fixed-count pop behaviours only record how
        /// many slots they take, each as typeof(object). Only Varpop derives real types, and any
        /// unlisted behaviour throws.
        /// </summary>
        public List<Type> PopTypes
        {
            get
            {
                List<Type> types = new List<Type>();

                switch (OpCode.StackBehaviourPop)
                {
                    case StackBehaviour.Pop0:
                        break;
                    case StackBehaviour.Pop1:
                    case StackBehaviour.Popi:
                    case StackBehaviour.Popref:
                        types.Add(typeof(object));
                        break;
                    case StackBehaviour.Pop1_pop1:
                    case StackBehaviour.Popi_pop1:
                    case StackBehaviour.Popi_popi:
                    case StackBehaviour.Popi_popi8:
                    case StackBehaviour.Popi_popr4:
                    case StackBehaviour.Popi_popr8:
                    case StackBehaviour.Popref_pop1:
                    case StackBehaviour.Popref_popi:
                        types.Add(typeof(object));
                        types.Add(typeof(object));
                        break;
                    case StackBehaviour.Popi_popi_popi:
                    case StackBehaviour.Popref_popi_popi:
                    case StackBehaviour.Popref_popi_popi8:
                    case StackBehaviour.Popref_popi_popr4:
                    case StackBehaviour.Popref_popi_popr8:
                    case StackBehaviour.Popref_popi_popref:
                    case StackBehaviour.Popref_popi_pop1:
                        types.Add(typeof(object));
                        types.Add(typeof(object));
                        types.Add(typeof(object));
                        break;
                    case StackBehaviour.Varpop:
                        // ret pops the enclosing method's return value, so its count comes from
                        // Body.MethodBase rather than from an operand.
                        if (OpCode == OpCodes.Ret)
                        {
                            // A constructor returns void, so a ret in a constructor body pops
                            // nothing.
                            if (Body.MethodBase is MethodInfo)
                                types.AddRange(GetReturnType(Body.MethodBase));
                        }
                        else if (Operand is OperandMethod om)
                        {
                            // Calls and newobj pop one slot per entry that GetParameterVariables
                            // reports for the callee, typed by Item2. A Varpop opcode whose
                            // operand is not an OperandMethod (calli has a signature operand, for
                            // example) yields an empty list.
                            types.AddRange(MethodBodyAnalysis.GetParameterVariables(om.Value)
                                .Select(t => t.Item2));
                        }
                        break;
                    default:
                        throw new Exception("Unknown Pop Type");
                }

                return types;
            }
        }
        /// <summary>
        /// One entry per stack slot the opcode produces, with typeof(object) for fixed pushes. It
        /// throws on unlisted behaviours.
        /// </summary>
        public List<Type> PushTypes
        {
            get
            {
                List<Type> types = new List<Type>();

                // Push1_push1 (dup) yields two entries. Varpush yields the callee's return type,
                // none for void or for a constructor call.
                switch (OpCode.StackBehaviourPush)
                {
                    case StackBehaviour.Push0:
                        break;
                    case StackBehaviour.Push1:
                    case StackBehaviour.Pushi:
                    case StackBehaviour.Pushi8:
                    case StackBehaviour.Pushr4:
                    case StackBehaviour.Pushr8:
                    case StackBehaviour.Pushref:
                        types.Add(typeof(object));
                        break;
                    case StackBehaviour.Push1_push1:
                        types.Add(typeof(object));
                        types.Add(typeof(object));
                        break;
                    case StackBehaviour.Varpush:
                        if (Operand is OperandMethod om && !(om.Value is ConstructorInfo))
                        {
                            // GetReturnType gives nothing for a void callee, so such a call
                            // creates no Source.
                            types.AddRange(GetReturnType(om.Value));
                        }
                        break;
                    default:
                        throw new Exception("Unknown Push Type");
                }

                return types;
            }
        }
        public Instruction Meta { get; set; }

        public Instruction Prev { get; set; }

        public Instruction Next { get; set; }

        /// <summary>
        /// Writes the opcode and then lets the operand write its own bytes. The byte layout mirrors
        /// Parse, so parsing an instruction and building it again reproduces its encoding. Operand
        /// must already be set.
        /// </summary>
        public void Build(BinaryWriter bw)
        {
            if (OpCode.Size == 1)
                bw.Write((byte)OpCode.Value);
            else
            {
                // A two-byte opcode goes out as the 0xFE prefix followed by its low byte, for
                // example ceq as FE 01.
                bw.Write(MultiByteOpCodePrefix);
                bw.Write((byte)(OpCode.Value & 0xFF));
            }

            Operand.Build(bw);
        }
        /// <summary>
        /// Reads one instruction at the reader's current position and leaves the reader just after
        /// its operand. A byte that no table slot knows resolves to default(OpCode), whose
        /// OperandType then decides which operand is read.
        /// </summary>
        public void Parse(BucketReader br)
        {
            // Captured before reading, so Offset points at the prefix byte when the opcode has
            // one.
            Offset = (int)br.Position;
            byte opCode = br.ExpectRead();
            if (opCode != MultiByteOpCodePrefix)
                OpCode = SingleByteOpCodes[opCode];
            else
            {
                opCode = br.ExpectRead();
                OpCode = MultiByteOpCodes[opCode];
            }

            switch (OpCode.OperandType)
            {
                case OperandType.InlineNone:
                    Operand = new OperandNone(this);
                    break;
                case OperandType.InlineSwitch:
                    Operand = new OperandSwitch(this);
                    break;
                case OperandType.ShortInlineBrTarget:
                    Operand = new OperandShortBrTarget(this);
                    break;
                case OperandType.InlineBrTarget:
                    Operand = new OperandBrTarget(this);
                    break;
                case OperandType.ShortInlineI:
                    // ldc.i4.s gets the signed-byte operand so that negative constants survive,
                    // for example byte 0xFF reads as -1. Other ShortInlineI opcodes get the
                    // unsigned form.
                    Operand = OpCode == OpCodes.Ldc_I4_S ? (Operand)new OperandShortS(this) : new OperandShortI(this);
                    break;
                case OperandType.InlineI:
                    Operand = new OperandI(this);
                    break;
                case OperandType.ShortInlineR:
                    Operand = new OperandShortR(this);
                    break;
                case OperandType.InlineR:
                    Operand = new OperandR(this);
                    break;
                case OperandType.InlineI8:
                    Operand = new OperandI8(this);
                    break;
                case OperandType.InlineSig:
                    Operand = new OperandSignature(this);
                    break;
                case OperandType.InlineString:
                    Operand = new OperandString(this);
                    break;
                case OperandType.InlineTok:
                    Operand = new OperandMember(this);
                    break;
                case OperandType.InlineType:
                    Operand = new OperandTypeValue(this);
                    break;
                case OperandType.InlineMethod:
                    Operand = new OperandMethod(this);
                    break;
                case OperandType.InlineField:
                    Operand = new OperandField(this);
                    break;
                case OperandType.ShortInlineVar:
                    Operand = new OperandShortVar(this);
                    break;
                case OperandType.InlineVar:
                    Operand = new OperandVar(this);
                    break;
                default:
                    // Any operand type not listed stops parsing with an exception instead of
                    // misreading the following bytes.
                    throw new Exception("Unknown operand type.");
            }
            // The operand consumes its own bytes, which moves the reader to the next instruction.
            Operand.Parse(br);
        }

        public List<Sink> Sinks { get; set; }
        public List<Source> Sources { get; set; }

        /// <summary>
        /// One Source per pushed slot, in push order; dup therefore gets two.
        /// </summary>
        public void CreateSources()
        {
            Sources = PushTypes.Select(t => new Source(this, t)).ToList();
        }

        /// <summary>
        /// The pop list is reversed, so Sinks[0] is the last-listed pop. CreateCode relies on this
        /// order: it treats Sinks[0] as the right or value operand and Sinks[1] or Sinks.Last() as
        /// the left operand or receiver. For a call M(a, b) on obj, Sinks is ordered [b, a, obj].
        /// </summary>
        public void CreateSinks()
        {
            Sinks = PopTypes.Select(t => new Sink(this, t)).Reverse().ToList();
        }

        /// <summary>
        /// Needs CreateSinks to have run, because Sinks is null until then. Each Path starts at
        /// this instruction with Sink and FromSink set to the same sink, and the sink points back
        /// through PathToSource.
        /// </summary>
        public List<Path> CreatePaths()
        {
            List<Path> ret = new List<Path>();

            foreach (Sink sink in Sinks)
            {
                Path pathFab = new Path();
                pathFab.Instruction = this;
                pathFab.Sink = sink;
                pathFab.FromSink = sink;
                sink.PathToSource = pathFab;
                ret.Add(pathFab);
            }

            // Pathes receives its own list, so a caller that changes the returned list does not
            // change Pathes.
            Pathes = new List<Path>(ret);

            return ret;
        }

        /// <summary>
        /// Sets Prev and Next and then adds successor edges according to the opcode's flow kind,
        /// mirroring each edge into the target's From set. Fall-through and Meta kinds need a
        /// non-null next, and branch kinds need their operand's targets already resolved. Return
        /// and throw add no successor.
        /// </summary>
        public void InitFlowControl(Instruction next)
        {
            // A null next, as for the final instruction, leaves Next unchanged; fall-through flow
            // then fails on the null Next.
            if (next != null)
            {
                Next = next;
                next.Prev = this;
            }

            FlowControl flow = OpCode.FlowControl;
            // Calls and break continue with the next instruction just like ordinary opcodes.
            if (flow == FlowControl.Next || flow == FlowControl.Call || flow == FlowControl.Break)
            {
                To.Add(Next);
                Next.From.Add(this);
            }
            else if (flow == FlowControl.Branch)
            {
                // An unconditional branch has only its target as successor and never falls
                // through.
                OperandBranch ob = Operand as OperandBranch;
                To.Add(ob.Target);
                ob.Target.From.Add(this);
            }
            else if (flow == FlowControl.Cond_Branch)
            {
                // Conditional branches and switch keep the fall-through edge as well as every
                // target. Because To and From are sets, a target that equals Next, or a switch
                // case repeated in the table, yields only one edge.
                if (Operand is OperandBranch ob)
                {
                    To.Add(Next);
                    Next.From.Add(this);
                    To.Add(ob.Target);
                    ob.Target.From.Add(this);
                }
                else if (Operand is OperandSwitch os)
                {
                    To.Add(Next);
                    Next.From.Add(this);
                    foreach (Instruction i in os.Targets)
                    {
                        To.Add(i);
                        i.From.Add(this);
                    }
                }
                else throw new NotImplementedException();
            }
            else if (flow == FlowControl.Meta)
            {
                // A prefix opcode such as volatile. or tail. records itself on the following
                // instruction through Meta and flows into it.
                Next.Meta = this;
                To.Add(Next);
                Next.From.Add(this);
            }
            else if (flow == FlowControl.Return || flow == FlowControl.Throw)
            {
                // Do nothing
            }
            else throw new NotImplementedException();
        }

        #region String Output

        /// <summary>
        /// When not blank, the instruction prints as "&lt;value&gt;-Dummy" with "????" as its line
        /// number instead of its opcode and offset.
        /// </summary>
        public string IsExceptionDummy { get; set; }

        public string OpCodeStr
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(IsExceptionDummy))
                {
                    return IsExceptionDummy + "-Dummy";
                }

                // OpCode's string form is its IL name, for example "ldarg.0".
                return "" + OpCode;
            }
        }
        public string StackDescription
        {
            get
            {
                // Shows the stack effect, for example "0012: (x, y) > add > (z)". Empty sink or
                // source lists drop their part, and both lists must have been created first.
                return LineNumber + ": " + (Sinks.Any() ? "(" + string.Join(", ", Sinks.Select(s => s.SourceDescription)) + ") > " : "") + OpCodeStr + (Sources.Any() ? " > (" + string.Join(", ", Sources.Select(s => s.SinkDescription)) + ")" : "");
            }
        }
        public string LineNumber
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(IsExceptionDummy))
                {
                    return "????";
                }

                // The decimal offset is padded to four digits, so 7 gives "0007"; longer offsets
                // such as 12345 are printed whole.
                return "" + Offset.ToString().PadLeft(4, '0');
            }
        }
        public string ShortDescription
        {
            get
            {
                return LineNumber + ": " + OpCodeStr;
            }
        }
        public override string ToString()
        {
            // The short description followed by the operand's own text, separated by one space.
            return string.Format("{0} {1}", ShortDescription, Operand);
        }

        #region meta parameter helpful labes

        /// <summary>
        /// Name lookup by index in the body's parameter table; an index outside the table throws.
        /// </summary>
        public string ParameterName(int number, MethodBase mb = null) => Body.ParameterVariables[number].Item1;
        /// <summary>
        /// Local names and types come from the body's local table by index, so stloc and ldloc
        /// render by name.
        /// </summary>
        public string LocalName(int number) => Body.LocalVariables[number].Item1;
        public Type LocalType(int number) => Body.LocalVariables[number].Item2;

        #endregion

        #endregion

        #region ILCSCode

        /// <summary>
        /// Cache for the element built from dup, so repeated CreateCode calls on the same dup
        /// return that one CodeElement instead of rendering the duplicated expression again.
        /// </summary>
        public CodeElement DupHelper { get; set; }

        /// <summary>
        /// Builds a CodeElement tree for the instruction. It recurses into Sinks[n].CreateCode to
        /// obtain operand expressions and passes down the type the consumer expects. info carries
        /// the type expected by this instruction's own consumer, and it only changes ldc.i4.0 and
        /// ldc.i4.1 into booleans or is passed through. Opcodes without a dedicated branch fall
        /// back to their ToString text.
        /// </summary>
        public CodeElement CreateCode(Type info = null)
        {
            if (OpCode == OpCodes.Nop)
            {
                return CodeElement.Create(this, (string) null);
            }
            else if (OpCode == OpCodes.Ret)
            {
                // A ret with no popped value, or a ret in a constructor, renders as a bare
                // "return".
                if (!Sinks.Any() || !(Body.MethodBase is MethodInfo mi))
                {
                    return CodeElement.Create(this, "return");
                }

                return CodeElement.RightUni(this, "return ", Sinks[0].CreateCode(mi.ReturnType));
            }
            else if (OpCode == OpCodes.Pop)
            {
                // pop renders only the discarded expression, so the value appears as a statement
                // on its own.
                return Sinks[0].CreateCode();
            }
            else if (OpCode == OpCodes.Dup)
            {
                if (DupHelper == null)
                {
                    DupHelper = CodeElement.Create(this);
                    DupHelper.Add(Sinks[0].CreateCode());
                }
                return DupHelper;
            }
            else if (OpCode == OpCodes.Initobj)
            {
                // initobj becomes "<address> = new T()", using the operand type as the hint for
                // the address expression.
                return CodeElement.LeftUni(this, " = new " + Type.GetCSharpName() + "()", Sinks[0].CreateCode(Type));
            }
            else if (OpCode == OpCodes.Isinst)
            {
                return CodeElement.LeftUni(this, " is " + Type.GetCSharpName(), Sinks[0].CreateCode(info));
            }
            else if (OpCode == OpCodes.Box)
            {
                return CodeElement.RightUni(this, "(" + Type.GetCSharpName() + ")", Sinks[0].CreateCode(Type));
            }
            else if (OpCode == OpCodes.Unbox)
            {
                // unbox renders as empty text and drops its operand.
                return CodeElement.Create(this, "");
            }
            else if (OpCode == OpCodes.Unbox_Any)
            {
                return CodeElement.RightUni(this, "(" + Type.GetCSharpName() + ")", Sinks[0].CreateCode(Type));
            }
            else if (OpCode == OpCodes.Ldnull)
            {
                return CodeElement.Create(this, "null");
            }
            else if (OpCode == OpCodes.Ldc_I4_M1)
            {
                return CodeElement.Create(this, "-1");
            }
            else if (OpCode == OpCodes.Ldc_I4_0)
            {
                // The value prints as false when the consumer expects bool. For example, stloc to
                // a bool local passes that local's type, giving "flag = false".
                return CodeElement.Create(this, typeof(bool).IsAssignableFrom(info) ? "false" : "0");
            }
            else if (OpCode == OpCodes.Ldc_I4_1)
            {
                return CodeElement.Create(this, typeof(bool).IsAssignableFrom(info) ? "true" : "1");
            }
            else if (OpCode == OpCodes.Ldc_I4_2)
            {
                return CodeElement.Create(this, "2");
            }
            else if (OpCode == OpCodes.Ldc_I4_3)
            {
                return CodeElement.Create(this, "3");
            }
            else if (OpCode == OpCodes.Ldc_I4_4)
            {
                return CodeElement.Create(this, "4");
            }
            else if (OpCode == OpCodes.Ldc_I4_5)
            {
                return CodeElement.Create(this, "5");
            }
            else if (OpCode == OpCodes.Ldc_I4_6)
            {
                return CodeElement.Create(this, "6");
            }
            else if (OpCode == OpCodes.Ldc_I4_7)
            {
                return CodeElement.Create(this, "7");
            }
            else if (OpCode == OpCodes.Ldc_I4_8)
            {
                return CodeElement.Create(this, "8");
            }
            else if (OpCode == OpCodes.Ldc_I4_S)
            {
                return CodeElement.Create(this, ShortS.ToString());
            }
            else if (OpCode == OpCodes.Ldc_I4)
            {
                return CodeElement.Create(this, Int.ToString());
            }
            else if (OpCode == OpCodes.Ldc_I8)
            {
                return CodeElement.Create(this, Long.ToString());
            }
            else if (OpCode == OpCodes.Ldc_R4)
            {
                return CodeElement.Create(this, Float.ToString());
            }
            else if (OpCode == OpCodes.Ldc_R8)
            {
                return CodeElement.Create(this, Double.ToString());
            }
            else if (OpCode == OpCodes.Ldstr)
            {
                // Only Environment.NewLine sequences inside the string are turned into a \r\n
                // escape before the string is wrapped in quotes.
                return CodeElement.Create(this, "\"" + String.Replace(Environment.NewLine, @"\r\n") + "\"");
            }
            else if (OpCode == OpCodes.Ldarg_0)
            {
                // The name comes straight from the body's parameter table at the same index, so
                // whatever that table holds at slot 0 is shown.
                return CodeElement.Create(this, ParameterName(0));
            }
            else if (OpCode == OpCodes.Ldarg_1)
            {
                return CodeElement.Create(this, ParameterName(1));
            }
            else if (OpCode == OpCodes.Ldarg_2)
            {
                return CodeElement.Create(this, ParameterName(2));
            }
            else if (OpCode == OpCodes.Ldarg_3)
            {
                return CodeElement.Create(this, ParameterName(3));
            }
            else if (OpCode == OpCodes.Ldarg_S)
            {
                return CodeElement.Create(this, ParameterName(ShortVar));
            }
            else if (OpCode == OpCodes.Ldarg)
            {
                return CodeElement.Create(this, ParameterName(UInt));
            }
            else if (OpCode == OpCodes.Ldloc_0)
            {
                return CodeElement.Create(this, LocalName(0));
            }
            else if (OpCode == OpCodes.Ldloc_1)
            {
                return CodeElement.Create(this, LocalName(1));
            }
            else if (OpCode == OpCodes.Ldloc_2)
            {
                return CodeElement.Create(this, LocalName(2));
            }
            else if (OpCode == OpCodes.Ldloc_3)
            {
                return CodeElement.Create(this, LocalName(3));
            }
            else if (OpCode == OpCodes.Ldloc_S)
            {
                return CodeElement.Create(this, LocalName(ShortVar));
            }
            else if (OpCode == OpCodes.Ldloc)
            {
                return CodeElement.Create(this, LocalName(UInt));
            }
            else if (OpCode == OpCodes.Ldsfld)
            {
                return CodeElement.Create(this, FieldInfo.ReflectedType.GetCSharpName() + "." + FieldInfo.Name);
            }
            else if (OpCode == OpCodes.Ldfld)
            {
                return CodeElement.LeftUni(this, "." + FieldInfo.Name, Sinks[0].CreateCode(FieldInfo.FieldType));
            }
            else if (OpCode == OpCodes.Ldloca)
            {
                // Address loads render as the plain local name, with no ref or & marker.
                return CodeElement.Create(this, LocalName(UInt));
            }
            else if (OpCode == OpCodes.Ldloca_S)
            {
                return CodeElement.Create(this, LocalName(ShortVar));
            }
            else if (OpCode == OpCodes.Ldftn)
            {
                if (!MethodBase.IsAnonymous())
                {
                    // A named method target becomes "Type.Name" when static and "this.Name"
                    // otherwise.
                    return CodeElement.Create(this, ((MethodBase.IsStatic ? MethodBase.ReflectedType.GetCSharpName() : "this") + "." + MethodBase.Name));
                }
                else
                {
                    // Anonymous methods get a fixed placeholder text.
                    return new CodeElement(this, "AnonymousMethod(ToDo)");
                }
            }
            else if (OpCode == OpCodes.Stloc_0)
            {
                return CodeElement.RightUni(this, LocalName(0) + " = ", Sinks[0].CreateCode(LocalType(0)));
            }
            else if (OpCode == OpCodes.Stloc_1)
            {
                return CodeElement.RightUni(this, LocalName(1) + " = ", Sinks[0].CreateCode(LocalType(1)));
            }
            else if (OpCode == OpCodes.Stloc_2)
            {
                return CodeElement.RightUni(this, LocalName(2) + " = ", Sinks[0].CreateCode(LocalType(2)));
            }
            else if (OpCode == OpCodes.Stloc_3)
            {
                return CodeElement.RightUni(this, LocalName(3) + " = ", Sinks[0].CreateCode(LocalType(3)));
            }
            else if (OpCode == OpCodes.Stloc_S)
            {
                return CodeElement.RightUni(this, LocalName(ShortVar) + " = ", Sinks[0].CreateCode(LocalType(ShortVar)));
            }
            else if (OpCode == OpCodes.Stloc)
            {
                return CodeElement.RightUni(this, LocalName(UInt) + " = ", Sinks[0].CreateCode(LocalType(UInt)));
            }
            else if (OpCode == OpCodes.Stsfld)
            {
                return CodeElement.RightUni(this, FieldInfo.ReflectedType.GetCSharpName() + "." + FieldInfo.Name + " = ", Sinks[0].CreateCode(FieldInfo.FieldType));
            }
            else if (OpCode == OpCodes.Stfld)
            {
                // Sinks[1] is the object and Sinks[0] the stored value, giving "obj.Field =
                // value".
                return CodeElement.Bilateral(this, "." + FieldInfo.Name + " = ", Sinks[1].CreateCode(FieldInfo.FieldType), Sinks[0].CreateCode(FieldInfo.FieldType));
            }

            #region OpCode Foo(string a, string b)
            else if (OpCode == OpCodes.Ceq)
            {
                // Binary opcodes render as "(left op right)" with Sinks[1] on the left, so ldloc
                // a, ldloc b, sub gives "(a - b)". Unsigned variants reuse the signed operator
                // text.
                return CodeElement.Bilateral(this, " == ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Add)
            {
                return CodeElement.Bilateral(this, " + ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Sub)
            {
                return CodeElement.Bilateral(this, " - ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Mul)
            {
                return CodeElement.Bilateral(this, " * ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Div)
            {
                return CodeElement.Bilateral(this, " / ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Div_Un)
            {
                return CodeElement.Bilateral(this, " / ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Rem)
            {
                return CodeElement.Bilateral(this, " % ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Rem_Un)
            {
                return CodeElement.Bilateral(this, " % ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.And)
            {
                return CodeElement.Bilateral(this, " & ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Or)
            {
                return CodeElement.Bilateral(this, " | ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Xor)
            {
                return CodeElement.Bilateral(this, " ^ ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Shl)
            {
                return CodeElement.Bilateral(this, " << ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Shr)
            {
                return CodeElement.Bilateral(this, " >> ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Throw)
            {
                return CodeElement.RightUni(this, "throw ", Sinks[0].CreateCode(info));
            }
            else if (OpCode == OpCodes.Neg)
            {
                return CodeElement.RightUni(this, "-", Sinks[0].CreateCode(info));
            }
            else if (OpCode == OpCodes.Not)
            {
                return CodeElement.RightUni(this, "~", Sinks[0].CreateCode(info));
            }
            #endregion

            #region OpCode Foo(int a, int b)
            else if (OpCode == OpCodes.Beq)
            {
                // A conditional branch renders only its comparison; the branch target does not
                // appear in the text.
                return CodeElement.Bilateral(this, " == ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Beq_S)
            {
                return CodeElement.Bilateral(this, " == ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bge)
            {
                return CodeElement.Bilateral(this, " >= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bge_S)
            {
                return CodeElement.Bilateral(this, " >= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bge_Un)
            {
                return CodeElement.Bilateral(this, " >= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bge_Un_S)
            {
                return CodeElement.Bilateral(this, " >= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bgt)
            {
                return CodeElement.Bilateral(this, " > ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bgt_S)
            {
                return CodeElement.Bilateral(this, " > ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bgt_Un)
            {
                return CodeElement.Bilateral(this, " > ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bgt_Un_S)
            {
                return CodeElement.Bilateral(this, " > ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Ble)
            {
                return CodeElement.Bilateral(this, " <= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Ble_S)
            {
                return CodeElement.Bilateral(this, " <= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Ble_Un)
            {
                return CodeElement.Bilateral(this, " <= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Ble_Un_S)
            {
                return CodeElement.Bilateral(this, " <= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Blt)
            {
                return CodeElement.Bilateral(this, " < ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Blt_S)
            {
                return CodeElement.Bilateral(this, " < ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Blt_Un)
            {
                return CodeElement.Bilateral(this, " < ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Blt_Un_S)
            {
                return CodeElement.Bilateral(this, " < ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bne_Un)
            {
                return CodeElement.Bilateral(this, " != ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Bne_Un_S)
            {
                return CodeElement.Bilateral(this, " != ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
            }
            #endregion

            #region OpCode Foo(object a)
            else if (OpCode == OpCodes.Brtrue)
            {
                // brtrue and brfalse always compare against null, whatever the operand's type.
                return CodeElement.LeftUni(this, " != null", Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Brtrue_S)
            {
                return CodeElement.LeftUni(this, " != null", Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Brfalse)
            {
                return CodeElement.LeftUni(this, " == null", Sinks[0].CreateCode(info), "(", ")");
            }
            else if (OpCode == OpCodes.Brfalse_S)
            {
                return CodeElement.LeftUni(this, " == null", Sinks[0].CreateCode(info), "(", ")");
            }
            #endregion

            #region Method Call
            else if (Operand is OperandMethod om)
            {
                CodeElement e = null;
                bool done = false;

                MethodBase mb = om.Value;
                PropertyInfo pi = ClassTools.GetPropertyInfo(mb);
                EventInfo ei = ClassTools.GetEventInfo(mb);

                if (!done && pi != null)
                {
                    // Indexed setter: Sinks.Last() is the receiver and Sinks.First() the assigned
                    // value, and the sinks in between are reversed into argument order. With Sinks
                    // [v, j, i, obj] the result is "obj[i, j] = v".
                    if (mb.Name.StartsWith("set_") && pi.GetIndexParameters().Any())
                    {
                        CodeElement element = new CodeElement(this);
                        element.Add(Sinks.Last().CreateCode(pi.PropertyType));
                        element.Add(new CodeElement(this, $"["));
                        // The flag suppresses the comma before the first index, and the same
                        // pattern is used by the other argument loops below.
                        bool wroteOne = true;
                        foreach (Sink sink in Sinks.Skip(1).Reverse().Skip(1))
                        {
                            if (wroteOne)
                            {
                                wroteOne = false;
                            }
                            else element.Add(new CodeElement(this, ", "));

                            element.Add(sink.CreateCode());
                        }
                        element.Add(new CodeElement(this, "] = "));
                        element.Add(Sinks.First().CreateCode(pi.PropertyType));
                        e = element;
                    }
                    else if (mb.Name.StartsWith("get_") && pi.GetIndexParameters().Any())
                    {
                        CodeElement element = new CodeElement(this);
                        element.Add(Sinks.Last().CreateCode(pi.PropertyType));
                        element.Add(new CodeElement(this, $"["));
                        bool wroteOne = true;
                        // Indexed getter: every sink except the receiver, reversed. With Sinks [j,
                        // i, obj] the result is "obj[i, j]".
                        foreach (Sink sink in Sinks.AsEnumerable().Reverse().Skip(1))
                        {
                            if (wroteOne)
                            {
                                wroteOne = false;
                            }
                            else element.Add(new CodeElement(this, ", "));

                            element.Add(sink.CreateCode());
                        }
                        element.Add(new CodeElement(this, "]"));
                        e = element;
                    }
                    else if (mb.Name.StartsWith("set_"))
                    {
                        // A static setter has no receiver sink, so only Sinks[0], the value, is
                        // rendered.
                        if (mb.IsStatic)
                        {
                            e = CodeElement.RightUni(this, pi.ReflectedType.GetCSharpName() + "." + pi.Name + " = ", Sinks[0].CreateCode(pi.PropertyType));
                        }
                        else
                        {
                            e = CodeElement.Bilateral(this, "." + pi.Name + " = ", Sinks[1].CreateCode(pi.PropertyType), Sinks[0].CreateCode(pi.PropertyType));
                        }
                    }
                    else
                    {
                        // Any accessor of this property that is not a setter is rendered as a
                        // read.
                        if (mb.IsStatic)
                        {
                            e = CodeElement.Create(this, pi.ReflectedType.GetCSharpName() + "." + pi.Name);
                        }
                        else
                        {
                            e = CodeElement.LeftUni(this, "." + pi.Name, Sinks[0].CreateCode(pi.PropertyType));
                        }
                    }

                    done = true;
                }
                if (!done && ei != null)
                {
                    if (mb.IsStatic)
                    {
                        // An add_ accessor renders as "+=" and any other event accessor as "-=".
                        // The receiver or type sits on the left and the handler on the right.
                        e = CodeElement.RightUni(this, ei.ReflectedType.GetCSharpName() + "." + ei.Name + " " + (mb.Name.StartsWith("add_") ? " += " : " -= ") + " ", Sinks[0].CreateCode(ei.EventHandlerType));
                    }
                    else
                    {
                        e = CodeElement.Bilateral(this, "." + ei.Name + " " + (mb.Name.StartsWith("add_") ? " += " : " -= ") + " ", Sinks[1].CreateCode(ei.EventHandlerType), Sinks[0].CreateCode(ei.EventHandlerType));
                    }

                    done = true;
                }
                // Constructor call: every sink reversed becomes an argument in declaration order,
                // giving "new T(a, b)".
                if (!done && om.Value is ConstructorInfo ci)
                {
                    CodeElement element = new CodeElement(this);
                    element.Add(new CodeElement(this, "new " + ci.ReflectedType.GetCSharpName() + "("));
                    bool wroteOne = true;
                    foreach (Sink sink in Sinks.AsEnumerable().Reverse())
                    {
                        if (wroteOne)
                        {
                            wroteOne = false;
                        }
                        else element.Add(new CodeElement(this, ", "));

                        element.Add(sink.CreateCode());
                    }
                    element.Add(new CodeElement(this, ")"));
                    e = element;
                    done = true;
                }

                // Operator methods are matched by name. Unary forms take Sinks[0], and binary
                // forms put Sinks[1] on the left. A name not listed here leaves e null, so the
                // text fallback below applies.
                if (!done && mb.IsSpecialName && mb.Name.StartsWith("op_"))
                {
                    #region operator foo
                    //  For Unary Operators
                    done = true;
                    if (mb.Name == "op_UnaryPlus")
                    {
                        e = CodeElement.RightUni(this, "+", Sinks[0].CreateCode(info));
                    }
                    else if (mb.Name == "op_UnaryNegation")
                    {
                        e = CodeElement.RightUni(this, "-", Sinks[0].CreateCode(info));
                    }
                    else if (mb.Name == "op_Increment")
                    {
                        e = CodeElement.RightUni(this, "++", Sinks[0].CreateCode(info));
                    }
                    else if (mb.Name == "op_Decrement")
                    {
                        e = CodeElement.RightUni(this, "--", Sinks[0].CreateCode(info));
                    }
                    else if (mb.Name == "op_LogicalNot")
                    {
                        e = CodeElement.RightUni(this, "!", Sinks[0].CreateCode(info));
                    }
                    //  For Binary Operators
                    else if (mb.Name == "op_Addition")
                    {
                        e = CodeElement.Bilateral(this, " + ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_Subtraction")
                    {
                        e = CodeElement.Bilateral(this, " - ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_Multiply")
                    {
                        e = CodeElement.Bilateral(this, " * ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_Division")
                    {
                        e = CodeElement.Bilateral(this, " / ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_BitwiseAnd")
                    {
                        e = CodeElement.Bilateral(this, " & ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_BitwiseOr")
                    {
                        e = CodeElement.Bilateral(this, " | ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_ExclusiveOr")
                    {
                        e = CodeElement.Bilateral(this, " ^ ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_Equality")
                    {
                        e = CodeElement.Bilateral(this, " == ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_Inequality")
                    {
                        e = CodeElement.Bilateral(this, " != ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_LessThan")
                    {
                        e = CodeElement.Bilateral(this, " < ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_GreaterThan")
                    {
                        e = CodeElement.Bilateral(this, " > ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_LessThanOrEqual")
                    {
                        e = CodeElement.Bilateral(this, " <= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_GreaterThanOrEqual")
                    {
                        e = CodeElement.Bilateral(this, " >= ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_LeftShift")
                    {
                        e = CodeElement.Bilateral(this, " << ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_RightShift")
                    {
                        e = CodeElement.Bilateral(this, " >> ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    else if (mb.Name == "op_Modulus")
                    {
                        e = CodeElement.Bilateral(this, " % ", Sinks[1].CreateCode(info), Sinks[0].CreateCode(info), "(", ")");
                    }
                    //  For Conversions
                    else if (mb.Name == "op_Implicit")
                    {
                        // Implicit conversions disappear from the text, leaving just the converted
                        // operand.
                        e = Sinks[0].CreateCode(info);
                    }
                    else if (mb.Name == "op_Explicit")
                    {
                        // Explicit conversions render as a cast to the operator's return type.
                        e = CodeElement.RightUni(this, "(" + ((MethodInfo)mb).ReturnType.GetCSharpName() + ")", Sinks[0].CreateCode(info), "(", ")");
                    }
                    //  For Truth Values
                    else if (mb.Name == "op_True")
                    {
                        // op_True and op_False collapse to their operand.
                        e = Sinks[0].CreateCode(info);
                    }
                    else if (mb.Name == "op_False")
                    {
                        e = Sinks[0].CreateCode(info);
                    }
                    #endregion
                }

                // Plain call. A static call is prefixed with its type name. An instance call takes
                // its receiver from Sinks.Last() and skips that sink when listing arguments. With
                // Sinks [b, a, obj] the result is "obj.M(a, b)".
                if (!done)
                {
                    CodeElement methodCall = new CodeElement(this);
                    int skipCount = 0;
                    if (mb.IsStatic)
                    {
                        methodCall.Add(CodeElement.Create(this, mb.ReflectedType.GetCSharpName() + "." + mb.Name));
                    }
                    else
                    {
                        methodCall.Add(Sinks.Last().CreateCode(mb.DeclaringType));
                        methodCall.Add(CodeElement.Create(this, "." + mb.Name));
                        skipCount = 1;
                    }
                    methodCall.Add(new CodeElement(this, "("));
                    bool wroteOne = true;
                    foreach (Sink sink in Sinks.AsEnumerable().Reverse().Skip(skipCount))
                    {
                        if (wroteOne)
                        {
                            wroteOne = false;
                        }
                        else methodCall.Add(new CodeElement(this, ", "));

                        methodCall.Add(sink.CreateCode());
                    }
                    methodCall.Add(new CodeElement(this, ")"));
                    e = methodCall;
                }

                // Only the unmatched-operator case reaches here with e still null; it falls back
                // to the instruction's text.
                e = e ?? CodeElement.Create(this, ToString());
                return e;
            }
            #endregion
            else
            {
                // For any other opcode, the code of each source instruction feeding each sink
                // comes first, followed by this instruction's raw text.
                CodeElement e = new CodeElement();
                foreach (Sink sink in Sinks)
                {
                    foreach (Source source in sink.Sources)
                    {
                        e.Add(source.Instruction.CreateCode());
                    }
                }
                e.Add(CodeElement.Create(this, ToString()));
                return e;
            }
        }

        #region Operand Casting

        /// <summary>
        /// Typed views of Operand. Each one casts with as, so asking for the wrong kind throws
        /// NullReferenceException on .Value.
        /// </summary>
        public byte[] Bytes => (Operand as OperandSignature).Value;
        public string String => (Operand as OperandString).Value;
        public MemberInfo MemberInfo => (Operand as OperandMember).Value;
        public Type Type => (Operand as OperandTypeValue).Value;
        public MethodBase MethodBase => (Operand as OperandMethod).Value;
        public FieldInfo FieldInfo => (Operand as OperandField).Value;
        public int Int => (Operand as OperandI).Value;
        public float Float => (Operand as OperandShortR).Value;
        public double Double => (Operand as OperandR).Value;
        public long Long => (Operand as OperandI8).Value;
        public ushort UInt => (Operand as OperandVar).Value;
        public byte ShortVar => (Operand as OperandShortVar).Value;
        public byte ShortI => (Operand as OperandShortI).Value;
        public sbyte ShortS => (Operand as OperandShortS).Value;

        #endregion

        #endregion

        /// <summary>
        /// In CIL, 0xFE marks a two-byte opcode; both Parse and Build use this value.
        /// </summary>
        private const byte MultiByteOpCodePrefix = 0xFE;
        /// <summary>
        /// Indexed by the opcode's final byte and filled by the static constructor.
        /// </summary>
        private static OpCode[] MultiByteOpCodes;
        private static OpCode[] SingleByteOpCodes;
    }
}
