/*
 * Implements IDatabase with no backing store. Reads return null, zero, default or empty values,
 * and writes and schema changes return without effect. Concat, both BulkInsert overloads and
 * Truncate throw NotImplementedException instead. No connection is ever opened, so the members can
 * be called in any order. Only LogStats, IgnoreExceptions and DateTimeFormat hold state; they are
 * stored but nothing here reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Valtevel.Core.Model;

namespace Valtevel.Core.Data
{
    /// <summary>
    /// A database that does nothing: queries return null or empty results, commands are ignored,
    /// and some members throw NotImplementedException.
    /// </summary>
    public class NullDb : IDatabase
    {
        public string Name => "NULL";
        public virtual string Catalog => null;
        public void Connect()
        { }
        public void Disconnect()
        { }

        public string QuotePrefix => "";

        /// <summary>
        /// Always null, so a caller that calls a member on this connection gets a
        /// NullReferenceException.
        /// </summary>
        public IDbConnection Connection => null;

        public string QuoteSuffix => "";

        public DataTable Query(string query, int? timeout = null)
        {
            // Returns null instead of an empty table, so callers that read Rows will throw.
            return null;
        }

        public string ToSql(object value)
        {
            // Returns the value's ToString() with no quoting or escaping, and null for null
            // instead of "NULL".
            return value == null ? null : value.ToString();
        }

        /// <summary>
        /// Returns the name unchanged, which matches the empty QuotePrefix and QuoteSuffix.
        /// </summary>
        public string QuoteField(string field)
        {
            return field;
        }

        public bool LogStats { get; set; }

        public object GetValueByQuery(string query)
        {
            return null;
        }
        public object GetValueByQuery(string query, object onNull)
        {
            // Returns null even when an onNull value is given.
            return null;
        }
        public void ExecuteStatement(string statement)
        {
            return;
        }
        public T EntityQuery<T>(string query)
        {
            // T is unconstrained, so this is null for reference types and zero for value types.
            return default(T);
        }
        public DataRow EntityQuery(string qry)
        {
            return null;
        }

        public string Concat(string alias, params string[] values)
        {
            // Throws, unlike most members here, which return empty results.
            throw new NotImplementedException();
        }

        /// <summary>
        /// A new empty list is made on each call, so a caller may add to it without affecting later
        /// calls.
        /// </summary>
        public List<T> Query<T>(string query) where T : PersistentObject
        {
            return new List<T>();
        }

        public void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values)
        {
            throw new NotImplementedException();
        }

        public void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values, bool replace)
        {
            throw new NotImplementedException();
        }

        public void Truncate<T>() where T : PersistentObject
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reports 0 as the inserted ID, since no statement is run.
        /// </summary>
        public long ExecuteInsert(string tablename, string statement)
        {
            return 0;
        }

        public int LastInsertedId(string tableName)
        {
            return 0;
        }

        public int Count(string from, string where)
        {
            return 0;
        }

        /// <summary>
        /// The clone is a fresh instance, so LogStats, IgnoreExceptions and DateTimeFormat go back
        /// to their defaults instead of being copied.
        /// </summary>
        public IDatabase Clone()
        {
            return new NullDb();
        }

        /// <summary>
        /// Every type maps to the same SqlType, whatever t is.
        /// </summary>
        public virtual SqlType MapType2Sql(Type t)
        {
            SqlType sqlType = new SqlType("String", 0, true);

            return sqlType;
        }

        public string CreateSql(CfgDbClass dbClass)
        {
            return "";
        }

        /// <summary>
        /// A date-only default, unlike the "yyyy-MM-dd HH:mm:ss" used by MySqlDatabase.
        /// </summary>
        public string DateTimeFormat { get; set; } = "yyyy-MM-dd";

        /// <summary>
        /// Always reports success, although nothing is connected.
        /// </summary>
        public bool Ping()
        {
            return true;
        }

        public void Backup(string filename, bool background)
        {

        }

        public void Recover(string filename, bool background)
        {

        }

        public void Recover(string[] commands, bool background)
        {
            
        }

        public bool TableExists(string table)
        {
            // Reports every table as existing, so create-if-missing logic never runs.
            return true;
        }

        public void CreateTable(string table, List<SqlColumnDefinition> columns)
        {

        }

        public void DropTable(string table) {}

        public void AddColumn(string table, SqlColumnDefinition column)
        {

        }

        public void Rename(string table, string newName)
        {

        }
        public void DropColumn(string table, string column)
        {

        }
        public bool IgnoreExceptions { get; set; } = false;

        /// <summary>
        /// Returns the input as is, so quotes and backslashes stay unescaped.
        /// </summary>
        public string Escape(string unescaped)
            => unescaped;

        public virtual void CreateIndex(string tableName, bool unique, params string[] columns) { }
    }
}
