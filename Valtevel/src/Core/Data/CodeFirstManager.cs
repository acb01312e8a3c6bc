/*
 * Creates and updates database tables from the metadata of persistent classes when a data manager
 * runs in code-first mode. CheckTable is the entry point: it marks a type as seen, makes sure the
 * database exists, and passes table types to AnalyzeTable. AnalyzeTable builds the column list,
 * checks every related type recursively, and then creates or alters the table. The shared
 * CheckedTypes list keeps the recursion from visiting a type twice. The class also collects, per
 * reference field, the select queries that filter on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valtevel.Core.Data.CodeFirst;
using Valtevel.Core.Model;
using Valtevel.Extensions;
using Valtevel.Tools;

namespace Valtevel.Core.Data {
    public static class CodeFirstManager {
        /// <summary>
        /// The type is marked before any table work, so a cycle of references ends when a type
        /// comes up again. The mark is kept per type only, so a type checked for one data manager
        /// is skipped for every other one. A type whose direct base is one of the five listed bases
        /// gets its own table. Any other type is handled through the BaseType of each entry in its
        /// OrTypes.
        /// </summary>
        public static void CheckTable(Type t, DataManager dataManager, DbList source = null) {
            if (dataManager.IsCodeFirst && !CheckedTypes.Contains(t)) {
                CheckedTypes.Add(t);
                // CREATE DATABASE runs through the fixed instance named "PAN", with the target
                // database name quoted as an identifier.
                DataManager.GetInstance("PAN").Db.Query("CREATE DATABASE IF NOT EXISTS " + QuoteIdentifier(dataManager.Db.Name));
                if (t.BaseType == typeof(PersistentObject)
                    || t.BaseType == typeof(MultiClientObject)
                    || t.BaseType == typeof(RevisionableObject)
                    || t.BaseType.Name == "GalvimexObject"
                    || t.BaseType.Name == "OrganizedObject") {
                    // sure case
                    AnalyzeTable(t, dataManager, source);
                } else {
                    // abstract case
                    foreach (var childType in PersistentType.Get(t).OrTypes) {
                        CheckTable(childType.BaseType, dataManager, source);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the column definitions of t and checks each related type first, then creates the
        /// missing table or aligns the existing one. A plain column uses its attribute name, or the
        /// property name when that name is null.
        /// </summary>
        public static void AnalyzeTable(Type t, DataManager dataManager, DbList source = null) {
            var dbTable = PersistentType.Get(t).DbTable;
            var columnDefinitions = new List<SqlColumnDefinition>();
            foreach (var kvp in PersistentType.Get(t).DbColumns) {
                columnDefinitions.Add(new SqlColumnDefinition(kvp.Key.PropertyType, kvp.Value.Name ?? kvp.Key.Name,
                    isNullable: kvp.Value.IsNullable, isPrimary: kvp.Value.IsPrimaryKey,
                    isGeneratedKey: kvp.Value.IsGeneratedKey));
            }
            // Each reference becomes an int column named MyField. The referenced type is checked
            // without a source list, in the data manager named on the reference or in this one.
            foreach (var kvp in PersistentType.Get(t).DbReferences) {
                columnDefinitions.Add(new SqlColumnDefinition(typeof(int), kvp.Value.MyField, isNullable: kvp.Value.IsNullable, isPrimary: kvp.Value.IsPrimaryKey));
                CheckTable(kvp.Key.PropertyType, GetDataManager(dataManager, kvp.Value.DataManager));
            }
            // The element type is checked with the list passed as source, so the element's table
            // gets the list's ToField column.
            foreach (var kvp in PersistentType.Get(t).DbLists.Where(kvp => string.IsNullOrWhiteSpace(kvp.Value.Over))) {
                CheckTable(kvp.Key.PropertyType.GetGenericArguments().Any() ? kvp.Key.PropertyType.GetGenericArguments()[0] : kvp.Key.PropertyType, GetDataManager(dataManager, kvp.Value.DataManager), kvp.Value);
            }
            // A list with Over keeps its links in a join table whose two int columns, OverFrom and
            // OverTo, form a composite primary key. The join table is created only when
            // Model.Meta.TABLE does not report it, and an existing one is never altered here.
            foreach (var kvp in PersistentType.Get(t).DbLists.Where(kvp => !string.IsNullOrWhiteSpace(kvp.Value.Over))) {
                var columnDefinitions2 = new List<SqlColumnDefinition>();
                columnDefinitions2.Add(new SqlColumnDefinition(typeof(int), kvp.Value.OverFrom, isPrimary: true));
                columnDefinitions2.Add(new SqlColumnDefinition(typeof(int), kvp.Value.OverTo, isPrimary: true));
                // This checks the listed type, using the element type for generic collections.
                CheckTable(kvp.Key.PropertyType.GetGenericArguments().Any() ? kvp.Key.PropertyType.GetGenericArguments()[0] : kvp.Key.PropertyType, GetDataManager(dataManager, kvp.Value.DataManager));
                if (!Model.Meta.TABLE.Exists(kvp.Value.Over)) {
                    dataManager.Db.CreateTable(kvp.Value.Over, columnDefinitions2);
                    Log("Creating generic reference table " + kvp.Value.Over + " with following columns: { " + columnDefinitions2.Select(c => c.Name).Join(", ") + " }");
                }
            }
            // Every list of a table class that holds t keeps its foreign key in this table, also
            // when this check does not come through that list (a reference or a direct call came
            // first), so each such key is defined here and not dropped with its data.
            foreach (var list in ClassTools.GetImplementationsOf(typeof(PersistentObject)).Where(p => p.GetCustomAttributes(typeof(DbTable), true).Any())
                .SelectMany(p => PersistentType.Get(p).DbLists).Where(kvp => string.IsNullOrWhiteSpace(kvp.Value.Over)
                    && t.IsAssignableFrom(kvp.Key.PropertyType.GetGenericArguments().Any() ? kvp.Key.PropertyType.GetGenericArguments()[0] : kvp.Key.PropertyType))) {
                if (!columnDefinitions.Any(c => c.Name.ToLower() == list.Value.ToField.ToLower()))
                    columnDefinitions.Add(new SqlColumnDefinition(typeof(int), list.Value.ToField, isNullable: true));
            }
            // When the check comes through a list, its ToField is added as a nullable int unless a
            // column of that name already exists (compared case-insensitively). For example, a
            // list on Order with ToField OrderId adds OrderId to the element table.
            if (source != null && !columnDefinitions.Any(c => c.Name.ToLower() == source.ToField.ToLower())) {
                columnDefinitions.Add(new SqlColumnDefinition(typeof(int), source.ToField, isNullable: true));
            }

            // Only a newly created table is passed to PersistentObject.CacheType; an existing
            // table goes through AlterTable.
            if (!dataManager.Db.TableExists(dbTable.Name)) {
                GenerateTable(columnDefinitions, dataManager, dbTable);
                PersistentObject.CacheType(t);
            } else {
                AlterTable(columnDefinitions, dataManager, dbTable);
            }
        }

        /// <summary>
        /// Names that differ only in case become one column. The log deduplicates by exact name, so
        /// it can still list both spellings.
        /// </summary>
        public static void GenerateTable(List<SqlColumnDefinition> columnDefinitions, DataManager dataManager, DbTable dbTable) {
            dataManager.Db.CreateTable(dbTable.Name, columnDefinitions.Distinct(c => c.Name.ToLower()).ToList());
            Log("Creating table " + dbTable.Name + " with following columns: { " + columnDefinitions.Distinct(c => c.Name).Select(c => c.Name).Join(", ") + " }");
        }

        /// <summary>
        /// Reads the table's current column names for this schema from information_schema. It adds
        /// each definition that has no case-insensitive match and drops each existing column that
        /// matches no definition, data included. A column created outside these definitions is
        /// therefore removed at the next check.
        /// </summary>
        public static void AlterTable(List<SqlColumnDefinition> columnDefinitions, DataManager dataManager, DbTable dbTable) {
            var dbColumns = dataManager.Db.Query("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_NAME = '" + EscapeLiteral(dbTable.Name) + "' AND TABLE_SCHEMA = '" + EscapeLiteral(dataManager.Db.Name) + "'").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString());
            foreach (var columnDef in columnDefinitions.Where(c => !dbColumns.Any(d => d.ToLower() == c.Name.ToLower()))) {
                dataManager.Db.AddColumn(dbTable.Name, columnDef);
                Log("Adding missing column to table " + dbTable.Name + " : { " + columnDef.Name + " }");
            }
            foreach (var column in dbColumns.Where(c => !columnDefinitions.Any(d => d.Name.ToLower() == c.ToLower()))) {
                dataManager.Db.DropColumn(dbTable.Name, column);
                Log("Dropping unreferenced column of table " + dbTable.Name + " : { " + column + " }");
            }
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value fits inside a single-quoted SQL
        /// literal; null stays null.
        /// </summary>
        private static string EscapeLiteral(string value) {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Wraps the name in backticks and doubles any backtick inside it; null becomes an empty
        /// quoted name.
        /// </summary>
        private static string QuoteIdentifier(string value) {
            return "`" + (value ?? string.Empty).Replace("`", "``") + "`";
        }

        public static void Log(string logEntry) {
            Globals.Logger.Notice("codefirst", logEntry);
        }

        /// <summary>
        /// Types already handled by CheckTable, shared by all data managers and never cleared here.
        /// </summary>
        public static List<Type> CheckedTypes = new List<Type>();

        public static void CheckTable<T>(DataManager dataManager) where T : IPersistent {
            CheckTable(typeof(T), dataManager);
        }

        /// <summary>
        /// A non-blank name selects that data manager instance; a null or blank name keeps the
        /// caller's instance.
        /// </summary>
        private static DataManager GetDataManager(DataManager defaultValue, string aspirant) {
            return !string.IsNullOrWhiteSpace(aspirant) ? DataManager.GetInstance(aspirant) : defaultValue;
        }

        /// <summary>
        /// Select log entries grouped by persistent type, then by the reference field name found in
        /// the query.
        /// </summary>
        public static Dictionary<PersistentType, Dictionary<string, List<FieldLogEntry>>> LoggedSelections { get; set; } = new Dictionary<PersistentType, Dictionary<string, List<FieldLogEntry>>>();

        /// <summary>
        /// Only queries that contain "where" are recorded, and never those for FieldLogEntry,
        /// ReferenceField or Table. The text from the first "where", in any case, is searched for
        /// each reference field name as a substring. For SELECT ... WHERE CustomerId = 5 and a
        /// reference with MyField CustomerId, one entry is added under that type and CustomerId.
        /// </summary>
        public static void LogSelect<T>(string query, long duration) {
            var t = typeof(T);
            if (t != typeof(FieldLogEntry) && t != typeof(ReferenceField) && t != typeof(Table) && query.ContainsInvariant("where")) {
                var pt = PersistentType.Get<T>();
                var referencePart = query.Substring(query.ToLower().IndexOf("where"));
                foreach (var dbref in pt.DbReferences.Values.Where(dbref => referencePart.ContainsInvariant(dbref.MyField))) {
                    var logEntry = FieldLogEntry.Create(dbref.MyField, query, pt, duration, FieldLogType.SELECT);
                    var log = LoggedSelections.TryGetValueOrCreate(pt, new Dictionary<string, List<FieldLogEntry>>());
                    log.TryGetValueOrCreate(dbref.MyField, new List<FieldLogEntry>()).Add(logEntry);
                }
            }
        }

        public static Dictionary<PersistentType, Dictionary<string, List<FieldLogEntry>>> LoggedInserts { get; set; } = new Dictionary<PersistentType, Dictionary<string, List<FieldLogEntry>>>();

        public static void LogInsert(Type type, string query, long duration) {
            if (type != typeof(FieldLogEntry) && type != typeof(ReferenceField) && type != typeof(Table)) {
                var pt = PersistentType.Get(type);
                var logEntry = FieldLogEntry.Create(null, query, pt, duration, FieldLogType.INSERT);
            }
        }

        public static void LogInsert<T>(string query, long duration) {
            LogInsert(typeof(T), query, duration);
        }
    }
}
