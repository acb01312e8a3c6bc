/*
 * Defines one column of a dynamic table: its name, data type, length, nullability, default value
 * and key flag. From these it builds the SQL column definition and a default grid column.
 * IsCreated and AddToDataGrid are stored flags that this file does not read.
 */
using Valtevel.Core.Data;
using Valtevel.Gui.Controls;
using System;

namespace Valtevel.Core.Model.DynTables
{
    [DbTable(Name = "DynProperties")]
    public class DynProperty : PersistentObject // die Spalte einer dynamischen Tabelle
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbReference]
        public DynTable DynTable { get; set; }
        [DbReference]
        public DynDataType DynDataType { get; set; }

        [DbColumn]
        public string Name { get; set; }
        /// <summary>
        /// Stored as text and passed unchanged into SqlColumnDefinition.
        /// </summary>
        [DbColumn]
        public string Length { get; set; }
        [DbColumn]
        public bool IsPrimaryKey { get; set; }
        [DbColumn]
        public bool IsNullable { get; set; }
        [DbColumn]
        public string DefaultValue { get; set; }
        [DbColumn]
        public bool IsCreated { get; set; }
        [DbColumn]
        public bool AddToDataGrid { get; set; }

        /// <summary>
        /// Always false, so these columns are never generated keys and the SQL definition never
        /// asks for one.
        /// </summary>
        public bool IsGeneratedKey => false;

        /// <summary>
        /// DynDataType must be set, because its Type throws for unsupported rows.
        /// </summary>
        public SqlColumnDefinition SqlColumnDefinition => new SqlColumnDefinition(DynDataType.Type, Name, Length, IsNullable, DefaultValue, IsPrimaryKey, IsGeneratedKey);

        public PanColumnInfo GenerateDefaultColumnInfo()
        {
            // Primary-key columns get a read-only text box and all other columns an editable one.
            return new PanTextBoxColumnInfo(Name, !IsPrimaryKey && !IsGeneratedKey);
        }
    }
}
