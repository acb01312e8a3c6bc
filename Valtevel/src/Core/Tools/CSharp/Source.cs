/*
 * Marks an instruction that pushes a value of a given type and records the paths leading from it
 * to the sinks that consume it. Sinks is rebuilt on each read from those paths' FromSink values.
 * CanUse decides whether a new active path may also draw from this source without joining a graph
 * that already reaches the same sink instruction.
 */
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Core.Tools.CSharp
{
    /// <summary>
    /// A Source is where the data to something is coming from.
    /// Basically everything that pushes data onto the eval stack.
    /// </summary>
    public class Source
    {
        public Type Type { get; set; }
        public Instruction Instruction { get; set; }
        public List<Sink> Sinks => PathToSinks.Select(p => p.FromSink).ToList();
        public string SinkDescription => $"{Type.GetCSharpName()} {string.Join("|", Sinks.Select(p => p.Instruction.ShortDescription))}";
        public List<Path> PathToSinks { get; set; } = new List<Path>();
        public Source(Instruction instruction, Type type)
        {
            Instruction = instruction;
            Type = type;
        }

        public override string ToString() => $"SOURCE {Instruction.ShortDescription} > ";
        public bool CanUse(Path active)
        {
            // A source with no recorded paths can be used by any active path.
            var res = !PathToSinks.Any(); // IF no PathToSinks then it doesnt matter
            if (!res)
            {
                res = true;
                foreach (var p in PathToSinks)
                {
                    // Rejects the active path when either graph already contains the other's sink
                    // instruction. Each test recomputes both connected sets by a full traversal.
                    if (p.ConnectedPaths.Select(cp => cp.Instruction).Contains(active.FromSink.Instruction) ||
                        active.ConnectedPaths.Select(cp => cp.Instruction).Contains(p.FromSink.Instruction))
                    {
                        res = false;
                        break;
                    }
                }
            }
            return res;
        }
    }
}
