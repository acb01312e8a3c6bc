/*
 * Wraps an ODBC connection, opened through a DSN, as an AbstractDatabase that writes SQL in the
 * SQL Server dialect: bracket quoting, IDENTITY columns, SCOPE_IDENTITY and IDENT_CURRENT. Each
 * instance owns one connection, which a constructor creates by calling Connect. Query and
 * ExecuteStatement lock that connection object and open it when needed. They close it again
 * afterwards only when KeepAlive is false. The remaining members build SQL text, either through
 * ToSql for literals or by quoting values themselves, and send it through Query or
 * ExecuteStatement, so those statements share the same locking, timing statistics and open/close
 * handling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using Valtevel.Core.Model;
using Valtevel.Tools;
using MySql.Data.MySqlClient;
using System.Data.Odbc;

namespace Valtevel.Core.Data {
    public class ODBC : AbstractDatabase {
        /// <summary>
        /// Builds a Data Source/Initial Catalog string that logs in with integrated security
        /// (SSPI); the parts are joined exactly as given.
        /// </summary>
        static public string CreateConnectionString(string host, string database) {
            return "Data Source=" + host + ";Initial Catalog=" + database + ";Integrated Security=SSPI;";
        }
        /// <summary>
        /// Same shape with a SQL login: ("srv", "db", "u", "p") gives "Data Source=srv;Initial
        /// Catalog=db;User Id=u;Password=p;".
        /// </summary>
        static public string CreateConnectionString(string host, string database, string user, string password) {
            return "Data Source=" + host + ";Initial Catalog=" + database + ";User Id=" + user + ";Password=" + password + ";";
        }
        /// <summary>
        /// The provider comes second here, so a three-string call means (host, provider, database),
        /// not (host, database, user); the result starts with "Provider=...;".
        /// </summary>
        static public string CreateConnectionString(string host, string provider, string database) {
            return "Provider=" + provider + ";Data Source=" + host + ";Initial Catalog=" + database + ";Integrated Security=SSPI;";
        }
        static public string CreateConnectionString(string host, string provider, string database, string user, string password) {
            return "Provider=" + provider + ";Data Source=" + host + ";Initial Catalog=" + database + ";User Id=" + user + ";Password=" + password + ";";
        }

        /// <summary>
        /// When true, the connection is opened once and left open between calls; when false, Query
        /// and ExecuteStatement open it before each call and close it after. The initializer runs
        /// before any constructor body, so the Connect inside a constructor always sees true and
        /// tries to open.
        /// </summary>
        public bool KeepAlive { get; set; } = true;
        /// <summary>
        /// Day-first date with time to the second; ToSql uses it for DateTime literals and
        /// BulkInsert uses it to recognise strings that already hold a date.
        /// </summary>
        public override string DateTimeFormat { get; set; } = "dd.MM.yyyy HH:mm:ss";
        public override string Catalog { get; set; }

        /// <summary>
        /// host is a DSN name and the connection string carries only "DSN=host", so credentials
        /// come from the DSN definition; database is kept as Catalog but is not put into the
        /// connection string.
        /// </summary>
        public ODBC(string host, string database)
            : base(database) {
            m_Host = host;
            Catalog = database;
            m_Database = database;
            m_User = null;
            m_Password = null;
            m_ConnectionString = "DSN=" + host;
            Connect();
        }

        /// <summary>
        /// The credentials are appended to the DSN as Uid and Pwd.
        /// </summary>
        public ODBC(string host, string database, string user, string password)
            : base(database) {
            m_Host = host;
            m_Database = database;
            Catalog = database;
            m_User = user;
            m_Password = password;
            m_ConnectionString = "DSN=" + host + ";Uid=" + user + ";Pwd=" + password;
            Connect();
        }

        /// <summary>
        /// A null password is stored as an empty string in m_Password; in the connection string,
        /// concatenating null likewise leaves "Pwd=" with nothing after it.
        /// </summary>
        public ODBC(CfgDatabase cfg)
            : base(cfg.Catalog) {
            m_Host = cfg.Host;
            m_Database = cfg.Catalog;
            m_User = cfg.Username;
            m_Password = cfg.Password == null ? "" : cfg.Password;
            m_ConnectionString = "DSN=" + cfg.Host + ";Uid=" + cfg.Username + ";Pwd=" + cfg.Password; ;
            Connect();
        }

        /// <summary>
        /// Connections and data adapters come from the ODBC provider factory.
        /// </summary>
        private DbProviderFactory m_Factory = System.Data.Odbc.OdbcFactory.Instance;
        /// <summary>
        /// A single connection is shared by all calls. Query and ExecuteStatement lock on this
        /// object, so Connect must have run before either of them. A later Connect swaps in a new
        /// object to lock on.
        /// </summary>
        private IDbConnection m_Connection;
        private string m_ConnectionString;
        private string m_Host;
        private string m_Database;
        private string m_User;
        private string m_Password;

        /// <summary>
        /// Identifiers are wrapped in square brackets, as SQL Server expects, e.g. [order].
        /// </summary>
        public override string QuotePrefix {
            get { return "["; }
        }
        public override string QuoteSuffix {
            get { return "]"; }
        }

        /// <summary>
        /// Creates a fresh connection on every call. An open failure is swallowed, which leaves a
        /// closed connection; Query or ExecuteStatement then try to open it again on first use.
        /// </summary>
        public override void Connect() {
            m_Connection = m_Factory.CreateConnection();
            m_Connection.ConnectionString = m_ConnectionString;
            if(KeepAlive) {
                try {
                    m_Connection.Open();
                }
                catch { }
            }
        }

        /// <summary>
        /// m_Host holds a DSN name, not a network host, so the database behind the DSN is asked
        /// through the connection. Any failure, such as a DSN that does not exist, gives false.
        /// </summary>
        public override bool Ping() {
            try {
                Query("SELECT 1");
                return true;
            }
            catch {
                return false;
            }
        }

        public override IDbConnection Connection {
            get {
                return m_Connection;
            }
        }

        /// <summary>
        /// Only closes the connection; the object stays in place and IsOpen then reports false, so
        /// the next Query or ExecuteStatement reopens it.
        /// </summary>
        public override void Disconnect() {
            m_Connection.Close();
        }

        /// <summary>
        /// True for Open, Connecting, Executing or Fetching; false when there is no connection or
        /// its state is Closed or Broken.
        /// </summary>
        public bool IsOpen {
            get {
                return m_Connection != null && m_Connection.State != ConnectionState.Broken
                    && m_Connection.State != ConnectionState.Closed;
            }
        }

        /// <summary>
        /// Joins the parts with SQL Server's + operator and a space between them: Concat("full",
        /// "a.first", "a.last") gives "a.first + ' ' + a.last AS full".
        /// </summary>
        public override string Concat(string alias, params string[] values) {
            return string.Join(" + ' ' + ", values.ToList()) + " AS " + alias;
        }

        /// <summary>
        /// Turns a value into a SQL literal. Null or DBNull becomes NULL, and a byte array becomes
        /// hex, e.g. {10, 255} gives 0x0aff. A bool becomes 1 or 0, numbers are left unquoted, and
        /// an enum becomes its underlying number. A DateTime is quoted in DateTimeFormat, and
        /// anything else is quoted with each ' doubled, so "it's" gives 'it''s'.
        /// </summary>
        public override string ToSql(object o) {
            if(o == null || o is DBNull) {
                return "NULL";
            }
            if(o is byte[]) {
                var bytes = (byte[])o;
                var sb = new StringBuilder(bytes.Length * 2);
                foreach(byte b in bytes) sb.AppendFormat("{0:x2}", b);
                return "0x" + sb.ToString();
            }
            else if(o is bool) {
                return (bool)o ? "1" : "0";
            }
            else if(o is double || o is decimal || o is float) {
                // Floating and decimal values go through the current culture's ToString, so a
                // decimal comma is swapped for a point: 1,5 becomes 1.5.
                return o.ToString().Replace(',', '.');
            }
            else if(o is int || o is long || o is short) {
                return o.ToString();
            }
            else if(o.GetType().IsEnum) {
                return Convert.ChangeType(o, Enum.GetUnderlyingType(o.GetType())).ToString();
            }
            else if(o is DateTime) {
                return "'" + ((DateTime)o).ToString(DateTimeFormat) + "'";
            }
            else if(o is string) {
                return "'" + ((string)o).Replace("'", "''") + "'";
            }
            else {
                return "'" + o.ToString().Replace("'", "''") + "'";
            }
        }

        /// <summary>
        /// The lock serializes all callers on the one connection; the time since t1 is logged in
        /// milliseconds when LogStats is on and a DataManager exists.
        /// </summary>
        public override DataTable Query(string query, int? timeout = null) {
            lock(m_Connection) {
                var t1 = DateTools.UnixTimestampMillis;
                DataTable dt = new DataTable();
                using(var cmd = (DbCommand)m_Connection.CreateCommand()) {
                    cmd.Connection = (DbConnection)m_Connection;
                    cmd.CommandText = query;
                    cmd.CommandType = CommandType.Text;
                    if(timeout != null) {
                        cmd.CommandTimeout = timeout.Value;
                    }
                    // Open errors are ignored here so that the failure surfaces from Fill, inside
                    // the wrapped exception that names the query.
                    if(!KeepAlive || !IsOpen) {
                        try {
                            cmd.Connection.Open();
                        }
                        catch { }
                    }
                    using(DbDataAdapter fill = m_Factory.CreateDataAdapter()) {
                        fill.SelectCommand = cmd;
                        try {
                            fill.Fill(dt);
                            if(LogStats && Globals.DataManager != null) {
                                Globals.DataManager.LogSqlStats(Name, query, (int)(DateTools.UnixTimestampMillis - t1), "Query");
                            }
                        }
                        catch(Exception e) {
                            // Any failure, including a connection that never opened, leaves as a
                            // PanException carrying the full query text.
                            throw new PanException("Unable to execute query: " + query, e);
                        }
                        finally {
                            // Runs on success and on failure alike, so with KeepAlive off the
                            // connection does not stay open after a query.
                            if(!KeepAlive) {
                                cmd.Connection.Close();
                            }
                        }
                    }
                }
                return dt;
            }
        }

        /// <summary>
        /// Always a plain INSERT; the four-argument overload can emit REPLACE instead.
        /// </summary>
        public override void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values) {
            BulkInsert(tablename, selectionFields, values, false);
        }


        /// <summary>
        /// Values arrive as strings and are quoted here, not by ToSql. Null or "null" in any case
        /// becomes NULL. Strings matching DateTimeFormat and "default" in any case are quoted
        /// unchanged, and all other values are quoted with ' doubled. A null selectionFields omits
        /// the column list.
        /// </summary>
        public override void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values, bool replace) {
            var pre = (replace ? "REPLACE " : "INSERT ") + " INTO " + tablename +
                (selectionFields != null ? " ( " + StringTools.Join(selectionFields, ", ") + " ) " : "") + " VALUES ";
            var sql = new StringBuilder(pre);
            int count = 0;
            bool first = true;
            try {
                foreach(List<string> value in values) {
                    count++;
                    // Before a row is appended, each time count reaches 500 the gathered rows are
                    // sent and a new statement is started. The first batch sent holds 499 rows and
                    // later ones hold 500; the final Query sends the remainder.
                    if(count % 500 == 0) {
                        count = 0;
                        Query(sql.ToString());
                        sql = new StringBuilder(pre);
                        first = true;
                    }
                    if(first) {
                        first = false;
                    }
                    else {
                        sql.Append(", ");
                    }
                    var cs = new List<string>();
                    foreach(var c in value) {
                        if(c == null || c.ToLower() == "null") {
                            cs.Add("NULL");
                        }
                        else if(DateTools.IsDateTime(c, this.DateTimeFormat)) {
                            cs.Add("'" + c + "'");
                        }
                        else if(c.ToLower() == "default") {
                            cs.Add("'" + c + "'");
                        }
                        else {
                            cs.Add("'" + c.Replace("'", "''") + "'");
                        }
                    }
                    sql.Append("(" + string.Join(", ", cs) + ")");
                }
                Query(sql.ToString());
            }
            catch(Exception e) {
                // Wraps the error together with the statement text of the batch being built or
                // sent when it failed.
                throw new PanException("Unable to execute bulk-insert: " + sql.ToString(), e);
            }
        }

        /// <summary>
        /// Reads the first column of the first row, or null when there are no rows; a NULL value
        /// comes back as DBNull.
        /// </summary>
        public override object GetValueByQuery(string query) {
            var dt = Query(query);
            return dt.Rows.Count > 0 ? dt.Rows[0].ItemArray[0] : null;
        }

        /// <summary>
        /// Returns onNull both when there are no rows and when the first value is NULL; Count
        /// relies on this to give 0.
        /// </summary>
        public override object GetValueByQuery(string query, object onNull) {
            var dt = Query(query);
            return dt.Rows.Count > 0 && !(dt.Rows[0].ItemArray[0] is DBNull) ? dt.Rows[0].ItemArray[0] : onNull;
        }

        /// <summary>
        /// T needs a public constructor that takes a single DataRow; one instance is built per row,
        /// in row order.
        /// </summary>
        public override List<T> Query<T>(string query) {
            var list = new List<T>();
            var drs = Query(query);
            foreach(DataRow dr in drs.Rows) {
                var t = typeof(T);
                list.Add((T)t.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { dr }));
            }
            return list;
        }

        /// <summary>
        /// When the query returns no row, the constructor of T receives null.
        /// </summary>
        public override T EntityQuery<T>(string query) {
            var dr = EntityQuery(query);
            var t = typeof(T);
            return (T)t.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { dr });
        }

        /// <summary>
        /// Returns the first row, or null when there is none; errors are logged with the statement
        /// and thrown on.
        /// </summary>
        public override DataRow EntityQuery(string qry) {
            DataRow dr = null;
            try {
                var dt = Query(qry);
                if(dt.Rows.Count > 0) {
                    dr = dt.Rows[0];
                }
            }
            catch(Exception e) {
                Globals.Logger.Error("Unable to execute statement: " + qry);
                Globals.Logger.LogException(e);
                throw e;
            }
            return dr;
        }

        /// <summary>
        /// Locks, opens and closes the connection the same way as Query, but runs ExecuteNonQuery,
        /// discards the count and lets errors pass unwrapped.
        /// </summary>
        public override void ExecuteStatement(string statement) {
            lock(m_Connection) {
                var t1 = DateTools.UnixTimestampMillis;
                using(DbCommand c = (DbCommand)m_Connection.CreateCommand()) {
                    int i = -1;
                    c.CommandText = statement;
                    c.CommandType = CommandType.Text;
                    if(!KeepAlive || !IsOpen) {
                        try {
                            c.Connection.Open();
                        }
                        catch { }
                    }
                    // 24 * 3600 = 86400 seconds, so a statement may run for up to one day before
                    // the command times out.
                    c.CommandTimeout = 24 * 3600;
                    try {
                        i = c.ExecuteNonQuery();
                        if(LogStats && Globals.DataManager != null) {
                            Globals.DataManager.LogSqlStats(Name, statement, (int)(DateTools.UnixTimestampMillis - t1), "Execute");
                        }
                    }
                    finally {
                        if(!KeepAlive) {
                            c.Connection.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The identity query is appended to the same batch, so SCOPE_IDENTITY returns the key
        /// created by this statement, parsed as a long. ConnectionMutex is held around the inner
        /// Query, which also locks the connection.
        /// </summary>
        public override long ExecuteInsert(string tableName, string statement) {
            lock(ConnectionMutex) {
                return long.Parse(GetValueByQuery(statement + "\nSELECT SCOPE_IDENTITY()").ToString());
            }
        }

        /// <summary>
        /// Reads the table's current identity through IDENT_CURRENT, with ' doubled in the name and
        /// null treated as empty; it returns -1 unless exactly one row comes back.
        /// </summary>
        public override int LastInsertedId(string tableName) {
            DataTable dt = new DataTable();
            int i = -1;
            dt = Query("SELECT IDENT_CURRENT('" + (tableName ?? "").Replace("'", "''") + "')");
            if(dt.Rows.Count == 1) {
                i = int.Parse(dt.Rows[0].ItemArray[0].ToString());
            }
            return i;
        }
        /// <summary>
        /// bool and bool? map to BIT, and every other type uses the base mapping. A non-empty
        /// length is then appended, so a base type T with length "50" becomes T(50).
        /// </summary>
        public override string GetSqlType(Type t, string length = null) {
            string res = "";
            if(t == typeof(bool) || t == typeof(Nullable<bool>)) {
                res = "BIT";
            }
            else {
                res = base.GetSqlType(t, length);
            }
            return res + (String.IsNullOrEmpty(length) ? "" : "(" + length + ")");
        }

        /// <summary>
        /// Builds a single CREATE TABLE. Each column gets its type, IDENTITY(1, 1) when the key is
        /// generated, NULL or NOT NULL, and an optional DEFAULT. Primary columns are forced to NOT
        /// NULL and gathered into one key clause: id and code both primary give ", PRIMARY KEY (id,
        /// code)".
        /// </summary>
        public override void CreateTable(string table, List<SqlColumnDefinition> columns) {
            var create = "CREATE TABLE " + table + " (";
            bool first = true;
            string primary = "";
            foreach(var dt in columns) {
                create += first ? "" : ", ";
                create += dt.Name + " " + GetSqlType(dt.Type, dt.Length);
                create += dt.IsGeneratedKey ? " IDENTITY(1, 1)" : "";
                create += dt.IsNullable && !dt.IsPrimary ? " NULL" : " NOT NULL";
                create += String.IsNullOrEmpty(dt.DefaultValue) ? "" :
                    " DEFAULT " + dt.DefaultValue;
                first = false;
                if(dt.IsPrimary) {
                    primary += (primary == "" ? "" : ", ") + dt.Name;
                }
            }
            create += primary == "" ? "" : ", PRIMARY KEY (" + primary + ")";
            create += ")";
            ExecuteStatement(create);
        }

        /// <summary>
        /// Uses the same column syntax as CreateTable, but without IDENTITY or primary-key
        /// handling.
        /// </summary>
        public override void AddColumn(string table, SqlColumnDefinition column) {
            var sql = "ALTER TABLE " + table + " ";
            sql += "ADD " + column.Name + " " + GetSqlType(column.Type, column.Length);
            sql += column.IsNullable ? " NULL" : " NOT NULL";
            sql += String.IsNullOrEmpty(column.DefaultValue) ? "" :
                " DEFAULT " + column.DefaultValue;
            ExecuteStatement(sql);
        }

        /// <summary>
        /// The where text follows WHERE unchanged; a query with no rows counts as 0 through onNull.
        /// </summary>
        public override int Count(string from, string where) {
            return (int)GetValueByQuery("SELECT COUNT(*) FROM " + from + " WHERE " + where, 0);
        }

        public bool SimulateIdentity = false;
    }
}
