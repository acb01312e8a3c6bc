/*
 * Builds the ordered field descriptions that both parsers walk for one object type. String
 * attributes, byte attributes and extra per-property information are read by reflection, and each
 * attribute is told its property and owner and then initialised. The tangibles are copied into
 * arrays with cached lengths for the converters' indexed loops.
 */
using Zaldavex.Base.Byte;
using Zaldavex.Base.String;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zaldavex.Base
{

    /// <summary>
    /// Reflection metadata for an ZaldavexObject subclass: its attributed properties in declaration
    /// order, with base-class properties first.
    /// </summary>
    public class ZaldavexType
    {
        public System.Type Type
        {
            get;
            private set;
        }

        public List<ZaldavexString> ZaldavexStrings
        {
            get;
            private set;
        } = new List<ZaldavexString>();

        public List<ZaldavexByte> ZaldavexBytes
        {
            get;
            private set;
        } = new List<ZaldavexByte>();

        /// <summary>
        /// Snapshots taken in the constructor; later changes to ZaldavexStrings or ZaldavexBytes do
        /// not reach these arrays.
        /// </summary>
        public StringTangible[] StringTangibles;
        public int StringTangibleLength;
        public ByteTangible[] ByteTangibles;
        public int ByteTangibleLength;

        public Dictionary<PropertyInfo, AdditionalInformation> AdditionalInformations
        {
            get;
            private set;
        } = new Dictionary<PropertyInfo, AdditionalInformation>();

        public ZaldavexType(Type type)
        {
            this.Type = type;
            Init(type);
            // Init must finish first, because these arrays are built from the lists it fills.
            StringTangibles = ZaldavexStrings.Select(p => p.StringTangible).ToArray();
            StringTangibleLength = StringTangibles.Length;
            ByteTangibles = ZaldavexBytes.Select(p => p.ByteTangible).ToArray();
            ByteTangibleLength = ByteTangibles.Length;
        }

        public void Init(Type type)
        {
            // Recurse into the base class first so inherited fields come before the fields of
            // derived types. The recursion stops at ZaldavexObject.
            if (type.GetTypeInfo().BaseType != typeof(ZaldavexObject) && type != typeof(ZaldavexObject))
            {
                // No recursion happens for a type deriving directly from ZaldavexObject, so
                // ZaldavexObject's own declared properties are scanned only when it is itself the
                // type being described.
                Init(type.GetTypeInfo().BaseType);
            }

            foreach (var prop in type.GetTypeInfo().DeclaredProperties)
            {
                // A property can carry both a string attribute and a byte attribute, and then it
                // appears in both lists.
                ZaldavexString zaldavexString = prop.GetCustomAttribute<ZaldavexString>();

                if (zaldavexString != null)
                {
                    // The owner is the declaring class at this level of the recursion, which may
                    // be a base of the type being described.
                    zaldavexString.PropertyInfo = prop;
                    zaldavexString.OwnerType = type;
                    zaldavexString.Init();
                    ZaldavexStrings.Add(zaldavexString);
                }

                ZaldavexByte zaldavexByte = prop.GetCustomAttribute<ZaldavexByte>();

                if (zaldavexByte != null)
                {
                    zaldavexByte.PropertyInfo = prop;
                    zaldavexByte.OwnerType = type;
                    zaldavexByte.Init();
                    ZaldavexBytes.Add(zaldavexByte);
                }

                AdditionalInformation zaldavexAdditionalInformation = (AdditionalInformation)prop.GetCustomAttribute(typeof(AdditionalInformation));

                if (zaldavexAdditionalInformation != null)
                {
                    zaldavexAdditionalInformation.PropertyInfo = prop;
                    // Keyed by property, so each property contributes at most one entry;
                    // Dictionary.Add throws if the same PropertyInfo is added twice.
                    AdditionalInformations.Add(prop, zaldavexAdditionalInformation);
                }
            }
        }
    }
}
