/*
 * Implements the database abstraction over a single SQLite file through System.Data.SQLite. One
 * connection is opened on first use of Connection and then shared by every query and statement
 * until Disconnect closes it. Reads go through Query, which fills a DataTable; the scalar,
 * single-row and typed-list helpers build on it and turn rows into objects through a constructor
 * that takes a DataRow. Writes go through ExecuteStatement or the transactional BulkInsert, and
 * Ping only checks that the file exists.
 */
using Valtevel.Tools;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Valtevel.Core.Data {
	public class SQLiteDb : AbstractDatabase {

		public string DbFile { get; set; }
		public string ConnectionString { get; set; }
		public override string DateTimeFormat { get; set; } = "yyyy-MM-dd HH:mm:ss";

		private SQLiteConnection m_Connection;


		public SQLiteDb(string dbFile) : base(dbFile) {
			this.DbFile = dbFile;
			this.ConnectionString = "Data Source=" + dbFile + ";Version=3;datetimeformat=TEXT";
		}

		public override string QuotePrefix {
			get { return "["; }
		}
		public override string QuoteSuffix {
			get { return "]"; }
		}

		public override IDbConnection Connection {
			get {
				// Connects on first access, so callers need not call Connect before querying;
				// later accesses reuse the open connection.
				if (this.m_Connection == null) {
					this.Connect();
				}
				return this.m_Connection;
			}
		}
		public override void Connect() {
			this.m_Connection = new SQLiteConnection(this.ConnectionString);
			this.m_Connection.Open();
		}
		public override void Disconnect() {
			this.m_Connection.Close();
		}
		public override bool Ping() {
			return File.Exists(this.DbFile);
		}
		public override DataTable Query(string query, int? timeout = null) {
			DataTable dt = new DataTable();
			using (SQLiteCommand cmd = new SQLiteCommand()) {
				cmd.Connection = (SQLiteConnection)this.Connection;
				cmd.CommandText = query;
				cmd.CommandType = CommandType.Text;
				if (timeout != null) {
					cmd.CommandTimeout = (int)timeout;
				}

				using (SQLiteDataAdapter dta = new SQLiteDataAdapter(cmd)) {
					try {
						dta.Fill(dt);
					} catch (Exception ex) {
						// Any provider error is rethrown as a plain Exception with the provider
						// message appended and the original kept as InnerException.
						throw new Exception("Fehler beim Ausführen der Datenabfrage: " + ex.Message, ex);
					}
				}
			}

			return dt;
		}

		public override object GetValueByQuery(string query) {
			DataTable t = this.Query(query);
			return t.Rows.Count > 0 ? t.Rows[0].ItemArray[0] : null;
		}
		public override object GetValueByQuery(string query, object onNull) {
			DataTable t = this.Query(query);
			// Falls back to onNull both when no rows come back and when the first cell is DBNull;
			// SELECT MAX(x) on an empty table yields one DBNull row and so returns onNull.
			return t.Rows.Count > 0 && !(t.Rows[0].ItemArray[0] is DBNull) ? t.Rows[0].ItemArray[0] : onNull;
		}

		public override void ExecuteStatement(string statement) {
			using (SQLiteCommand cmd = new SQLiteCommand()) {
				int affectet = -1;
				cmd.Connection = (SQLiteConnection)this.Connection;
				cmd.CommandText = statement;
				cmd.CommandType = CommandType.Text;

				try {
					affectet = cmd.ExecuteNonQuery();
				} catch (Exception ex) {
					throw new Exception("Fehler beim Ausführen der Datenabfrage: " + ex.Message, ex);
				}
			}
		}
		public override T EntityQuery<T>(string query) {
			DataRow row = this.EntityQuery(query);
			Type type = typeof(T);
			// When no row is found, EntityQuery returns null and that null is handed to T's
			// constructor; T needs a public constructor taking a DataRow.
			return (T)type.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { row });
		}
		public override DataRow EntityQuery(string qry) {
			DataRow result = null;
			DataTable dt = this.Query(qry);
			if (dt.Rows.Count > 0) {
				result = dt.Rows[0];
			}
			return result;
		}
		public override System.Collections.Generic.List<T> Query<T>(string query) {
			DataTable table = this.Query(query);
			System.Collections.Generic.List<T> result = new System.Collections.Generic.List<T>();
			foreach (DataRow row in table.Rows) {
				Type type = typeof(T);
				result.Add((T)type.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { row }));
			}
			return result;
		}

		public override int Count(string from, string where) {
			// SQLite returns COUNT(*) as a 64-bit integer, hence Convert.ToInt32; from and where
			// are inserted exactly as written.
			return Convert.ToInt32(GetValueByQuery("SELECT COUNT(*) FROM " + from + " WHERE " + where, 0));
		}

		public override string Concat(string alias, params string[] values) {
			// Joins the expressions with SQLite's || operator and a space: Concat("n", "a", "b")
			// gives (a || ' ' || b) AS n.
			return "(" + string.Join(" || ' ' || ", values) + ") AS " + alias;
		}

		public override void BulkInsert(string tablename, System.Collections.Generic.List<string> selectionFields, System.Collections.Generic.List<System.Collections.Generic.List<string>> values) {
			BulkInsert(tablename, selectionFields, values, false);
		}

		/// <summary>
		/// Inserts all rows in one transaction; each value is a parameter, the text "null" (any case)
		/// is stored as NULL.
		/// </summary>
		public override void BulkInsert(string tablename, System.Collections.Generic.List<string> selectionFields, System.Collections.Generic.List<System.Collections.Generic.List<string>> values, bool replace) {
			var conn = (SQLiteConnection)this.Connection;
			// If any row throws, the exception leaves before Commit, and disposing the uncommitted
			// transaction rolls back every earlier row.
			using (var tx = conn.BeginTransaction())
			using (SQLiteCommand cmd = new SQLiteCommand(conn)) {
				cmd.Transaction = tx;
				foreach (var row in values) {
					// Parameters and command text are rebuilt for each row because rows may differ
					// in length; a three-value row uses @p0, @p1 and @p2.
					cmd.Parameters.Clear();
					var names = new System.Collections.Generic.List<string>();
					for (int i = 0; i < row.Count; i++) {
						names.Add("@p" + i);
						cmd.Parameters.AddWithValue("@p" + i, row[i] == null || row[i].ToLower() == "null" ? (object)DBNull.Value : row[i]);
					}
					// With a null selectionFields the column list is left out, so each row must
					// supply every column in table order.
					cmd.CommandText = (replace ? "INSERT OR REPLACE" : "INSERT") + " INTO " + tablename + (selectionFields != null ? " (" + string.Join(", ", selectionFields) + ")" : "") + " VALUES (" + string.Join(", ", names) + ")";
					cmd.ExecuteNonQuery();
				}
				tx.Commit();
			}
		}

		/// <summary>
		/// Ermittelt die zuletzt in die Datenbank angelegte ID eines AUTO_INCREMENT Fields
		/// Achtung: Achtung: Funktioniert nur, wenn die PRIMARY der Tabelle ein AUTO_INCREMENT ist
		/// </summary>
		public override int LastInsertedId(string tableName) {
			DataTable tbl = new DataTable();
			using (SQLiteCommand dbc = new SQLiteCommand(this.m_Connection)) {
				// last_insert_rowid() reports the most recent insert on this connection, whatever
				// tableName names.
				dbc.CommandText = "SELECT last_insert_rowid()";
				return (int)(Int64)dbc.ExecuteScalar();
			}
		}
	}
}
