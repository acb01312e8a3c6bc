/*
 * Reads a nested object through the ByteTangibles of its type, writing each field back as soon as
 * it parses, then runs the object's byte validation. Writing uses the object's own cached Bytes
 * and BytesLength. A null target reads nothing and leaves the state untouched.
 */
namespace Zaldavex.Base.Byte.TypeConverter
{
    /// <summary>
    /// Parses a nested ZaldavexObject field by field from the binary state, stopping at the first
    /// failure.
    /// </summary>
    public class ZaldavexObjectConverter : IByteConverter
    {
        public int GetLength(object obj, ByteTangible tangible)
        {
            return obj != null ? ((ZaldavexObject)obj).BytesLength : 0;
        }

        public byte[] Produce(object obj, ByteTangible tangible)
        {
            return obj != null ? ((ZaldavexObject)obj).Bytes : new byte[0];
        }

        public void Consume(ZaldavexByteState state, ZaldavexObject parent, ref object obj, ByteTangible tangible)
        {
            if (obj != null)
            {
                ZaldavexObject zaldavexObject = (ZaldavexObject)obj;

                int beforeOffSet;
                int zaldavexTangibleArraySize = zaldavexObject.ByteTangibleLength;

                ByteTangible fieldTangible;

                object nextObj;

                for (int i = 0; i < zaldavexTangibleArraySize; i++)
                {
                    // Remembered so that a fallback retry can rewind to where this field began.
                    beforeOffSet = state.Offset;

                    fieldTangible = zaldavexObject.ByteTangibles[i];

                    // A Next hook supplies a fresh value, and its return value is not consulted
                    // here. Otherwise the current property value is used, which lets preallocated
                    // targets such as fixed-size byte arrays or nested objects be filled in place.
                    if (fieldTangible.HasNextFunction)
                    {
                        fieldTangible.Next(zaldavexObject, out nextObj, state);
                    }
                    else
                    {
                        nextObj = fieldTangible.GetValue(zaldavexObject);
                    }

                    fieldTangible.Converter.Consume(state, zaldavexObject, ref nextObj, fieldTangible);

                    // Same rewind-and-retry as FallbackConverter, but driven by the field's own
                    // flag. The first attempt's error stays recorded.
                    if(!state.Result && fieldTangible.HasFallbackFunction)
                    {
                        state.Result = true;
                        state.Offset = beforeOffSet;
                        nextObj = fieldTangible.Fallback(zaldavexObject, state);
                        fieldTangible.Converter.Consume(state, zaldavexObject, ref nextObj, fieldTangible);
                    }

                    // Each enclosing object parsed by this converter adds its own frame as the
                    // failure unwinds, so the frames trace a path from the failing field outward.
                    if (!state.Result)
                    {
                        state.AddFrame(zaldavexObject, state.Offset, fieldTangible.PropertyInfo);
                        break;
                    }
                    else
                    {
                        fieldTangible.SetValue(zaldavexObject, nextObj);
                    }
                }

                // Validation runs only when every field parsed. The byte cache is cleared whether
                // parsing succeeded or not.
                if (state.Result)
                {
                    if(!zaldavexObject.ValidateBytes())
                    {
                        state.Result = false;
                        state.AddError("The validation was not successful");
                        state.AddFrame(zaldavexObject, state.Offset, null);
                    }
                }

                zaldavexObject.ClearByteCache();
            }
        }

        public override string ToString()
        {
            return "ZaldavexObjectConverter";
        }
    }
}
