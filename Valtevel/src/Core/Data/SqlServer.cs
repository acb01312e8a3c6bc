/*
 * Implements the database abstraction for SQL Server through the SqlClient provider factory. The
 * constructors build a connection string for Windows or SQL authentication and call Connect, which
 * creates the connection and opens it only when KeepAlive is set. Query and ExecuteStatement lock
 * on the connection object and open it when needed. Without KeepAlive they close it again after
 * each call, so such instances hold no open connection between calls. The other read helpers,
 * BulkInsert, ExecuteInsert and the schema methods all route through these two, which report
 * elapsed milliseconds to Globals.DataManager when LogStats is on.
 */
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

namespace Valtevel.Core.Data {
	public class SqlServer : AbstractDatabase {

		private IDbConnection m_Connection;
		private string m_ConnectionString;
		private string m_Host;
		private string m_Database;
		private string m_User;
		private string m_Password;

		/// <summary>
		/// Every constructor copies this into KeepAlive, so changing it affects only instances
		/// created afterwards.
		/// </summary>
		public static bool DefaultKeepAlive { get; set; }
		public bool KeepAlive { get; set; } = false;
		public override string DateTimeFormat { get; set; } = "dd.MM.yyyy HH:mm:ss";

		private DbProviderFactory m_Factory = SqlClientFactory.Instance;
		public bool SimulateIdentity = false;

		public static string CreateConnectionString(string host, string database) {
			// Integrated Security=SSPI signs in with the Windows account of the running process;
			// no user or password is sent.
			return "Data Source=" + host + ";Initial Catalog=" + database + ";Integrated Security=SSPI;";
		}
		public static string CreateConnectionString(string host, string database, string user, string password) {
			return "Data Source=" + host + ";Initial Catalog=" + database + ";User Id=" + user + ";Password=" + password + ";";
		}
		public static string CreateConnectionString(string host, string provider, string database) {
			return "Provider=" + provider + ";Data Source=" + host + ";Initial Catalog=" + database + ";Integrated Security=SSPI;";
		}
		public static string CreateConnectionString(string host, string provider, string database, string user, string password) {
			return "Provider=" + provider + ";Data Source=" + host + ";Initial Catalog=" + database + ";User Id=" + user + ";Password=" + password + ";";
		}

		public override string Catalog { get; set; }

        public SqlServer(Model.CfgDatabase cfg) : base(cfg.Catalog){
            this.m_Host = cfg.Host;
            this.m_Database = cfg.Catalog;
            this.Catalog = cfg.Catalog;
            this.m_User = cfg.Username;
            this.m_Password = cfg.Password == null ? "" : cfg.Password;
            this.KeepAlive = DefaultKeepAlive;
            // UseSqlAuth picks the user and password form; otherwise the Windows-authentication
            // string is used even though Username and Password are stored.
            if (cfg.UseSqlAuth) {
                this.m_ConnectionString = CreateConnectionString(m_Host, m_Database, m_User, m_Password);
            } else {
                this.m_ConnectionString = CreateConnectionString(m_Host, m_Database);
            }
            this.Connect();
        }

        public SqlServer(string host, string database) : base(database) {
			this.m_Host = host;
			this.m_Database = database;
			this.Catalog = database;
			this.m_User = null;
			this.m_Password = null;
			this.KeepAlive = DefaultKeepAlive;
			this.m_ConnectionString = CreateConnectionString(host, database);
			this.Connect();
		}
		public SqlServer(string host, string database, string user, string password) : base(database) {
			this.m_Host = host;
			this.m_Database = database;
			this.Catalog = database;
			this.m_User = user;
			this.m_Password = password;
			this.m_ConnectionString = CreateConnectionString(host, database, user, password);
			this.KeepAlive = DefaultKeepAlive;
			this.Connect();
		}

		public override string QuotePrefix {
			get => "[";
		}
		public override string QuoteSuffix {
			get => "]";
		}

		public override void Connect() {
			this.m_Connection = this.m_Factory.CreateConnection();
			this.m_Connection.ConnectionString = this.m_ConnectionString;
			// Without KeepAlive the connection stays closed here, and Query or ExecuteStatement
			// open it per call.
			if (KeepAlive) {
				this.m_Connection.Open();
			}
		}
		public override bool Ping() {
			using (Ping ping = new Ping()) {
				// Sends an ICMP echo to the host, so it tells whether the machine answers, not
				// whether the database accepts connections.
				return ping.Send(this.m_Host).Status == IPStatus.Success;
			}
		}
		public override IDbConnection Connection {
			get { return this.m_Connection; }
		}
		/// <summary>
		/// The copy takes KeepAlive from DefaultKeepAlive, not from this instance. It is created
		/// for SQL authentication only when m_User is set.
		/// </summary>
		public override IDatabase Clone() {
			SqlServer server = string.IsNullOrEmpty(this.m_User) ? new SqlServer(this.m_Host, this.m_Database) : new SqlServer(this.m_Host, this.m_Database, this.m_User, this.m_Password);
			server.Connect();
			return server;
		}
		public override void Disconnect() {
			this.m_Connection.Close();
		}
		/// <summary>
		/// Connecting, Open, Executing and Fetching all count as open; only a null connection,
		/// Broken or Closed do not.
		/// </summary>
		public bool IsOpen { get { return this.m_Connection != null && this.m_Connection.State != ConnectionState.Broken && this.m_Connection.State != ConnectionState.Closed; } }
		/// <summary>
		/// Joins the expressions with + ' ' +, so Concat("n", "a", "b") gives a + ' ' + b AS n.
		/// </summary>
		public override string Concat(string alias, params string[] values) => StringTools.Join(values.ToList(), " + ' ' + ") + " AS " + alias;

		/// <summary>
		/// Renders a value as a SQL literal: null and DBNull become NULL, bools 1 or 0, numbers
		/// unquoted, enums their underlying number, dates quoted in DateTimeFormat, and anything
		/// else a quoted string with apostrophes doubled.
		/// </summary>
		public override string ToSql(object o) {
			if (o == null || o is DBNull) {
				return "NULL";
			} else if (o is byte[]) {
				byte[] bytes = (byte[])o;
				// Each byte becomes two lowercase hex digits: { 0x1A, 0xFF } gives 0x1aff.
				StringBuilder sb = new StringBuilder(bytes.Length * 2);
				foreach (byte b in bytes)
					sb.AppendFormat("{0:x2}", b);
				return "0x" + sb.ToString();
			} else if (o is bool) {
				return ((bool)o) ? "1" : "0";
			} else if (o is double || o is decimal || o is float) {
				// ToString follows the current culture, which may write a comma as the decimal
				// separator; the replace turns 1,5 into 1.5.
				return o.ToString().Replace(',', '.');
			} else if (o is int || o is long || o is short) {
				return o.ToString();
			} else if (o.GetType().IsEnum) {
				return Convert.ChangeType(o, Enum.GetUnderlyingType(o.GetType())).ToString();
			} else if (o is DateTime) {
				return "'" + ((DateTime)o).ToString(this.DateTimeFormat) + "'";
			} else if (o is string) {
				return "'" + ((string)o).Replace("'", "''") + "'";
			} else {
				return "'" + o.ToString().Replace("'", "''") + "'";
			}
		}

		public override DataTable Query(string query, int? timeout = null) {
			// Locking on the shared connection object serializes Query and ExecuteStatement calls
			// on this instance.
			lock (this.m_Connection) {
				long start = DateTools.UnixTimestampMillis;
				DataTable dt = new DataTable();
				using (DbCommand cmd = (DbCommand)this.m_Connection.CreateCommand()) {
					cmd.Connection = (DbConnection)this.m_Connection;
					cmd.CommandText = query;
					cmd.CommandType = CommandType.Text;
					if (timeout != null) {
						cmd.CommandTimeout = (int)timeout;
					}

					// An open failure is swallowed here, so the error surfaces when Fill runs the
					// command and is wrapped with the query text.
					if (!KeepAlive || !IsOpen) {
						try {
							cmd.Connection.Open();
						} catch {
							// will be handled later
						}
					}
					using (DbDataAdapter dta = this.m_Factory.CreateDataAdapter()) {
						dta.SelectCommand = cmd;
						try {
							dta.Fill(dt); if (LogStats && Globals.DataManager != null) { Globals.DataManager.LogSqlStats(Name, query, (int)(DateTools.UnixTimestampMillis - start), "Query"); }
						} catch (Exception ex) {
							throw new PanException("Unable to execute query: " + query, ex);
						} finally {
							// Closing in finally releases the connection after a failed query too
							// when KeepAlive is off.
							if (!KeepAlive) {
								cmd.Connection.Close();
							}
						}
					}
				}

				return dt;
			}
		}

		public override void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values) {
			this.BulkInsert(tablename, selectionFields, values, false);
		}
		public override void BulkInsert(string tablename, List<string> selectionFields, List<List<string>> values, bool replace) {
			string statement = (replace ? "REPLACE " : "INSERT ") + " INTO " + tablename + ((selectionFields != null) ? " ( " + StringTools.Join(selectionFields, ", ") + " ) " : "") + " VALUES ";

			StringBuilder sb = new StringBuilder(statement);
			int i = 0;
			bool firstItem = true;
			try {
				foreach (List<string> value in values) {
					i++;
					// Rows go out in batches: at the 500th row the 499 gathered so far are sent
					// and the counter restarts, so each later batch holds 500 rows, and the
					// remainder is sent after the loop.
					if (i % 500 == 0) {
						i = 0;
						this.Query(sb.ToString());
						sb = new StringBuilder(statement);
						firstItem = true;
					}
					if (firstItem) {
						firstItem = false;
					} else {
						sb.Append(", ");
					}

					List<string> castValues = new List<string>();
					foreach (string cur in value) {
						// Null or the text null (any case) becomes NULL; text matching
						// DateTimeFormat or equal to default is quoted without doubling
						// apostrophes; anything else is quoted with apostrophes doubled.
						if (cur == null || cur.ToLower() == "null") {
							castValues.Add("NULL");
						} else if (DateTools.IsDateTime(cur, this.DateTimeFormat) || cur.ToLower() == "default") {
							// case for setting default sql values
							castValues.Add("'" + cur + "'");
						} else {
							castValues.Add("'" + cur.Replace("'", "''") + "'");
						}
					}
					sb.Append("(" + StringTools.Join(castValues, ", ") + ")");
				}
				this.Query(sb.ToString());
			} catch (Exception ex) {
				// The error carries the text of the batch being built, and batches sent earlier
				// are not undone here.
				throw new PanException("Unable to execute bulk-insert: " + sb.ToString(), ex);
			}
		}

		public override object GetValueByQuery(string query) {
			System.Data.DataTable t = this.Query(query);
			return t.Rows.Count > 0 ? t.Rows[0].ItemArray[0] : null;
		}
		public override object GetValueByQuery(string query, object onNull) {
			System.Data.DataTable t = this.Query(query);
			return t.Rows.Count > 0 && !(t.Rows[0].ItemArray[0] is System.DBNull) ? t.Rows[0].ItemArray[0] : onNull;
		}
		public override List<T> Query<T>(string query) {
			System.Data.DataTable table = this.Query(query);
			List<T> result = new List<T>();
			foreach (DataRow row in table.Rows) {
				Type type = typeof(T);
				result.Add((T)type.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { row }));
			}
			return result;
		}
		public override T EntityQuery<T>(string query) {
			System.Data.DataRow row = this.EntityQuery(query);
			Type type = typeof(T);
			return (T)type.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { row });
		}
		public override DataRow EntityQuery(string qry) {
			System.Data.DataRow result = null;
			try {
				System.Data.DataTable dt = this.Query(qry);
				// Returns null, not an exception, when the query yields no rows.
				if (dt.Rows.Count > 0) {
					result = dt.Rows[0];
				}
			} catch (System.Exception ex) {
				Globals.Logger.Error("Unable to execute statement: " + qry);
				Globals.Logger.LogException(ex);
				throw ex;
			}
			return result;
		}

		public override void ExecuteStatement(string statement) {
			lock (this.m_Connection) {
				long start = DateTools.UnixTimestampMillis;
				using (DbCommand cmd = (DbCommand)this.m_Connection.CreateCommand()) {
					int affectet = -1;
					cmd.CommandText = statement;
					cmd.CommandType = CommandType.Text;

					if (!KeepAlive || !IsOpen) {
						try {
							cmd.Connection.Open();
						} catch {
							// will be catched later
						}
					}
					// Statements may run up to 60 * 60 * 24 = 86400 seconds, one day, before
					// timing out.
					cmd.CommandTimeout = 60 * 60 * 24;
					try {
						affectet = cmd.ExecuteNonQuery(); if (LogStats && Globals.DataManager != null) { Globals.DataManager.LogSqlStats(Name, statement, (int)(DateTools.UnixTimestampMillis - start), "Execute"); }
					} finally {
						if (!KeepAlive) {
							cmd.Connection.Close();
						}
					}
				}
			}
		}

		public override long ExecuteInsert(string tableName, string statement) {
			lock (ConnectionMutex) {
				// The insert and SELECT SCOPE_IDENTITY() run as one batch, so the identity comes
				// from this insert's scope; tableName is not used.
				return long.Parse(GetValueByQuery(statement + "\nSELECT SCOPE_IDENTITY()").ToString());
			}
		}

		/// <summary>
		/// Ermittelt die zuletzt in die Datenbank angelegte ID eines AUTO_INCREMENT Fields
		/// Achtung: Achtung: Funktioniert nur, wenn die PRIMARY der Tabelle ein AUTO_INCREMENT ist
		/// </summary>
		public override int LastInsertedId(string tableName) {
			System.Data.DataTable tbl = new System.Data.DataTable();
			int result = -1;
			// IDENT_CURRENT gives the last identity generated for the named table in any session;
			// the result stays -1 unless exactly one row comes back.
			tbl = this.Query("SELECT IDENT_CURRENT('" + tableName?.Replace("'", "''") + "')");
			if (tbl.Rows.Count == 1) {
				result = int.Parse(tbl.Rows[0].ItemArray[0].ToString());
			}
			return result;
		}

		public override string GetSqlType(Type t, string length = null) {
			string sqlType = "";
			if (t == typeof(bool?) || t == typeof(bool)) {
				sqlType = "BIT";
			} else {
				sqlType = base.GetSqlType(t, length);
			}

			// A non-empty length is appended in parentheses, so length "50" turns a base type T
			// into T(50).
			return sqlType + ((!string.IsNullOrEmpty(length)) ? "(" + length + ")" : "");
		}

		public override void CreateTable(string table, List<SqlColumnDefinition> columns) {
			// CREATE TABLE
			string statement = "CREATE TABLE " + table + " (";
			bool firstColumn = true;
			string primaryKeys = "";
			foreach (SqlColumnDefinition col in columns) {
				statement += (firstColumn ? "" : ", ");
				statement += col.Name + " " + GetSqlType(col.Type, col.Length);
				statement += (col.IsGeneratedKey) ? " IDENTITY(1, 1)" : "";
				// Primary-key columns are NOT NULL regardless of IsNullable.
				statement += (col.IsNullable && !col.IsPrimary) ? " NULL" : " NOT NULL";
				statement += string.IsNullOrEmpty(col.DefaultValue) ? "" : " DEFAULT " + col.DefaultValue;
				firstColumn = false;
				// Every primary column joins one PRIMARY KEY clause, so primary columns Id and Key
				// give PRIMARY KEY (Id, Key).
				if (col.IsPrimary) {
					primaryKeys += (primaryKeys == "" ? "" : ", ") + col.Name;
				}
			}
			// Create Primary Keys
			statement += (primaryKeys == "") ? "" : ", PRIMARY KEY (" + primaryKeys + ")";

			statement += ")";

			this.ExecuteStatement(statement);
		}

		public override void AddColumn(string table, SqlColumnDefinition column) {
			string statement = "ALTER TABLE " + table + " ";
			statement += "ADD " + column.Name + " " + GetSqlType(column.Type, column.Length);
			// Unlike CreateTable, only IsNullable decides here; IsPrimary and IsGeneratedKey are
			// not consulted.
			statement += column.IsNullable ? " NULL" : " NOT NULL";
			statement += string.IsNullOrEmpty(column.DefaultValue) ? "" : " DEFAULT " + column.DefaultValue;
			this.ExecuteStatement(statement);
		}

		public override int Count(string from, string where) {
			// COUNT(*) comes back as an int and the onNull value 0 is a boxed int too, so the
			// direct cast holds either way.
			return (int)this.GetValueByQuery("SELECT COUNT(*) FROM " + from + " WHERE " + where, 0);
		}

	}
}
