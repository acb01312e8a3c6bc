using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Valtevel.Core.Tools.CSharp
{
    /// <summary>
    /// Mark a sink. A sink is where the value ends up after all the calculation is done.
    /// Like result, local variables. Basically everything which puts something onto the eval stack.
    /// </summary>
    public class Sink
    {
        public Type Type { get; set; }
        public Instruction Instruction { get; set; }
        public Path PathToSource { get; set; }
        /// <summary>
        /// Every path connected to PathToSource is searched, so sources reachable through joined
        /// paths count too. PathToSource must be set before this is read.
        /// </summary>
        public List<Source> Sources => PathToSource.ConnectedPaths.Where(p => p.Source != null).Select(s => s.Source).ToList();
        public string SourceDescription => $"{Type.GetCSharpName()} {string.Join("|", Sources.Select(p => p.Instruction.ShortDescription))}";
        public Sink(Instruction instruction, Type type)
        {
            Instruction = instruction;
            Type = type;
        }

        public override string ToString() => $" > SINK {Instruction.ShortDescription}";

        /// <summary>
        /// With several sources the code is wrapped in one element; with exactly one the inner
        /// element is returned alone, and with none an empty element comes back.
        /// </summary>
        public CodeElement CreateCode(Type info = null)
        {
            var res = new CodeElement();
            foreach (var s in Sources)
            {
                res.Add(s.Instruction.CreateCode(info));
            }
            if (res.Elements.Count == 1)
                return res.Elements.First();
            return res;
        }

    }
}
