/*
 * Describes how one column of a data exchange maps onto a property of an object, and applies
 * imported values to that property. PropertyKey is a dot-separated path: the Reference* properties
 * split it into the leading path, the object key and the final field. SetValue writes only to that
 * final field on the instance it is given. Sort gives the column's position, with numbering
 * assumed to start at 1 as IsFirst and IsLast expect.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;
using System;
using System.Linq;

namespace Valtevel.Core.Model.DataExchange
{
    [DbTable(Name = "DEC_DataExchangeProperties")]
    public class DataExchangeProperty : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
        public int Id { get; set; }
        [DbReference(MyField = "exchangeId", ToField = "id")]
        public DataExchange DataExchange { get; set; }

        [DbColumn]
        public int Sort { get; set; }
        [DbColumn]
        public string PropertyKey { get; set; }
        [DbColumn]
        public string ColumnName { get; set; }
        [DbColumn]
        public string DefaultValue { get; set; }
        [DbColumn]
        public bool IsPrimaryKey { get; set; }
        [DbColumn]
        public bool IsForeignKey { get; set; }
        [DbColumn]
        public bool SkipImport { get; set; }
        [DbColumn]
        public bool SkipExport { get; set; }
        [DbColumn]
        public bool IsVirtual { get; set; }
        [DbColumn]
        public bool SetNullIfEmpty { get; set; }
        [DbColumn]
        public bool Translate { get; set; }

        public bool IsFirst => Sort == 1;

        /// <summary>
        /// True only when Sort equals the number of properties in the owning exchange, so Sort must
        /// run 1..n without gaps for exactly one property to count as last.
        /// </summary>
        public bool IsLast => Sort == DataExchange.Properties.Count;

        public void SetValue(object instance, object value)
        {
            // Nothing is written when there is no key or the column is excluded from import.
            if (PropertyKey != null && PropertyKey != "" && !SkipImport)
            {
                // A value counts as empty when it is null or its ToString() is "". An empty value
                // becomes null when SetNullIfEmpty is set, otherwise DefaultValue if one exists,
                // otherwise the field is left unchanged.
                if (value != null && value.ToString() != "")
                {
                    // Only the last path segment is used, so for "A.B.C" field C is set on the
                    // instance passed in.
                    ClassTools.SetProperty(instance, ReferenceField, value);
                } else if (SetNullIfEmpty)
                {
                    ClassTools.SetProperty(instance, ReferenceField, null);
                }
                else if(DefaultValue != null)
                {

                    ClassTools.SetProperty(instance, ReferenceField, DefaultValue);
                }
            }
        }

        public bool IsReference => PropertyKey.Contains('.');
        public string ReferencePath
        {
            get
            {
                // The last two segments are dropped, so "A.B.C" gives "A" and "B.C" gives "".
                var split = PropertyKey.Split('.');
                var path = "";
                for (var i = 0; i < split.Length - 2; i++)
                {
                    if (path != "") path += ".";
                    path += split[i];
                }
                return path;
            }
        }
        public string ReferenceKey
        {
            get
            {
                var split = PropertyKey.Split('.');
                // Second-to-last segment, e.g. "B" for "A.B.C". A key without a dot has no such
                // segment and fails here.
                return split[split.Length - 2];
            }
        }
        public string ReferenceField
        {
            get
            {
                var split = PropertyKey.Split('.');
                return split[split.Length - 1];
            }
        }
        public int ReferenceLevel
        {
            get
            {
                // Counts the dots: "A.B.C" is level 2 and a plain "Name" is level 0.
                return PropertyKey.Split('.').Length - 1;
            }
        }
    }
}
