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

                ByteTangible tangible2;

                object nextObj2;

                for (int i = 0; i < zaldavexTangibleArraySize; i++)
                {
                    // The offset is remembered so a failed read can be rewound before the fallback
                    // value is tried.
                    beforeOffSet = state.Offset;

                    tangible2 = zaldavexObject.ByteTangibles[i];

                    if (tangible2.HasNextFunction)
                    {
                        tangible2.Next(zaldavexObject, out nextObj2, state);
                    }
                    else
                    {
                        nextObj2 = tangible2.GetValue(zaldavexObject);
                    }

                    tangible2.Converter.Consume(state, zaldavexObject, ref nextObj2, tangible2);

                    if(!state.Result && tangible2.HasFallbackFunction)
                    {
                        // The fallback clears the failure and retries from the same offset. The
                        // error from the first attempt stays in Errors.
                        state.Result = true;
                        state.Offset = beforeOffSet;
                        nextObj2 = tangible2.Fallback(zaldavexObject, state);
                        tangible2.Converter.Consume(state, zaldavexObject, ref nextObj2, tangible2);
                    }

                    if (!state.Result)
                    {
                        state.AddFrame(zaldavexObject, state.Offset, tangible2.PropertyInfo);
                        break;
                    }
                    else
                    {
                        // A value is set only when its read succeeded, so a failed field keeps its
                        // previous value.
                        tangible2.SetValue(zaldavexObject, nextObj2);
                    }
                }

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
