/*
 * Row classes whose columns mirror the information_schema views STATISTICS, TABLE_CONSTRAINTS,
 * COLUMNS, KEY_COLUMN_USAGE and TABLES, all read through the data manager named "META". Each
 * static finder builds a WHERE string from its arguments after passing them through MetaSql.Quote.
 * COLUMN ties the others together: Constraints reads its KEY_COLUMN_USAGE rows, and
 * IndexesFormatted merges those constraint names with the column's STATISTIC index names.
 * KEY_COLUMN_USAGE finds its TABLE_CONSTRAINT by name to report the constraint type. The Database
 * properties map a schema back to a configured data manager through CfgDatabase.Catalog, and every
 * computed property runs its queries again on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Tools;

namespace Valtevel.Core.Model.Meta
{
    internal static class MetaSql
    {
        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a single-quoted
        /// literal, e.g. O'Brien\x becomes O''Brien\\x; null stays null, which interpolation writes
        /// as nothing.
        /// </summary>
        public static string Quote(string value) => value?.Replace("\\", "\\\\").Replace("'", "''");
    }

    [DbTable(Cachable = false)]
    public class STATISTIC : PersistentObject
    {
        /// <summary>
        /// Returns one row for each index that contains the column, so a composite index
        /// contributes one row per column it covers.
        /// </summary>
        public static List<STATISTIC> GetIndexes(string database, string table,string column)
        {
            return DataManager.GetInstance("META")
                .GetWhere<STATISTIC>($"TABLE_SCHEMA = '{MetaSql.Quote(database)}' AND TABLE_NAME = '{MetaSql.Quote(table)}' AND COLUMN_NAME = '{MetaSql.Quote(column)}'");
        }

        [DbColumn] public string TABLE_SCHEMA { get; set; }
        [DbColumn] public string TABLE_NAME { get; set; }
        [DbColumn] public int NON_UNIQUE { get; set; }
        [DbColumn] public string INDEX_SCHEMA { get; set; }
        [DbColumn] public string INDEX_NAME { get; set; }
        [DbColumn] public string COLUMN_NAME { get; set; }
        [DbColumn] public string COLLATION { get; set; }
        [DbColumn] public string NULLABLE { get; set; }
        [DbColumn] public string INDEX_TYPE { get; set; }
    }

    [DbTable(Cachable = false)]
    public class TABLE_CONSTRAINT : PersistentObject
    {
        /// <summary>
        /// The column text is matched as a substring of the constraint name, not against a column
        /// field, and any % or _ in it acts as a LIKE wildcard.
        /// </summary>
        public static List<TABLE_CONSTRAINT> GetConstraints(string database, string table, string column) => DataManager.GetInstance("META")
            .GetWhere<TABLE_CONSTRAINT>($"constraint_schema = '{MetaSql.Quote(database)}' AND table_name = '{MetaSql.Quote(table)}' AND CONSTRAINT_NAME LIKE '%{MetaSql.Quote(column)}%'").ToList();

        /// <summary>
        /// Filters on the constraint name alone, so same-named constraints in different schemas or
        /// tables are not told apart.
        /// </summary>
        public static TABLE_CONSTRAINT GetByConstraintName(string constraintName) => DataManager.GetInstance("META")
            .GetEntityWhere<TABLE_CONSTRAINT>($"CONSTRAINT_NAME = '{MetaSql.Quote(constraintName)}'");

        [DbColumn] public string CONSTRAINT_CATALOG { get; set; }
        [DbColumn] public string CONSTRAINT_SCHEMA { get; set; }
        [DbColumn] public string CONSTRAINT_NAME { get; set; }
        [DbColumn] public string TABLE_SCHEMA { get; set; }
        [DbColumn] public string TABLE_NAME { get; set; }
        [DbColumn] public string CONSTRAINT_TYPE { get; set; }
    }

    [DbTable]
    public class COLUMN : PersistentObject
    {
        /// <summary>
        /// Returns the single row for the schema, table and column, or null when none matches.
        /// </summary>
        public static COLUMN GetColumn(string database, string table, string column)
        {
            return DataManager.GetInstance("META")
                .GetEntityWhere<COLUMN>($"TABLE_SCHEMA = '{MetaSql.Quote(database)}' AND TABLE_NAME = '{MetaSql.Quote(table)}' AND COLUMN_NAME = '{MetaSql.Quote(column)}'");
        }

        [DbColumn] public string TABLE_CATALOG { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string TABLE_SCHEMA { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string TABLE_NAME { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string COLUMN_NAME { get; set; }
        [DbColumn(CastValue = true)] public ulong? ORDINAL_POSITION { get; set; }
        [DbColumn] public string COLUMN_DEFAULT { get; set; }

        /// <summary>
        /// YES, NO
        /// </summary>
        [DbColumn] public string IS_NULLABLE { get; set; }

        [DbColumn] public string DATA_TYPE { get; set; }
        [DbColumn(CastValue = true)] public ulong? CHARACTER_MAXIMUM_LENGTH { get; set; }
        [DbColumn(CastValue = true)] public ulong? CHARACTER_OCTET_LENGTH { get; set; }
        [DbColumn(CastValue = true)] public ulong? NUMERIC_PRECISION { get; set; }
        [DbColumn(CastValue = true)] public ulong? NUMERIC_SCALE { get; set; }
        [DbColumn(CastValue = true)] public ulong? DATETIME_PRECISION { get; set; }
        [DbColumn] public string CHARACTER_SET_NAME { get; set; }
        [DbColumn] public string COLLATION_NAME { get; set; }
        [DbColumn] public string COLUMN_TYPE { get; set; }
        [DbColumn] public string EXTRA { get; set; }
        [DbColumn] public string PRIVILEGES { get; set; }
        [DbColumn] public string COLUMN_COMMENT { get; set; }
        [DbColumn] public string GENERATION_EXPRESSION { get; set; }

        /// <summary>
        /// UNI
        /// </summary>
        [DbColumn] public string COLUMN_KEY { get; set; }

        /// <summary>
        /// Runs two queries per read: constraint names from KEY_COLUMN_USAGE and index names from
        /// STATISTICS prefixed with "KEY: ". Distinct is keyed on each entry with "KEY: " removed,
        /// so a constraint and an index sharing a name such as PRIMARY appear once. The result is
        /// joined with ", ".
        /// </summary>
        public string IndexesFormatted =>
            StringTools.Join(Constraints.Select(c => c.CONSTRAINT_NAME)
                .Union(STATISTIC.GetIndexes(TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME).Select(s => $"KEY: {s.INDEX_NAME}"))
                .Distinct(k => k.Replace("KEY: ", "")), ", ");

        /// <summary>
        /// Queries again on each read; the list is not kept.
        /// </summary>
        public List<KEY_COLUMN_USAGE> Constraints => KEY_COLUMN_USAGE.GetUsageInfo(TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME);

        /// <summary>
        /// COLUMN_KEY holds "PRI" for a primary-key column.
        /// </summary>
        public bool IsPrimary => COLUMN_KEY == "PRI";

        /// <summary>
        /// Uses the first configured database whose Catalog equals this schema; when none matches,
        /// GetInstance is called with null.
        /// </summary>
        public DataManager Database => DataManager.GetInstance(Globals.DataManager.GetAll<CfgDatabase>().Where(db => db.Catalog == TABLE_SCHEMA).FirstOrDefault()?.Name);
    }

    [DbTable(Name = "Key_Column_Usage")]
    public class KEY_COLUMN_USAGE : PersistentObject
    {
        public static List<KEY_COLUMN_USAGE> GetUsageInfo(string database, string table, string column)
        {
            // The schema argument is compared with constraint_schema, not table_schema.
            return DataManager.GetInstance("META")
                .GetWhere<KEY_COLUMN_USAGE>($"constraint_schema = '{MetaSql.Quote(database)}' AND table_name = '{MetaSql.Quote(table)}' AND column_name = '{MetaSql.Quote(column)}'").ToList();
        }

        [DbColumn] public string CONSTRAINT_CATALOG { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string CONSTRAINT_SCHEMA { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string CONSTRAINT_NAME { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string TABLE_CATALOG { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string TABLE_SCHEMA { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string TABLE_NAME { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string COLUMN_NAME { get; set; }
        [DbColumn] public ulong ORDINAL_POSITION { get; set; }
        [DbColumn(CastValue = true)] public ulong? POSITION_IN_UNIQUE_CONSTRAINT { get; set; }
        [DbColumn] public string REFERENCED_TABLE_SCHEMA { get; set; }
        [DbColumn] public string REFERENCED_TABLE_NAME { get; set; }
        [DbColumn] public string REFERENCED_COLUMN_NAME { get; set; }

        /// <summary>
        /// Null when no constraint with this name is found; each read runs the lookup again.
        /// </summary>
        public string ConstraintType => TABLE_CONSTRAINT?.CONSTRAINT_TYPE;

        /// <summary>
        /// Looked up by constraint name alone on every read, with the same schema ambiguity as
        /// GetByConstraintName.
        /// </summary>
        public TABLE_CONSTRAINT TABLE_CONSTRAINT => Model.Meta.TABLE_CONSTRAINT.GetByConstraintName(CONSTRAINT_NAME);
    }

    [DbTable]
    public class TABLE : PersistentObject
    {
        /// <summary>
        /// True if any schema visible to META has a table of this name, since no schema is part of
        /// the filter.
        /// </summary>
        public static bool Exists(string tableName) => DataManager.GetInstance("META").GetEntityWhere<TABLE>($"TABLE_NAME = '{MetaSql.Quote(tableName)}'") != null;

        [DbColumn] public string TABLE_CATALOG { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string TABLE_SCHEMA { get; set; }
        [DbColumn(IsPrimaryKey = true)] public string TABLE_NAME { get; set; }
        [DbColumn] public string TABLE_TYPE { get; set; }
        [DbColumn] public string ENGINE { get; set; }
        [DbColumn(CastValue = true)] public ulong? VERSION { get; set; }
        [DbColumn] public string ROW_FORMAT { get; set; }
        [DbColumn(CastValue = true)] public ulong? TABLE_ROWS { get; set; }
        [DbColumn(CastValue = true)] public ulong? AVG_ROW_LENGTH { get; set; }
        [DbColumn(CastValue = true)] public ulong? DATA_LENGTH { get; set; }
        [DbColumn(CastValue = true)] public ulong? MAX_DATA_LENGTH { get; set; }
        [DbColumn(CastValue = true)] public ulong? INDEX_LENGTH { get; set; }
        [DbColumn(CastValue = true)] public ulong? DATA_FREE { get; set; }
        [DbColumn(CastValue = true)] public ulong? AUTO_INCREMENT { get; set; }
        [DbColumn] public DateTime? CREATE_TIME { get; set; }
        [DbColumn] public DateTime? UPDATE_TIME { get; set; }
        [DbColumn] public DateTime? CHECK_TIME { get; set; }
        [DbColumn] public string TABLE_COLLATION { get; set; }
        [DbColumn(CastValue = true)] public ulong? CHECKSUM { get; set; }
        [DbColumn] public string CREATE_OPTIONS { get; set; }
        [DbColumn] public string TABLE_COMMENT { get; set; }

        /// <summary>
        /// Same mapping as COLUMN.Database: the first configured database whose Catalog equals this
        /// schema, or a null name when none matches.
        /// </summary>
        public DataManager Database => DataManager.GetInstance(Globals.DataManager.GetAll<CfgDatabase>().Where(d => d.Catalog == TABLE_SCHEMA)
            .FirstOrDefault()?.Name);
    }
}
