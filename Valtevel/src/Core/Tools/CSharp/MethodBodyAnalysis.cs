using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Valtevel.Tools.Syntax;
using System.IO;
using Valtevel.Extensions;
using Valtevel.Tools;

namespace Valtevel.Core.Tools.CSharp
{
    /// <summary>
    /// Represents a methodbody and provides tools to navigate trough it and readit from intermediate language
    /// </summary>
    public class MethodBodyAnalysis : IToken
    {
        /// <summary>
        /// The Method that will be analyzed
        /// </summary>
        public MethodBase MethodBase { get; set; }
        /// <summary>
        /// The module where the method is defined
        /// </summary>
        public Module Module { get { return MethodBase.Module; } }
        /// <summary>
        /// The methodbody of the method
        /// </summary>
        public MethodBody Body { get { return MethodBase.GetMethodBody(); } }
        /// <summary>
        /// The type arguments of the class that defines the method
        /// </summary>
        public Type[] TypeArguments { get { return MethodBase.DeclaringType.GetGenericArguments(); } }
        /// <summary>
        /// The method arguments of the method
        /// </summary>
        public Type[] MethodArguments { get { return MethodBase is ConstructorInfo ? new Type[] { } : MethodBase.GetGenericArguments(); } }

        /// <summary>
        /// Instructions that define the method
        /// </summary>
        public Dictionary<int, Instruction> Instructions = null;
        /// <summary>
        /// Defined exception handling
        /// </summary>
        public List<ExceptionHandling> ExceptionHandlings = new List<ExceptionHandling>();

        /// <summary>
        /// Creates a new MethodBodyAnalysis class
        /// </summary>
        /// <param name="mb"></param>
        public MethodBodyAnalysis(MethodBase mb)
        {
            MethodBase = mb;
            var code = Body?.GetILAsByteArray();
            if (code != null)
            {
                //Parse the instructions
                Instructions = new Dictionary<int, Instruction>();
                Parse(BucketReader.Create(code));


                //Init FlowControl
                Instruction prev = null;
                foreach (var instruction in Instructions.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value))
                {
                    prev?.InitFlowControl(instruction);
                    prev = instruction;
                }
                prev?.InitFlowControl(null);

                //Init ExceptionHandling
                foreach (var eh in Body.ExceptionHandlingClauses.OrderBy(c => c.Flags == ExceptionHandlingClauseOptions.Finally ? 1 : 0).ThenBy(c => c.TryLength))
                {
                    bool added = false;
                    foreach (var ex in ExceptionHandlings.OrderBy(h => h.Length))
                    {
                        if (ex.AddIfMatches(eh))
                        {
                            added = true;
                            break;
                        }
                    }
                    if (!added)
                    {
                        ExceptionHandlings.Add(new ExceptionHandling(eh));
                    }
                }
                foreach (var cnt in ExceptionHandlings.SelectMany(e => e.Contexts))
                {
                    if (cnt.Name == "Catch" || cnt.Name == "When")
                    {
                        var first = Instructions[cnt.Start];
                        var dummy = new Instruction(this);
                        dummy.IsExceptionDummy = cnt.Name;
                        dummy.Operand = new OperandNone(dummy);
                        dummy.To.Add(first);
                        first.From.Add(dummy);
                        dummy.Sources = new List<Source>() { new Source(dummy, cnt.CatchType ?? typeof(Exception)) };
                        dummy.Sinks = new List<Sink>();
                    }
                }

                AnalyzeStackBehavior();
            }
        }

        /// <summary>
        /// Returns the parameter variables of the specified method
        /// </summary>
        /// <param name="mb">method</param>
        /// <returns>Returns the parameter variables of the mehtod in a list of type/name tuples</returns>
        public static List<Tuple<string, Type>> GetParameterVariables(MethodBase mb)
        {
            var ret = new List<Tuple<string, Type>>();
            if (mb.CallingConvention.HasFlag(CallingConventions.VarArgs))
            {
                throw new Exception("Unknown CallingConvention VarArgs");
            }
            if (mb.CallingConvention.HasFlag(CallingConventions.ExplicitThis))
            {
                throw new Exception("Unknown CallingConvention ExplicitThis");
            }
            if (mb.CallingConvention.HasFlag(CallingConventions.HasThis))
            {
                ret.Add(new Tuple<string, Type>("this", mb.ReflectedType));
            }
            ret.AddRange(mb.GetParameters().Select(p => new Tuple<string, Type>(p.Name, p.ParameterType)));
            return ret;
        }

        /// <summary>
        /// Returns the parameter variables of this method
        /// </summary>
        public List<Tuple<string, Type>> ParameterVariables { get { return GetParameterVariables(MethodBase); } }
        private List<Tuple<string, Type>> _LocalVariables { get; set; }
        /// <summary>
        /// Returns the local variables of this method
        /// </summary>
        public List<Tuple<string, Type>> LocalVariables
        {
            get
            {
                if (_LocalVariables == null)
                {
                    _LocalVariables = new List<Tuple<string, Type>>();
                    var names = new HashSet<string>();
                    foreach (var item in Body.LocalVariables.OrderBy(lv => lv.LocalIndex))
                    {
                        int i = 0;
                        string name;
                        do
                        {
                            var typeName = new string(item.LocalType.Name.Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
                            name = $"{char.ToLower(typeName[0])}{(typeName.Length > 1 ? typeName.Substring(1) : "")}{(i == 0 ? "" : i.ToString())}";
                            i++;
                        } while (names.Contains(name));
                        names.Add(name);

                        _LocalVariables.Add(new Tuple<string, Type>(name, item.LocalType));
                    }
                }
                return _LocalVariables;
            }
        }

        /// <summary>
        /// Creates csharp code that represents this method
        /// </summary>
        /// <returns>Returns the created code</returns>
        public string CreateCSharpCode()
        {
            var ret = "";
            if (Instructions != null)
            {

                var tokens = new List<CodeElement>();
                //Select all Instructions without sources
                foreach (var step in Instructions.Values.Where(i => i.Sources.None()))
                {
                    tokens.Add(step.CreateCode(null));
                }
                ret = string.Join(Environment.NewLine, tokens.Select(c => c.ToString()));
            }
            else
            {
                ret = "Methodbody not set";
            }

            return ret;
        }

        /// <summary>
        /// Analyzes the stack behavior
        /// </summary>
        public void AnalyzeStackBehavior()
        {
            var firstPaths = new List<Path>();
            foreach (var instruction in Instructions.Select(kvp => kvp.Value))
            {
                var popTypes = instruction.PopTypes;
                var pushTypes = instruction.PushTypes;
                instruction.CreateSinks();
                instruction.CreateSources();
                firstPaths.AddRange(instruction.CreatePaths());
            }

            // Start analyze One Way from Last to Start
            List<Path> frontier = firstPaths;
            while (frontier.Any())
            {
                List<Path> newFrontier = new List<Path>();
                // Go trough all new Pathes from the last Round
                foreach (var active in frontier)
                {
                    if (!active.Instruction.From.Any())
                    {
                        var frontierString = Instructions.Select(i => i.Value.StackDescription).ToList();
                        throw new Exception("Unknown Source");
                    }
                    //Search for Sources
                    foreach (var source in active.Instruction.From)
                    {
                        //Search for already runing Pathes joinin this new one
                        var joinPath = source.Pathes.FirstOrDefault(fp => fp.CanJoin(active));
                        if (joinPath != null)
                        {
                            joinPath.Prev.Add(active);
                            active.Next.Add(joinPath);
                        }
                        else
                        {
                            Path newPath = new Path();
                            newPath.Instruction = source;
                            newPath.FromSink = active.FromSink;
                            newPath.Prev.Add(active);
                            active.Next.Add(newPath);
                            source.Pathes.Add(newPath);
                            //Check for Sources on the new Path
                            var foundSource = source.Sources.FirstOrDefault(s => s.CanUse(active));
                            if (foundSource != null)
                            {
                                newPath.Source = foundSource;
                                foundSource.PathToSinks.Add(newPath);
                            }
                            else
                            {
                                newFrontier.Add(newPath);
                            }
                        }
                    }
                }
                frontier = newFrontier;
            }


            var flatTypes2 = Instructions.Select(i => i.Value.StackDescription).ToList();
        }

        /// <summary>
        /// An offset range
        /// </summary>
        public class Range
        {
            /// <summary>
            /// Creates a range
            /// </summary>
            /// <param name="start">start position</param>
            /// <param name="end">end position</param>
            public Range(int start, int end)
            {
                if (start < end)
                {
                    Begin = start;
                    Length = end - start;
                    BeginIsStart = true;
                }
                else
                {
                    Begin = end;
                    Length = start - end;
                    BeginIsStart = false;
                }
            }
            /// <summary>
            /// The beginning offset
            /// </summary>
            public int Begin { get; set; }
            /// <summary>
            /// The length of the range
            /// </summary>
            public int Length { get; set; }
            /// <summary>
            /// The calculated ending offset
            /// </summary>
            public int End { get { return Begin + Length; } }
            /// <summary>
            /// Is the start of the range in the direction forward
            /// </summary>
            public bool BeginIsStart { get; set; }
            /// <summary>
            /// Does the specified position intersect this range
            /// </summary>
            /// <param name="pos">offset position</param>
            /// <returns>Returns wether the offset is in range or not</returns>
            public bool Intersect(int pos)
            {
                return pos >= Begin && pos <= Begin + Length;
            }
            /// <summary>
            /// Does the specified Range intersect this one
            /// </summary>
            /// <param name="r">The other range</param>
            /// <returns>Returns wether the specified range has an intersection with this range</returns>
            public bool Intersect(Range r)
            {
                return Begin <= r.Begin + r.Length && r.Begin <= Begin + Length;
            }
            /// <summary>
            /// Override string (formats to "pos1 &gt; pos2 (length)" or "pos2 &lt; pos1 (length)")
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return $"{Begin} {(BeginIsStart ? ">" : "<")} {Begin + Length} ({Length})";
            }
        }

        /// <summary>
        /// Creates a string representing the method annalysis
        /// </summary>
        /// <param name="mark">Instruction to mark</param>
        /// <param name="highlightMark">Function to highlight the marked instruction</param>
        /// <param name="highlightNormal">Function to highlight other instructions</param>
        /// <param name="newline">Newline character</param>
        /// <returns>Returns a string representing this methode</returns>
        public string CreateAnalysis(int? mark = null, Func<string, string> highlightMark = null, Func<string, string> highlightNormal = null, string newline = null)
        {
            highlightMark = highlightMark ?? (e => $"{e} <<< ### ERROR ###");
            highlightNormal = highlightNormal ?? (e => e);
            newline = newline ?? Environment.NewLine;
            return string.Join(newline, CreateAnalysisArray(mark, highlightMark, highlightNormal)) + newline;
        }

        /// <summary>
        /// Generates the a string line
        /// </summary>
        /// <param name="mark">Instruction to mark</param>
        /// <param name="highlightMark">Function to highlight the marked instruction</param>
        /// <param name="highlightNormal">Function to highlight other instructions</param>
        /// <returns></returns>
        public List<string> CreateAnalysisArray(int? mark, Func<string, string> highlightMark, Func<string, string> highlightNormal, HashSet<MethodBase> known = null)
        {
            known = known ?? new HashSet<MethodBase>();
            known.Add(MethodBase);

            var ret = new List<string>();
            if (Instructions != null)
            {

                var ranges = new List<Range>();
                foreach (var instruction in Instructions.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value))
                {
                    foreach (var other in instruction.To)
                    {
                        if (instruction.Next == null || other.Offset != instruction.Next.Offset)
                        {
                            ranges.Add(new Range(instruction.Offset, other.Offset));
                        }
                    }
                }

                //Search for intersections, but return them in the exact order as they should be displayed
                //  The first element of the list is the outer one
                var lines = new List<List<Range>>();
                foreach (var newRange in ranges.OrderByDescending(r => r.Length))
                {
                    bool added = true;
                    foreach (var line in lines)
                    {
                        added = false;
                        foreach (var range in line)
                        {
                            if (range.Intersect(newRange))
                            {
                                added = true;
                                break;
                            }
                        }
                        if (!added)
                        {
                            line.Add(newRange);
                            break;
                        }
                    }

                    if (added)
                    {
                        lines.Add(new List<Range>() { newRange });
                    }
                }
                lines.Reverse();

                Instruction first = null;
                Instruction last = null;
                if (mark != null)
                {
                    first = Instructions.TryGetValue(mark.Value, out Instruction temp) ? temp : null;
                    if (first == null)
                    {
                        foreach (var instruction in Instructions.OrderBy(kvp => kvp.Key))
                        {
                            if (instruction.Key < mark.Value)
                            {
                                last = instruction.Value;
                            }
                        }
                    }
                }

                foreach (var instruction in Instructions.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value))
                {
                    //Apply range display to all ranges that intersect the instruction
                    var toDisplayIntersectons = lines.Select(t => t.FirstOrDefault(r => r.Intersect(instruction.Offset))).ToList();

                    //Create a range string with the markings where more ranges need to be linked together
                    //  The outer ranges are left as spaces, otherwise a '│' is displayed
                    string create = string.Concat(toDisplayIntersectons.Select(r => r != null && r.Begin != instruction.Offset ? "│ " : "  "));
                    string notEnding = string.Concat(toDisplayIntersectons.Select(r => r != null && r.End != instruction.Offset ? "│ " : "  "));

                    //Create EHBlock markers
                    var hasEh = false;
                    foreach (var eh in ExceptionHandlings.OrderBy(h => h.Length))
                    {
                        var ehStr = eh.EndString(instruction);
                        if (!string.IsNullOrWhiteSpace(ehStr))
                        {
                            ret.Add(highlightNormal(create + ehStr));
                            hasEh = true;
                        }
                    }
                    foreach (var eh in ExceptionHandlings.OrderBy(h => h.Length))
                    {
                        var ehStr = eh.StartString(instruction);
                        if (!string.IsNullOrWhiteSpace(ehStr))
                        {
                            ret.Add(highlightNormal(create + ehStr));
                            hasEh = true;
                        }
                    }

                    if (!hasEh && instruction.Prev != null && !instruction.From.Contains(instruction.Prev))
                    {
                        ret.Add(highlightNormal(create));
                    }

                    //Display an error message after the last instruction before the marked offset
                    if (last == instruction)
                    {
                        ret.Add(highlightMark(create + " vvv ERROR vvv "));
                    }

                    //Create all markers for the ranges with its direction and direction of jumping
                    string begin = "";
                    bool add = false;
                    foreach (var range in toDisplayIntersectons)
                    {
                        if (range?.Intersect(instruction.Offset) ?? false)
                        {
                            if (range.Begin == instruction.Offset || range.End == instruction.Offset)
                            {
                                if (range.Begin == instruction.Offset)
                                {
                                    begin += add ? "┬" : "┌";
                                }
                                else
                                {
                                    begin += add ? "┴" : "└";
                                }
                                begin += range.BeginIsStart ^ range.Begin == instruction.Offset ? ">" : "<";
                                add = true;
                            }
                            else
                            {
                                begin += add ? "┼─" : "│ ";
                            }
                        }
                        else
                        {
                            begin += add ? "──" : "  ";
                        }
                    }
                    //Output done
                    ret.Add(first == instruction ? highlightMark(begin + instruction.ToString()) : highlightNormal(begin + instruction.ToString()));

                    if (instruction.Operand is OperandMethod op && op.Value.IsAnonymous())
                    {
                        try
                        {
                            if (known.Contains(op.Value))
                            {
                                ret.Add(highlightNormal(notEnding + "\t #ALREADY LISTED#"));
                            }
                            else
                            {
                                var anonSub = new MethodBodyAnalysis(op.Value);
                                ret.AddRange(anonSub.CreateAnalysisArray(null, highlightMark, highlightNormal, known).Select(l => highlightNormal(notEnding + "\t") + l));
                            }
                        }
                        catch { }
                    }
                }
            }
            else
            {
                ret.Add(highlightMark("No method body available"));
            }
            return ret;
        }

        /// <summary>
        /// Builds the instructions into the BinaryWriter
        /// </summary>
        /// <param name="bw">target of the build operation</param>
        public void Build(BinaryWriter bw)
        {
            foreach (var instruction in Instructions.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value))
            {
                instruction.Build(bw);
            }
        }

        /// <summary>
        /// Parses instructions from the specified source
        /// </summary>
        /// <param name="br">Source of the read data</param>
        public void Parse(BucketReader br)
        {
            while (br.PeekChar() != -1)
            {
                var ins = new Instruction(this);
                ins.Parse(br);
                Instructions[ins.Offset] = ins;
            }
        }

    }
}
