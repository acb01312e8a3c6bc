/*
 * Fills a nested object from its StringTangibles, storing each field and running its AfterParse
 * hook before the next field is read, then validates the whole object. Writing uses the object's
 * own String and StringLength. A null target is skipped and leaves the state unchanged.
 */
namespace Zaldavex.Base.String.Tangibles
{
    /// <summary>
    /// Parses a nested ZaldavexObject by running each of its string tangibles in order against the
    /// same state.
    /// </summary>
    public class ZaldavexObjectConverter : StringTangible
    {

        public override int GetLength(object obj)
        {
            return obj != null ? ((ZaldavexObject)obj).StringLength : 0;
        }

        public override string Produce(object obj)
        {
            return obj != null ? ((ZaldavexObject)obj).String : "";
        }

        public override void Consume(ZaldavexStringState state, ZaldavexObject parent, ref object obj)
        {
            if (obj != null)
            {
                ZaldavexObject zaldavexObject = (ZaldavexObject)obj;
                // Set before any field runs, so the child's hooks can reach the object that
                // contains it.
                zaldavexObject.ZaldavexObjectParent = parent;

                int zaldavexTangibleArraySize = zaldavexObject.StringTangibleLength;

                int i = 0;

                StringTangible tangible = zaldavexObject.StringTangibles[i];

                object nextObj;

                // A Next hook creates or picks the value to parse into, and its return value is
                // ignored. Otherwise the property's current value is used, so a nested object or
                // list that is already assigned is filled in place.
                if (tangible.HasNextFunction)
                {
                    tangible.Next(zaldavexObject, out nextObj, state);
                }
                else
                {
                    nextObj = tangible.GetValue(zaldavexObject);
                }

                tangible.Consume(state, zaldavexObject, ref nextObj);

                i++;

                // Each pass first commits the previous field, so its value and any AfterParse side
                // effects are in place before the next field's hooks run. This is how
                // QuotedString's SetEndQuote sets EndQuote before Value searches for it.
                while (i < zaldavexTangibleArraySize && state.Result)
                {
                    tangible.SetValue(zaldavexObject, nextObj);

                    if (tangible.HasAfterParseFunction)
                    {
                        tangible.AfterParse(zaldavexObject);
                    }

                    tangible = zaldavexObject.StringTangibles[i];

                    if (tangible.HasNextFunction)
                    {
                        tangible.Next(zaldavexObject, out nextObj, state);
                    }
                    else
                    {
                        nextObj = tangible.GetValue(zaldavexObject);
                    }

                    tangible.Consume(state, zaldavexObject, ref nextObj);
                    i++;
                }

                // Here tangible is still the last one read. On success it is committed like the
                // others. On failure it names the field that stopped parsing and is not stored.
                if (state.Result)
                {
                    tangible.SetValue(zaldavexObject, nextObj);
                    if (tangible.HasAfterParseFunction)
                    {
                        tangible.AfterParse(zaldavexObject);
                    }

                    if (!zaldavexObject.ValidateString())
                    {
                        state.Result = false;
                        state.AddError("The validation was not successful");
                        state.AddFrame(zaldavexObject, state.Offset);
                    }
                }
                else
                {
                    state.AddFrame(zaldavexObject, state.Offset, tangible.PropertyInfo);
                }

                // Runs on success and failure alike.
                zaldavexObject.ClearStringCache();
            }
        }
    }
}
