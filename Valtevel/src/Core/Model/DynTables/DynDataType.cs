/*
 * Lookup of the five column data types for dynamic tables, stored as rows with fixed ids 1 to 5.
 * It converts between those rows, CLR types and C# type-name strings. Each named accessor fetches
 * its row from Globals.DataManager on every call. Type and GetTypeString compare the current
 * instance against those fetched rows.
 */
using Valtevel.Core;
using Valtevel.Core.Data;
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Model.DynTables
{
    [DbTable(Name = "DynDataTypes")]
    public class DynDataType : PersistentObject
    {
        public static DynDataType String => Globals.DataManager.Get<DynDataType>(1);
        public static DynDataType Integer => Globals.DataManager.Get<DynDataType>(2);
        public static DynDataType Double => Globals.DataManager.Get<DynDataType>(3);
        public static DynDataType Boolean => Globals.DataManager.Get<DynDataType>(4);
        public static DynDataType Decimal => Globals.DataManager.Get<DynDataType>(5);
        public static DynDataType ForType(Type t)
        {
            if (t == typeof(int)) return Integer;
            // float also maps to Double, so reading Type back gives double, not float.
            if (t == typeof(double) || t == typeof(float)) return Double;
            if (t == typeof(decimal)) return Decimal;
            if (t == typeof(string)) return String;
            if (t == typeof(bool)) return Boolean;
            // Any type not listed, including nullable value types such as int?, throws here.
            throw new Exception("Unsupported type " + t.Name + " (" + t.FullName + ")");
        }
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }
        [DbColumn]
        public string Name { get; set; }

        public Type Type
        {
            get
            {
                if (this == String) return typeof(string);
                if (this == Integer) return typeof(int);
                if (this == Double) return typeof(double);
                if (this == Decimal) return typeof(decimal);
                if (this == Boolean) return typeof(bool);
                throw new Exception("Unsupported type " + Name);
            }
        }

        public string GetTypeString(bool nullable)
        {
            // string has no "?" form because it is already a reference type. The nullable flag
            // only changes the value types.
            if (this == String) return "string";
            if (this == Integer) return nullable ? "int?" : "int";
            if (this == Double) return nullable ? "double?" : "double";
            if (this == Decimal) return nullable ? "decimal?" : "decimal";
            if (this == Boolean) return nullable ? "bool?" : "bool";
            throw new Exception("Unsupported type " + Name);
        }
        public override string ToString() => Name;

        /// <summary>
        /// Filled once, when the type is first initialised. Rows added later are not included.
        /// </summary>
        public static List<DynDataType> All { get; } = Globals.DataManager.GetAll<DynDataType>();
    }
}
