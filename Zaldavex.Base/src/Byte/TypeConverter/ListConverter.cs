/*
 * Handles a list by delegating each element to the converter of tangible.Child. Length is the sum
 * of the element lengths, output is their concatenation, and a null list counts as empty. Reading
 * fills the list element by element for as long as the child's Next hook supplies another value.
 */
using System;
using System.Collections;

namespace Zaldavex.Base.Byte.TypeConverter
{
    public class ListConverter : IByteConverter
    {
        public int GetLength(object obj, ByteTangible tangible)
        {
            IList list = (IList)obj;

            ByteTangible child = tangible.Child;

            int output = 0;

            if (list != null)
            {
                foreach (object item in list)
                {
                    output += child.Converter.GetLength(item, child);
                }
            }

            return output;
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            IList list = (IList)obj;

            ByteTangible child = tangible.Child;

            byte[][] results = new byte[list != null ? list.Count : 0][];

            int i = 0;

            if (list != null)
            {
                foreach (object item in list)
                {
                    results[i] = child.Converter.Produce(item, child);
                    i++;
                }
            }

            return ZaldavexByteState.Concat(results);
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            ByteTangible child = tangible.Child;
            IList list;

            if (obj == null)
            {
                // With no existing list, the instance comes from UnderlyingType's parameterless
                // constructor. An existing list is cleared and reused, so it keeps its identity.
                list = (IList)Activator.CreateInstance(tangible.UnderlyingType);
                obj = list;
            }
            else
            {
                list = (IList)obj;
                list.Clear();
            }

            object nextObj;

            // Next receives the owning object, not the list, and its out value becomes the element
            // to fill. A failed element is still added, and Next runs once more before the Result
            // check stops the loop.
            while (child.Next(parent, out nextObj, state) && state.Result)
            {
                child.Converter.Consume(state, parent, ref nextObj, child);
                list.Add(nextObj);
            }
        }

        public override string ToString()
        {
            return "ListConverter";
        }
    }
}
