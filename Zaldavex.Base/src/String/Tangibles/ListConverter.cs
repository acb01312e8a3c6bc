/*
 * Handles a list field by delegating each element to the Child tangible. Lengths add up, outputs
 * are concatenated, and a null list counts as empty. Reading keeps asking the child's Next hook
 * for another element.
 */
using System.Collections;

namespace Zaldavex.Base.String.Tangibles
{
    public class ListConverter : StringTangible
    {
        public override int GetLength(object obj)
        {
            IList list = (IList)obj;

            StringTangible tangible = this.Child;

            int output = 0;

            if (list != null)
            {
                foreach (object item in list)
                {
                    output += tangible.GetLength(item);
                }
            }

            return output;
        }

        public override string Produce(object obj)
        {
            IList list = (IList)obj;

            StringTangible tangible = this.Child;

            string[] results = new string[list != null ? list.Count : 0];

            int i = 0;

            if (list != null)
            {
                foreach (object item in list)
                {
                    results[i] = tangible.Produce(item);
                    i++;
                }
            }

            return string.Concat(results);
        }

        public override void Consume(ZaldavexStringState state, ZaldavexObject parent, ref object obj)
        {
            StringTangible tangible = Child;
            IList list;

            if (obj == null)
            {
                // UnderlyingType must be a concrete IList with a parameterless constructor. An
                // existing list is cleared and reused instead.
                list = (IList)System.Activator.CreateInstance(UnderlyingType);
                obj = list;
            }
            else
            {
                list = (IList)obj;
                list.Clear();
            }

            object nextObj;

            // Next gets the owning object, not the list, and decides whether another element
            // follows. A failed element is still added, Next runs once more before the Result
            // check ends the loop, and this converter adds no error of its own.
            while (tangible.Next(parent, out nextObj, state) && state.Result)
            {
                tangible.Consume(state, parent, ref nextObj);
                list.Add(nextObj);
            }
        }
    }
}
