/*
 * Groups the exception-handling clauses that reflection reports for a method body into one
 * protected try region and its catch, filter and finally handler regions. Each region is kept as a
 * named Context holding its offset range and source clause. The constructor builds the object from
 * the first clause, and AddIfMatches folds in later clauses that belong to the same try.
 * StartString and EndString then produce comment markers for any instruction whose offset is
 * exactly a region's start or end.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Valtevel.Core.Tools.CSharp
{
    public class ExceptionHandling
    {
        public Context TryContext { get; set; }
        public Context FinallyContext { get; set; }

        public int Start => TryContext.Start;
        /// <summary>
        /// Without a finally, the region ends where the last catch ends. The constructor always
        /// fills either FinallyContext or CatchContexts, so Max has at least one item here.
        /// </summary>
        public int End => FinallyContext?.End ?? CatchContexts.Max(c => c.End);
        public int Length => End - Start;
        public List<Context> CatchContexts { get; set; } = new List<Context>{};
        public ExceptionHandling(ExceptionHandlingClause clause)
        {
            TryContext = new Context
            {
                Name="Try",
                Start = clause.TryOffset,
                Length = clause.TryLength,
                Clause=clause
            };
            var context = new Context
            {
                Start = clause.HandlerOffset,
                Length = clause.HandlerLength,
                Clause = clause
            };
            // Flags is compared by equality, so only a plain Finally or plain Filter value takes
            // the first two branches. Every other flag value, including Fault, is labelled as a
            // catch.
            if (clause.Flags == ExceptionHandlingClauseOptions.Finally)
            {
                context.Name = "Finally";
                FinallyContext = context;
            }
            else if(clause.Flags == ExceptionHandlingClauseOptions.Filter)
            {
                // The filter region runs from FilterOffset up to the handler. For example, a
                // filter at 20 with its handler at 35 gives Start 20 and Length 15. It is added
                // before its Catch so the two appear in offset order.
                CatchContexts.Add(new Context
                {
                    Name = "When",
                    Start = clause.FilterOffset,
                    Length = clause.HandlerOffset - clause.FilterOffset,
                    Clause=clause
                });
                context.Name = "Catch";
                CatchContexts.Add(context);

            }
            else
            {
                context.Name = "Catch";
                CatchContexts.Add(context);
            }
        }

        /// <summary>
        /// Builds a new list on each read, ordered try, then catches in insertion order, then
        /// finally if present.
        /// </summary>
        public List<Context> Contexts
        {
            get
            {
                var res = new List<Context>();
                res.Add(TryContext);
                res.AddRange(CatchContexts);
                if (FinallyContext != null)
                {
                    res.Add(FinallyContext);
                }
                return  res;
            }
        }
        public bool AddIfMatches(ExceptionHandlingClause clause)
        {
            var res = false;
            // Once a finally is attached, no further clause is merged and the method returns
            // false.
            if(FinallyContext == null)
            {
                if (clause.Flags == ExceptionHandlingClauseOptions.Finally)
                {
                    // Only the try start is compared, not its length, because a finally's try may
                    // also span the catch handlers. The handler must end at or past the current
                    // End, so it closes the whole group.
                    if (TryContext.Start == clause.TryOffset 
                        && End <= (clause.HandlerOffset + clause.HandlerLength))
                    {
                        FinallyContext = new Context
                        {
                            Name = "Finally",
                            Start = clause.HandlerOffset,
                            Length = clause.HandlerLength,
                            Clause = clause
                        };
                        res = true;
                    }
                }
                else
                {
                    // A catch or filter clause must cover exactly the same try range to join this
                    // group.
                    if (TryContext.Start == clause.TryOffset
                        && TryContext.Length == clause.TryLength)
                    {
                        var context = new Context
                        {
                            Name = "Catch",
                            Start = clause.HandlerOffset,
                            Length = clause.HandlerLength,
                            Clause = clause
                        };
                        if (clause.Flags == ExceptionHandlingClauseOptions.Filter)
                        {
                            CatchContexts.Add(new Context
                            {
                                Name = "When",
                                Start = clause.FilterOffset,
                                Length = clause.HandlerOffset - clause.FilterOffset,
                                Clause = clause
                            });
                        }
                        CatchContexts.Add(context);
                        res = true;
                    }
                }
            }
            return res;
        }

        public string StartString(Instruction i)
        {
            // Uses the first region that starts at this offset. It returns null when no region
            // starts here, and gives, for example, "// Catch (T) {" when a catch type is set.
            var a = Contexts.FirstOrDefault(c => c.Start == i.Offset);
            return a==null? null: ("// " + a.Name 
                        + ( a.CatchType ==null? "": $" ({ a.CatchType})") 
                        + " {");
        }
        public string EndString(Instruction i)
        {
            var a = Contexts.FirstOrDefault(c => c.End == i.Offset);
            return a == null ? null : "// } " + a.Name;
        }
        public override string ToString() => $@"{TryContext}{ (CatchContexts.Any()? $", {CatchContexts.Count} Catch(s)" :"")}{(FinallyContext != null? $", {FinallyContext}" : "")}";
    }
}
