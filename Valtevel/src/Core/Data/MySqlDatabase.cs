/*
 * Provides the MySQL version of the database layer. It holds one lazily opened MySqlConnection,
 * built from host, port, catalog and credentials. The query, statement, insert and ping paths each
 * lock on that connection object before they run a command. ToSql and Escape turn values into SQL
 * text, and the insert, DDL and backup builders use them to assemble statements as plain strings.
 * Query retries once after a socket or I/O failure by reopening the connection, with
 * LastQueryFailed as the one-shot guard. Backup writes a SQL script of CREATE TABLE and batched
 * INSERT statements. Recover splits such a script on semicolons that fall outside quotes and runs
 * each piece through ExecuteStatement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Valtevel.Core.Logging;
using Valtevel.Core.Model;
using Valtevel.Extensions;
using Valtevel.Gui.Forms;
using Valtevel.Tools;

namespace Valtevel.Core.Data
{
    /// <summary>
    /// Wrapper for MySql databases.
    /// </summary>
    public class MySqlDatabase : AbstractDatabase
    {
        /// <summary>
        /// The single connection that commands run on. Connect replaces it, and so does the
        /// Connection getter when it is null, closed or broken. It is replaced rather than
        /// reopened.
        /// </summary>
        private IDbConnection m_Connection;

        /// <summary>
        /// The credentials are kept after the connection string is built so that Clone can rebuild
        /// an identical instance.
        /// </summary>
        private string m_User;
        private string m_Password;

        /// <summary>
        /// TLS is used where the server offers it; a server without TLS is still reached, and for
        /// that case the public key may be fetched for caching_sha2_password logins.
        /// </summary>
        public static string ConnectionParameters = "pooling=false; Allow Zero Datetime=true;charset=utf8;SslMode=Preferred;allowPublicKeyRetrieval=true;";

        /// <summary>
        /// The host ip of this database
        /// </summary>
        public string Host { get; set; }
        /// <summary>
        /// The Port of this database
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// The Name of this database
        /// </summary>
        public override string Catalog { get; set; }
        /// <summary>
        /// The connectionstring of the database
        /// </summary>
        public string ConnectionString;
        /// <summary>
        /// Prefix for quoting fields and table names
        /// </summary>
        public override string QuotePrefix => "`";

        /// <summary>
        /// Suffix for quoting fields and table names
        /// </summary>
        public override string QuoteSuffix => "`";

        /// <summary>
        /// Custom ToString() function
        /// Example: [localhost] TestDatabase
        /// </summary>
        /// <returns>Example: [localhost] TestDatabase</returns>
        public override string ToString() => "[" + Host + "] " + Catalog;

        /// <summary>
        /// Parses a C# value to its SQL equivalent.
        /// </summary>
        /// <param name="o">The value to convert.</param>
        /// <returns>The value in SQL notation.</returns>
        public override string ToSql(object o)
        {

            // The order of checks matters. Null and DBNull are handled first, and the string
            // branch comes before the generic fallback so that backslashes are doubled only for
            // real strings.
            if (o == null || o is DBNull) return "NULL";
            if (o is byte[])
            {
                // Bytes become a hex literal. For example, { 0x0A, 0xFF } becomes 0x0aff.
                byte[] bytes = (byte[])o;
                // An empty array would otherwise yield the bare prefix "0x", so it is written as
                // an empty string literal instead.
                if (bytes.Length == 0) return "''";
                var result = new StringBuilder(bytes.Length * 2);
                foreach (var b in bytes)
                    result.AppendFormat("{0:x2}", b);
                return "0x" + result.ToString();
            }
            if (o is bool)
                return (bool)o ? "1" : "0";
            // ToString uses the current culture, so a culture with a comma decimal mark produces
            // "3,5". The comma is swapped to give 3.5.
            if (o is double || o is decimal || o is float)
                return o.ToString().Replace(',', '.');
            // Only int, long and short are written unquoted. Other numeric types, such as byte or
            // uint, reach the quoted fallback at the end.
            if (o is int || o is long || o is short)
                return o.ToString();
            // Enums are written as the number of their underlying type.
            if (o.GetType().IsEnum)
                return Convert.ChangeType(o, Enum.GetUnderlyingType(o.GetType())).ToString();
            // DateTime values are quoted and formatted with DateTimeFormat, which defaults to
            // year-month-day followed by a 24-hour time.
            if (o is DateTime)
                return "'" + ((DateTime)o).ToString(DateTimeFormat) + "'";
            // The connection string allows zero datetimes, so reads can return MySqlDateTime
            // values that cannot convert to DateTime.
            if (o is MySqlDateTime)
            {
                MySqlDateTime d = (MySqlDateTime)o;
                // A valid value is formatted like a DateTime. A null value becomes NULL. Any other
                // invalid value, such as a zero date, is written as a zero-date literal.
                if (d.IsValidDateTime)
                {
                    return "'" + d.GetDateTime().ToString(DateTimeFormat) + "'";
                }
                return d.IsNull ? "NULL" : "'0000-00-00'";
            }
            // Single quotes are doubled and backslashes doubled. For example, it's a\b becomes
            // 'it''s a\\b'.
            if (o is string)
                return "'" + ((string)o).Replace("'", "''").Replace("\\", "\\\\") + "'";

            // In the fallback, single quotes are doubled but backslashes are left as they are.
            return "'" + o.ToString().Replace("'", "''") + "'";

        }
        /// <summary>
        /// Format of the datetime values
        /// </summary>
        public override string DateTimeFormat { get; set; } = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Construct a database from a config database
        /// </summary>
        /// <param name="cfg">config database entry</param>
        public MySqlDatabase(CfgDatabase cfg) : base(cfg.Catalog)
        {
            // The host may carry a port after a colon. "db:3307" gives Host "db" and Port 3307,
            // and "db" alone gives port 3306. With more than one colon the split has more than two
            // parts, so the port stays 3306 and Host keeps only the text before the first colon. A
            // non-numeric port makes int.Parse throw.
            var hostport = cfg.Host.Split(':');
            Host = hostport[0];
            Port = hostport.Length == 2 ? int.Parse(hostport[1]) : 3306;
            Catalog = cfg.Catalog;

            m_User = cfg.Username;
            // A null password becomes empty, so the connection string reads "Password=;".
            m_Password = cfg.Password == null ? "" : cfg.Password;

            // The connection string is plain concatenation, with the shared ConnectionParameters
            // appended last. Changing ConnectionParameters afterwards does not affect an instance
            // that has already been built.
            ConnectionString = "Database=" + Catalog + ";Data Source=" + Host + ";Port=" + Port + ";User Id=" + m_User + ";Password=" + m_Password + ";" + ConnectionParameters;
        }
        /// <summary>
        /// Construct a database
        /// </summary>
        /// <param name="host">ip of the database host</param>
        /// <param name="database">name of the database</param>
        /// <param name="user">user for the database connection</param>
        /// <param name="password">password for the database connection</param>
        public MySqlDatabase(string host, string database, string user, string password) : base(database)
        {
            // The host is parsed the same way as in the config constructor. A null password is not
            // replaced here, but string concatenation still renders it as empty.
            var hostport = host.Split(':');
            Host = hostport[0];
            Port = hostport.Length == 2 ? int.Parse(hostport[1]) : 3306;
            Catalog = database;

            m_User = user;
            m_Password = password;

            ConnectionString = "Database=" + Catalog + ";Data Source=" + Host + ";Port=" + Port + ";User Id=" + m_User + ";Password=" + m_Password + ";" + ConnectionParameters;
        }
        /// <summary>
        /// Starts a new database connection
        /// </summary>
        public override void Connect()
        {
            // A new connection object is always created, replacing the reference to any earlier
            // one.
            m_Connection = new MySqlConnection(ConnectionString);
            m_Connection.Open();
        }
        public override bool Ping()
        {
            // Ping reads the field directly rather than going through the Connection getter. It
            // does not open anything, so the connection must already exist from Connect or an
            // earlier command.
            MySqlConnection conn = (MySqlConnection)m_Connection;
            lock (conn)
            {
                return conn.Ping();
            }
        }

        public override IDbConnection Connection
        {
            get
            {
                // The connection is opened lazily. It is recreated only when it is null, Closed or
                // Broken, and any other state is returned as it is.
                if (m_Connection == null || m_Connection.State == ConnectionState.Broken || m_Connection.State == ConnectionState.Closed)
                {
                    m_Connection = new MySqlConnection(ConnectionString);
                    m_Connection.Open();
                }
                return m_Connection;
            }
        }

        /// <summary>
        /// Disconnects from the database
        /// </summary>
        public override void Disconnect()
        {
            // The object is only closed. Its state becomes Closed, so the next access through
            // Connection builds and opens a new one.
            m_Connection.Close();
        }
        /// <summary>
        /// Creates a new database object containing the same connection information as this one
        /// </summary>
        /// <returns></returns>
        public override IDatabase Clone()
        {
            // The clone gets its own connection, and therefore its own lock object, rather than
            // sharing this instance's connection.
            return new MySqlDatabase(Host, Catalog, m_User, m_Password);
        }

        #region Queries
        /// <summary>
        /// Build sql statement for concating multiple fields to a single output field
        /// </summary>
        /// <param name="alias">Name of the output field</param>
        /// <param name="values">Fields/Values to concat</param>
        /// <returns>e.g. CONCAT(`kurs_ID`, ' ', `Name`) as NNAME</returns>
        public override string Concat(string alias, params string[] values)
        {
            // The join separator puts a quoted single-space literal between neighbouring values,
            // so the server returns them space-separated under the given alias.
            return "CONCAT(" + StringTools.Join(values.ToList(), ", ' ',") + ") AS " + alias;
        }

        /// <summary>
        /// Executes a query and returns a datatable containing the data
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="timeout">The time after which the execution should be aborted | Default: 24h</param>
        /// <returns>A datatable containing the query result</returns>
        public override DataTable Query(string query, int? timeout = null)
        {
            // This start time is used only for the duration reported to LogSqlStats.
            long start = DateTools.UnixTimestampMillis;
            DataTable result = new DataTable();

            // The getter may open a new connection here before the lock is taken.
            MySqlConnection connection = (MySqlConnection) Connection;
            lock (connection)
            {
                using (MySqlCommand cmd = connection.CreateCommand()) 
                {
                    cmd.Connection = connection;
                    cmd.CommandText = query;
                    cmd.CommandType = System.Data.CommandType.Text;
                    // CommandTimeout is in seconds, so the default of 86400 allows 24 hours.
                    if (timeout.HasValue) cmd.CommandTimeout = timeout.Value;
                    else cmd.CommandTimeout = 86400;
                    cmd.EnableCaching = true;

                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        try
                        {

                            adapter.Fill(result);

                            // Stats are recorded only when LogStats is set and a DataManager
                            // exists.
                            if (LogStats && Globals.DataManager != null)
                            {
                                Globals.DataManager.LogSqlStats(Name, query, (int) (DateTools.UnixTimestampMillis - start), "Query");
                            }

                            // A success clears the guard, so a later connection loss can again be
                            // retried once.
                            LastQueryFailed = false;
                        }

                        // retry if connection lost
                        catch (Exception ex)
                        {
                            // The connection is closed and reopened in place. Only a failure that
                            // IsKindOf classes as a socket or I/O error, on an attempt that did
                            // not follow a failure, is retried. The recursive call re-enters the
                            // same lock, which works because C# locks are reentrant. A second
                            // failure sees LastQueryFailed set and throws.
                            try
                            {
                                connection.Close();
                                connection.Open();
                                
                                if ((ex.IsKindOf<SocketException>() || ex.IsKindOf<IOException>()) && !LastQueryFailed)
                                {
                                    LastQueryFailed = true;
                                    result = Query(query, timeout);
                                }
                                else
                                    throw new PanException("Unable to execute query: " + query, ex);
                            }
                            catch
                            {
                                throw new PanException("Unable to execute query: " + query, ex);
                            }
                        }
                    }
                }
            }
            return result;
        }

        public override void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values)
        {
            // With replace set to false, the rows are written with INSERT rather than REPLACE.
            BulkInsert(tablename, selectionFields, values, false);
        }

        public override void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values, bool replace)
        {
            // The optional field list is joined as given, so callers supply any quoting the field
            // names need.
            string statement = (replace ? "REPLACE " : "INSERT ") + " INTO " + tablename + (selectionFields != null ? " ( " + StringTools.Join(selectionFields, ", ") + " ) " : "") + " VALUES ";
            var sb = new StringBuilder(statement);
            int size = 0;
            bool first = true;

            try
            {
                foreach (var row in values)
                {
                    // Rows are sent in batches. At the 20000th row the 19999 rows already
                    // collected are sent, and that row starts the next statement. Later batches
                    // hold 20000 rows each, and the last batch is sent after the loop.
                    size++;
                    if (size % 20000 == 0)
                    {
                        size = 0;
                        Query(sb.ToString());
                        sb = new StringBuilder(statement);
                        first = true;
                    }

                    if (first)
                        first = false;
                    else
                        sb.Append(", ");

                    List<string> data = new List<string>();

                    foreach (var tmp in row)
                    {
                        // A cell that is null, or the text "null" in any case, becomes NULL. Text
                        // matching DateTimeFormat, or the word "default", is inserted raw and
                        // unquoted. Everything else is escaped and wrapped in double quotes.
                        if (tmp == null || tmp.ToLower() == "null")
                            data.Add("NULL");
                        else if (DateTools.IsDateTime(tmp, DateTimeFormat) || tmp.ToLower() == "default")
                            data.Add(tmp);
                        else
                            data.Add("\"" + Escape(tmp) + "\"");
                    }

                    sb.Append("(" + StringTools.Join(data, ", ") + ")");
                }

                Query(sb.ToString());
            }
            catch (Exception ex)
            {
                // The message carries the text of the batch that was being built when the failure
                // happened.
                throw new PanException("Unable to execute bulk-insert: " + sb.ToString(), ex);
            }
        }

        
        public override object GetValueByQuery(string query)
        {
            var tbl = Query(query);

            // The result is the first column of the first row, or null when no rows came back. A
            // DBNull cell is returned as DBNull.
            return tbl.Rows.Count > 0 ? tbl.Rows[0].ItemArray[0] : null;
        }
        public override object GetValueByQuery(string query, object onNull)
        {
            var tbl = Query(query);

            // Unlike the single-argument overload, both an empty result and a DBNull first cell
            // give back onNull.
            return tbl.Rows.Count > 0 && !(tbl.Rows[0].ItemArray[0] is DBNull) ? tbl.Rows[0].ItemArray[0] : onNull;
        }
        
        /// <summary>
        /// Executes a query and returns a list of Instances of a generic entity.
        /// <typeparam name="T">The Entity to return.</typeparam>
        /// </summary>
        /// <param name="query">The query to execute.</param>
        /// <returns>A list of entities</returns>
        public override List<T> Query<T>(string query)
        {
            var result = new List<T>();

            foreach (DataRow r in Query(query).Rows)
            {
                Type t = typeof(T);
                // Each entity is built through reflection and needs a public constructor that
                // takes a DataRow. Without one, GetConstructor returns null and the Invoke call
                // throws a NullReferenceException.
                result.Add((T)t.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { r }));
            }

            return result;
        }
        /// <summary>
        /// Executes a query and returns a the first row of the result set as generig entity.
        /// <typeparam name="T">The Entity to return.</typeparam>
        /// </summary>
        /// <param name="query">The query to execute.</param>
        /// <returns>The entity</returns>
        public override T EntityQuery<T>(string query)
        {
            // When the query returns no rows, the DataRow passed to the entity constructor is
            // null.
            var entityDatarow = EntityQuery(query);

            Type t = typeof(T);
            return (T)t.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { entityDatarow });
        }
        /// <summary>
        /// Executes a query and returns a the first row of the result set.
        /// </summary>
        /// <param name="query">The query to execute.</param>
        /// <returns>The first row or null</returns>
        public override DataRow EntityQuery(string qry)
        {
            DataRow result = null;

            DataTable dt = Query(qry);

            if (dt.Rows.Count > 0)
            {
                result = dt.Rows[0];
            }

            return result;
        }
        /// <summary>
        /// Executes a statement that does not output any result.
        /// </summary>
        /// <param name="statement">The statement to execute.</param>
        public override void ExecuteStatement(string statement)
        {
            // This lock, like the one in Query, is taken on the connection object.
            MySqlConnection connection = (MySqlConnection)Connection;
            lock (connection)
            {
                using (MySqlCommand cmd = connection.CreateCommand())
                {
                    long start = DateTools.UnixTimestamp;
                    int lines = -1;

                    try
                    {
                        // A ping is tried before the command runs. If the ping throws, Open is
                        // attempted anyway, and an exception from that Open propagates to the
                        // caller.
                        connection.Ping();
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                        }
                    }
                    catch
                    {
                        connection.Open();
                    }

                    cmd.CommandText = statement;
                    cmd.CommandType = CommandType.Text;
                    // The timeout is fixed at 24 hours, unlike Query, which accepts a caller
                    // value.
                    cmd.CommandTimeout = 86400;

                    try
                    {
                        // When IgnoreExceptions is set, the filter below swallows every execution
                        // failure. The filter is evaluated at throw time, so the flag's current
                        // value decides.
                        lines = cmd.ExecuteNonQuery();
                        if (LogStats)
                        {
                            Globals.DataManager.LogSqlStats(Name, statement, (int) (DateTools.UnixTimestamp - start),
                            "Execute");
                        }
                    }
                    catch when (IgnoreExceptions)
                    {
                        /* IGNORED */
                    }
                    catch (Exception ex)
                    {
                        // For server error 1153 the statement text is left out of both the log and
                        // the thrown message. For every other error the full statement is logged
                        // and included.
                        if ((ex as MySqlException)?.Number == 1153)
                        {
                            Globals.Logger.Error("Unable to execute statement: #the statement could not be saved due to its size#");
                            Globals.Logger.LogException(ex);
                            throw new PanException("Unable to execute statement: #the statement could not be displayed due to its size#", ex);
                        }

                        Globals.Logger.Error("Unable to execute statement: " + statement);
                        Globals.Logger.LogException(ex);
                        throw new PanException("Unable to execute statement: " + statement, ex);
                    }
                }
            }
        }

        public override int LastInsertedId(string tableName)
        {
            DataTable dt = new DataTable();
            // The result stays -1 unless exactly one row comes back.
            int lastID = -1;
            // LAST_INSERT_ID is per connection; the table name is not used for a table lookup.
            dt = Query("SELECT LAST_INSERT_ID()");
            if (dt.Rows.Count == 1)
            {
                // The value is parsed through its text, so an id above int.MaxValue makes
                // int.Parse throw an OverflowException.
                lastID = int.Parse(dt.Rows[0].ItemArray[0].ToString());
            }
            return lastID;
        }

        #pragma warning disable IDE0060 // Remove unused parameter
        /// <summary>
        /// The table name is not used. The id comes from the command itself after ExecuteNonQuery.
        /// </summary>
        public override long ExecuteInsert(string tablename, string statement)
        #pragma warning restore IDE0060 // Remove unused parameter
        {
            MySqlConnection connection = (MySqlConnection)Connection;
            long lastID = -1;
            lock (connection)
            {
                using (MySqlCommand cmd = connection.CreateCommand())
                {
                    long start = DateTools.UnixTimestamp;

                    cmd.CommandText = statement;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandTimeout = 86400;

                    try
                    {
                        // The connection is checked the same way as in ExecuteStatement: ping,
                        // then open if needed, and if the ping throws, open anyway.
                        connection.Ping();
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                        }
                    }
                    catch
                    {
                        connection.Open();
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                        if (LogStats)
                        {
                            Globals.DataManager.LogSqlStats(Name, statement, (int) (DateTools.UnixTimestamp - start),
                            "Insert");
                        }
                    }
                    catch (Exception ex)
                    {
                        // LogDepth counts failures that are being handled on this instance. Only
                        // the outermost failure, at depth 1, writes to the logger. A failure that
                        // occurs while an earlier one is still being logged just throws. Every
                        // path decrements the counter before throwing, which keeps it balanced.
                        LogDepth++;

                        if (LogDepth <= 1)
                        {
                            // Logger errors are swallowed, so the PanException below is still
                            // thrown even if logging fails.
                            if ((ex as MySqlException)?.Number == 1153)
                            {
                                try
                                {
                                    Globals.Logger.Error("Unable to execute statement: #the statement could not be saved due to its size#");
                                    Globals.Logger.LogException(ex);
                                }
                                catch
                                {
                                    /* IGNORE NESTED - already crashing*/
                                }

                                LogDepth--;

                                throw new PanException("Unable to execute statement: #the statement could not be displayed due to its size#", ex);
                            }

                            try
                            {
                                Globals.Logger.Error("Unable to execute statement: " + statement);
                                Globals.Logger.LogException(ex);
                            }
                            catch
                            {
                                /* IGNORE NESTED - already crashing*/
                            }

                            LogDepth--;

                            throw new PanException("Unable to execute statement: " + statement, ex);

                        }

                        LogDepth--;

                        throw new PanException("Unable to execute statement: " + statement, ex);

                    }

                    // This is reached only after a successful execution. Any failure has already
                    // thrown.
                    lastID = cmd.LastInsertedId;
                }
            }

            return lastID;
        }

        #endregion

        /// <summary>
        /// The level of logging depth (decreases the amount of subsequent reports when a query fails)
        /// </summary>
        public int LogDepth = 0;
        /// <summary>
        /// This is the one-shot retry guard for Query. It is set before a retry and cleared by any
        /// successful query.
        /// </summary>
        public bool LastQueryFailed { get; set; } = false;

        /// <summary>
        /// Captured once when the type is initialized, so a later replacement of Globals.Logger
        /// does not reach this field.
        /// </summary>
        public static ILogger Logger = Globals.Logger;

        public override string GetSqlType(Type t, string length = null)
        {
            string baseResult;

            // Booleans are mapped to TINYINT(1) here before the base mapping is consulted.
            if (t == typeof(bool?) || t == typeof(bool))
            {
                baseResult = "TINYINT(1)";
            }
            else
            {
                baseResult = base.GetSqlType(t, length);
            }

            // A bare VARCHAR with a null length becomes VARCHAR(255). A length of "50" gives
            // VARCHAR(50). An empty length string adds nothing, so VARCHAR stays bare.
            return baseResult == "VARCHAR" && length == null ? "VARCHAR(255)" : baseResult + (string.IsNullOrEmpty(length) ? "" : "(" + length + ")");
        }

        public override void CreateTable(string table, List<SqlColumnDefinition> columns)
        {
            var sql = "CREATE TABLE `" + table + "` (";
            bool first = true;
            string primarykeys = "";
            foreach (var sqlColumn in columns)
            {
                sql += first ? "" : ", ";
                sql += "`" + sqlColumn.Name + "` " + GetSqlType(sqlColumn.Type, sqlColumn.Length);
                // Primary key columns are always NOT NULL, whatever IsNullable says.
                sql += sqlColumn.IsNullable && !sqlColumn.IsPrimary ? (" NULL") : " NOT NULL";
                // Default values are inserted raw, so they must already be SQL literals, such as 0
                // or 'x'.
                sql += string.IsNullOrEmpty(sqlColumn.DefaultValue) ? "" : " DEFAULT " + sqlColumn.DefaultValue;
                sql += sqlColumn.IsGeneratedKey ? " AUTO_INCREMENT" : "";
                first = false;
                if (sqlColumn.IsPrimary)
                {
                    // Primary key columns are collected in the order the columns are given, which
                    // sets the order of a composite key.
                    primarykeys += (primarykeys == "" ? "" : ", ") + "`" + sqlColumn.Name + "`";
                }
            }
            sql += primarykeys == "" ? "" : ", PRIMARY KEY (" + primarykeys + ")";
            sql += ")";
            // The statement runs through ExecuteStatement, so IgnoreExceptions can silence a
            // failure here.
            ExecuteStatement(sql);
        }

        public override void AddColumn(string table, SqlColumnDefinition column)
        {
            var sql = "ALTER TABLE `" + table + "` ";
            sql += "ADD `" + column.Name + "` " + GetSqlType(column.Type, column.Length);
            // Unlike CreateTable, nullability here follows IsNullable alone.
            sql += column.IsNullable ? " NULL" : " NOT NULL";
            sql += string.IsNullOrEmpty(column.DefaultValue) ? "" : " DEFAULT " + column.DefaultValue;

            try
            {
                // ExecuteStatement wraps server errors in a PanException. That is why the filter
                // below looks at the inner MySqlException for error 1060.
                ExecuteStatement(sql);
            }

            // ignore if exception is thrown due to this updater outrun by the other
            catch (Exception ex) when (IgnoreExceptions || (ex.InnerException as MySqlException)?.Number == 1060)
            { }
        }

        /// <summary>
        /// The table and column names are inserted unquoted, so callers supply any backticks they
        /// need.
        /// </summary>
        public override void DropColumn(string table, string column)
            => ExecuteStatement("ALTER TABLE " + table + " DROP COLUMN " + column);

        public override int Count(string from, string where)
        {
            // Passing 0 as onNull makes an empty or NULL result count as 0. The where text is
            // required, because it always follows WHERE.
            return Convert.ToInt32(GetValueByQuery("SELECT COUNT(*) FROM " + from + " WHERE " + where, 0));
        }

        /// <summary>
        /// The names are passed through unquoted, as in DropColumn.
        /// </summary>
        public override void Rename(string table, string newName) =>
            ExecuteStatement("RENAME TABLE " + table + " TO " + newName);
        
        /// <summary>
        /// Backup database to file
        /// </summary>
        /// <param name="filename">file path of the backup-file</param>
        public override void Backup(string filename, bool background)
        {
            // The wait form exists only in the foreground. Every use of it is guarded by the
            // background flag.
            WaitForm wf = null;
            bool backupStructure = true;
            bool backupData = true;
            // Every 127th row closes the current INSERT statement and writes it to the file.
            int flushAfter = 127;

            if (!background)
            {
                wf = new WaitForm("Backing up " + Catalog, "Hide Form", "Please wait...");
                wf.Show();
            }

            // WriteAllText creates or truncates the file. Everything after it is appended.
            File.WriteAllText(filename, "-- *********************************\n");
            File.AppendAllText(filename, "-- ***** Valtevel: MySQL Backup *****\n");
            File.AppendAllText(filename, "-- *********************************\n");
            File.AppendAllText(filename, "\n");
            // Foreign key checks are turned off so that tables can be recreated and filled in any
            // order. They are turned back on at the end only if every table was exported.
            File.AppendAllText(filename, "SET FOREIGN_KEY_CHECKS = 0;\n");

            try
            {
                // get all table names
                DataTable tables = Query("SELECT * FROM information_schema.TABLES WHERE TABLE_SCHEMA = '" + Catalog + "' AND TABLE_TYPE = 'BASE TABLE'");
                int tableCount = tables.Rows.Count;
                int tableProgress = 0;

                foreach (DataRow row in tables.Rows)
                {
                    var tablename = (string) row["TABLE_NAME"];

                    int rowCount = 0;
                    int rowProgress = 0;

                    // update progress message
                    if (!background)
                    {
                        // Progress is integer percent. For example, 3 of 12 tables done gives 100
                        // * 3 / 12 = 25.
                        wf.SetProgress(100 * tableProgress / tableCount, "Export table " + tablename);
                    }

                    // write header for this table
                    File.AppendAllText(filename, "-- ---------------------------------------\n");
                    File.AppendAllText(filename, "-- ----- " + tablename + "\n");
                    File.AppendAllText(filename, "-- ---------------------------------------\n");

                    if (backupStructure)
                    {
                        // STRUCTURE

                        // create
                        var sb = new StringBuilder();
                        
                        // get fields information
                        var columns = Query("SELECT * FROM information_schema.`COLUMNS` WHERE TABLE_SCHEMA = '" + Catalog + "' AND TABLE_NAME = '" + tablename + "'");

                        // get primary key
                        var primary = Query("SELECT * FROM information_schema.`STATISTICS` WHERE TABLE_SCHEMA = '" + Catalog + "' AND TABLE_NAME = '" + tablename + "' AND INDEX_NAME = 'PRIMARY' ORDER BY SEQ_IN_INDEX");

                        bool first = true;
                        sb.Append("CREATE TABLE IF NOT EXISTS `" + tablename + "` (");
                        // fields
                        foreach (DataRow column in columns.Rows)
                        {
                            sb.Append(first ? "\n\t" : ",\n\t");
                            sb.Append("`" + column["COLUMN_NAME"] + "` ");
                            sb.Append(column["COLUMN_TYPE"].ToString());
                            sb.Append(column["IS_NULLABLE"].ToString() == "YES" ? " NULL" : " NOT NULL");

                            // auto increment fields should not have a default value
                            if (column["extra"].ToString() == "auto_increment")
                            {
                                // only have auto increment
                                sb.Append(" AUTO_INCREMENT");
                            }
                            else if (column["IS_NULLABLE"].ToString() == "YES" || !(column["COLUMN_DEFAULT"] is DBNull))
                            {
                                sb.Append(" DEFAULT " +
                                          (!(column["COLUMN_DEFAULT"] is DBNull) ? (column["COLUMN_DEFAULT"].ToString() == "CURRENT_TIMESTAMP" ? column["COLUMN_DEFAULT"] : ("'" + column["COLUMN_DEFAULT"] + "'")) : "NULL"));
                            }

                            first = false;
                        }

                        // primary keys
                        first = true;
                        if (primary.Rows.Count > 0)
                        {
                            sb.Append(",\n\t");
                            sb.Append("PRIMARY KEY (");
                            foreach (DataRow r in primary.Rows)
                            {
                                sb.Append(first ? "" : ", ");
                                sb.Append("`" + r["COLUMN_NAME"] + "`");
                                first = false;
                            }
                            sb.Append(")");
                        }

                        sb.Append(")");
                        // Collation, engine and the next AUTO_INCREMENT value come from the
                        // table's row in information_schema.TABLES.
                        sb.Append("\nCOLLATE='" + row["TABLE_COLLATION"] + "'");
                        sb.Append("\nENGINE=" + row["ENGINE"]);
                        if (!(row["AUTO_INCREMENT"] is DBNull))
                        {
                            sb.Append("\nAUTO_INCREMENT=" + row["AUTO_INCREMENT"]);
                        }

                        sb.Append(";\n");
                        sb.Append("\n");

                        File.AppendAllText(filename, sb.ToString());
                    }

                    if (backupData)
                    {
                        // DATA

                        var sb = new StringBuilder();

                        // clear the table
                        File.AppendAllText(filename, "TRUNCATE TABLE `" + tablename + "`;\n");

                        // update progress message
                        if (!background)
                        {
                            wf.SetSubProgress(0, "Querying data...");
                        }

                        DataTable data = new DataTable();
                        // The whole table is loaded into memory before any row is written.
                        data = Query("SELECT * FROM `" + tablename + "`");
                        rowCount = data.Rows.Count;

                        foreach (DataRow dataRow in data.Rows)
                        {
                            bool first = true;

                            rowProgress++;

                            // An empty buffer means a new INSERT statement begins, so the column
                            // list and VALUES header are written first.
                            if (sb.Length == 0)
                            {
                                sb.Append("INSERT INTO `" + tablename + "` (\n\t");

                                foreach (DataColumn dataCol in data.Columns)
                                {
                                    sb.Append(first ? "" : ", ");
                                    sb.Append("`");
                                    sb.Append(dataCol.ColumnName);
                                    sb.Append("`");
                                    first = false;
                                }

                                sb.Append(")\n");

                                sb.Append("VALUES\n");

                                sb.Append("\t(");
                            }
                            else
                            {
                                sb.Append(",\n\t(");
                            }

                            first = true;
                            foreach (DataColumn dataCol in data.Columns)
                            {
                                sb.Append(first ? "" : ", ");
                                sb.Append(ToSql(dataRow[dataCol.ColumnName]));
                                first = false;
                            }

                            sb.Append(")");

                            // Rows 1 to 127 form the first statement and rows 128 to 254 the
                            // second. Each full batch ends with an update that sets every column
                            // to itself, so a row whose key already exists stays unchanged instead
                            // of failing.
                            if (rowProgress % flushAfter == 0)
                            {
                                sb.Append(" ON DUPLICATE KEY UPDATE ");
                                first = true;

                                foreach (DataColumn dataCol in data.Columns)
                                {
                                    if (!first)
                                    {
                                        sb.Append(", ");
                                    }

                                    sb.Append("`" + dataCol.ColumnName + "` = `" + dataCol.ColumnName + "`");

                                    first = false;
                                }

                                sb.Append(";\n\n");

                                File.AppendAllText(filename, sb.ToString());
                                sb = new StringBuilder();
                            }

                            // update progress message
                            if (!background && rowProgress % 137 == 0)
                            {
                                wf.SetSubProgress(100 * rowProgress / rowCount,
                                    "Exporting data: " + rowProgress + " / " + rowCount);
                            }

                        }
                        
                        // The last partial batch is closed with a plain semicolon, without the
                        // duplicate-key clause.
                        if (sb.Length > 0)
                        {
                            sb.Append(";\n\n");
                            File.AppendAllText(filename, sb.ToString());
                        }
                    }

                    File.AppendAllText(filename, "\n\n");

                    tableProgress++;
                }

                File.AppendAllText(filename, "-- reactivate foreign keys \n");
                File.AppendAllText(filename, "SET FOREIGN_KEY_CHECKS = 1;\n");

            }
            finally
            {
                // close backup form
                if (!background)
                {
                    wf.Close();
                }
            }
        }

        /// <summary>
        /// Recover database from backup-file
        /// </summary>
        /// <param name="filename">file path of the backup-file</param>
        public override void Recover(string filename, bool background)
        {
            // The whole file is read into memory and split into statements before any of them
            // runs.
            Recover(parseContent(File.ReadAllText(filename)), background);
        }

        private string[] parseContent(string content)
        {
            // Quotes and backslashes are kept, so each statement keeps its original text apart
            // from the removed semicolons.
            return Split(content, ';', '\'', false, false);
        }

        /// <summary>
        /// Recover database from backup-file
        /// </summary>
        /// <param name="cmds">Commands to execute.</param>
        private void Recover(string[] cmds, bool background)
        {
            WaitForm wf = null;

            try
            {
                int progress = 0;

                if (!background)
                {
                    wf = new WaitForm("Recovering Database..." + ToString(), "Hide Form", "Please wait...");
                    wf.Show();
                }

                foreach (var c in cmds)
                {
                    if (!background)
                        wf.SetProgress(100 * progress / cmds.Length, "Executing...");
                    // Empty pieces and a lone newline are skipped. The text after the script's
                    // final semicolon is just "\n", so it does not run. Pieces made of other
                    // whitespace are still executed.
                    if (!string.IsNullOrEmpty(c) && c != "\n")
                    {
                        try
                        {
                            ExecuteStatement(c);
                        }
                        catch (Exception ex)
                        {
                            // In the foreground the error is shown and the user is asked whether
                            // to continue, and declining stops the loop. In the background the
                            // failure is logged and the next statement runs.
                            if (!background)
                            {
                                ErrorForm.ShowError("Fehler beim Einspielen des Backups", ex);
                                if (!Globals.Ask("Fehler!", "Beim Einspielen des Backups ist ein Fehler aufgeteten! Wollen Sie den Vorgang dennoch fortsetzen?"))
                                    break;
                            }
                            else
                            {
                                Globals.Logger.LogException(ex);
                            }
                        }

                    }

                    ++progress;
                }
            }
            finally
            {
                // close backup form
                if (!background)
                {
                    wf.Close();
                }
            }

        }

        /// <summary>
        /// A separator splits the text only when it is outside both the quote and the protected
        /// character. Here both are the single quote. For example, a';'b;c splits into a';'b and c.
        /// A doubled quote inside a literal toggles the state twice and leaves it unchanged. The
        /// last piece is always added, even when it is empty.
        /// </summary>
        private string[] Split(string str, char separator, char quote, bool removeQuotes = true, bool removeEscapes = true, char protectedChar = '\'')
        {

            List<string> result = new List<string>();
            int pos = 0;
            bool isInQuote = false;
            bool wasEscaped = false;
            bool isInProtectedChar = false;
            StringBuilder buffer = new StringBuilder();

            while (pos < str.Length)
            {
                var c = str[pos];

                // keep track of the protected char.
                if (c == protectedChar)
                {
                    // The protected-char flag toggles even on an escaped character, while the
                    // quote flag below toggles only on an unescaped one.
                    isInProtectedChar = !isInProtectedChar;
                }

                // if we occur an quote check if argument end
                if (c == quote && !wasEscaped)
                {
                    isInQuote = !isInQuote;
                    wasEscaped = false;
                    if (!removeQuotes)
                    {
                        buffer.Append(c);
                    }
                }

                // if we detect an argument separator and a quote is closed continue with next argument
                else if (!isInQuote && c == separator && !isInProtectedChar)
                {
                    result.Add(buffer.ToString());
                    buffer = new StringBuilder();
                    wasEscaped = false;
                }

                // detect escaping
                else if (c == '\\')
                {
                    // Each backslash flips the escape state, so the pair \\ leaves the next
                    // character unescaped.
                    wasEscaped = !wasEscaped;
                    if (!removeEscapes)
                    {
                        buffer.Append(c);
                    }
                }

                // default: continue current argument
                else
                {
                    buffer.Append(c);
                    wasEscaped = false;
                }

                pos++;
            }

            result.Add(buffer.ToString());

            return result.ToArray();
        }

        /// <summary>
        /// This is used by BulkInsert for values it wraps in double quotes.
        /// </summary>
        public override string Escape(string unescaped)
            => MySqlHelper.EscapeString(unescaped);

    }
}
