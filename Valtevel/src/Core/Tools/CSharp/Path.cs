/*
 * Models one step in a graph that traces values from a Source through instructions to a Sink. Next
 * and Prev link steps in both directions. ConnectedPaths walks those links to collect every step
 * reachable from this one.
 */
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Core.Tools.CSharp
{
    public class Path
    {
        public Instruction Instruction { get; set; }
        public Sink Sink { get; set; }
        public Source Source { get; set; }
        public override string ToString() => $"{Source} {Instruction.ShortDescription} {Sink ?? FromSink}";
        public Sink FromSink { get; set; }
        /// <summary>
        /// Sink does not override Equals, so this is a reference comparison of the originating
        /// sink.
        /// </summary>
        public bool CanJoin(Path p)
        {
            // If they have the same 'From' then they can join
            return FromSink == p.FromSink;
        }
        private void AddPaths(HashSet<Path> graph)
        {
            // Next and Prev point both ways, so this check stops the recursion from revisiting
            // steps. Path does not override equality, so the set compares by reference.
            if (graph.Contains(this))
                return;

            graph.Add(this);
            foreach (var n in Next)
            {
                n.AddPaths(graph);
            }
            foreach (var n in Prev)
            {
                n.AddPaths(graph);
            }
        }
        public HashSet<Path> ConnectedPaths
        {
            get
            {
                HashSet<Path> res = new HashSet<Path>();
                AddPaths(res);
                return res;
            }
        }

        public List<Path> Next { get; set; } = new List<Path>();
        public List<Path> Prev { get; set; } = new List<Path>();
    }
}
