using Valtevel.Core.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace Valtevel.Core.Data
{
    /// <summary>
    /// access metode of records
    /// </summary>
    public enum AccessMode
    {
        OnlyMe = 0,
        ParentHasAccess = 1,
        ChildrenHaveAccess = 2
    }

    /// <summary>
    /// Common contract over each database system, so callers build statements without knowing which
    /// one is behind it.
    /// </summary>
    public interface IDatabase
    {
        /// <summary>
        /// Enables or disables the ignoring of exception - Used to lese the memory/database memory load for huge number of querys
        /// </summary>
        bool IgnoreExceptions { get; set; }

        string Name { get; }
        string Catalog { get; }
        void Connect();
        void Disconnect();
        /// <summary>
        /// With background set, the backup may still be running when the call returns.
        /// </summary>
        void Backup(string filename, bool background);
        void Recover(string filename, bool background);
        /// <summary>
        /// Gives a separate IDatabase instance, so work on the copy need not share this instance's
        /// state.
        /// </summary>
        IDatabase Clone();
        string QuotePrefix { get; }
        string QuoteSuffix { get; }
        IDbConnection Connection { get; }

        /// <summary>
        /// Sets boolean value indicating whether to Log trauffic stats
        /// </summary>
        bool LogStats { get; set; }

        /// <summary>
        /// Format that datetime values are sent to this database instance, e.g when inserting
        /// </summary>
        string DateTimeFormat { get; set; }

        /// <summary>
        /// combines the given values with alias placed after each entry
        /// Case is depending on the database
        /// </summary>
        /// <param name="alias"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        string Concat(string alias, params string[] values);

        /// <summary>
        /// executes the given query and returns the resulting datatable
        /// </summary>
        /// <param name="query"></param>
        /// <param name="timeout">Defines a specific timeout for this query - configured timeout will be utilized if parameter is not supplied. Note this time is specified in seconds!</param>
        /// <returns></returns>
        DataTable Query(string query, int? timeout = null);

        void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values);

        /// <summary>
        /// With replace set, rows that collide with existing keys are written over instead of
        /// rejected.
        /// </summary>
        void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values, bool replace);
        /// <summary>
        /// Removes all records from the Type given and resets the auto increment counter
        /// </summary>
        void Truncate<T>() where T : PersistentObject;
        /// <summary>
        /// Formats the given value according to the current database
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        string ToSql(object value);
        /// <summary>
        /// Wraps a field name in QuotePrefix and QuoteSuffix so that reserved words and odd names
        /// are usable as columns.
        /// </summary>
        string QuoteField(string field);
        SqlType MapType2Sql(Type t);
        string CreateSql(CfgDbClass dbClass);
        bool Ping();
        bool TableExists(string tablename);
        void CreateTable(string table, List<SqlColumnDefinition> columns);
        void AddColumn(string table, SqlColumnDefinition column);
        void DropColumn(string table, string column);
        void DropTable(string table);
        void Rename(string table, string newName);
        object GetValueByQuery(string query);
        /// <summary>
        /// Returns onNull in place of a null result.
        /// </summary>
        object GetValueByQuery(string query, object onNull);
        void ExecuteStatement(string statement);

        T EntityQuery<T>(string query);
        DataRow EntityQuery(string qry);
        List<T> Query<T>(string query) where T : PersistentObject;
        /// <summary>
        /// Returns the generated key of the inserted row as a long, while LastInsertedId returns an
        /// int.
        /// </summary>
        long ExecuteInsert(string tablename, string statement);
        int LastInsertedId(string tableName);
        /// <summary>
        /// The from and where parts are pasted into the statement as given, so they must already be
        /// valid SQL.
        /// </summary>
        int Count(string from, string where);
        /// <summary>
        /// Escapes a raw string for use inside statement text; ToSql formats a whole value.
        /// </summary>
        string Escape(string unescaped);
        void CreateIndex(string tableName, bool unique, params string[] columns);
    }
    /// <summary>
    /// Factory for one database system; each connection it creates is bound to one host and
    /// catalog.
    /// </summary>
    public interface IDbSystem
    {
        string Name { get; }
        IDatabase CreateConnection(string host, string catalog);
        IDatabase CreateConnection(string host, string catalog, string user, string password);
    }
}
