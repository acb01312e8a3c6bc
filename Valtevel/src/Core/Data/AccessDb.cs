/*
 * Works with a database file through the ACE OLE DB provider and implements the base class's
 * query, statement and identity calls on one connection. Each constructor builds a connection
 * string, adding a database password when one is given, and opens the connection at once. Query
 * and ExecuteStatement lock the static sm_Mutex, and every reading method goes through Query. Rows
 * become objects through a constructor of T that takes a DataRow. LastInsertedId reads @@IDENTITY
 * on the same connection.
 */
using Valtevel.Core.Model;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace Valtevel.Core.Data
{
	public class AccessDb : AbstractDatabase
	{
		/// <summary>
		/// Static, so every AccessDb instance in the process runs its commands under this one lock
		/// rather than under ConnectionMutex.
		/// </summary>
		public static Object sm_Mutex = new Object();

        /// <summary>
        /// Holds the folder in the configuration constructor but the full file path in the other
        /// constructor.
        /// </summary>
        public String Directory { get; set; }  
        
        public override String Catalog { get; set; }

        public String ConnectionString { get; set; }


        /// <summary>
        /// ToSql uses this day-first format when quoting DateTime values.
        /// </summary>
        public override String DateTimeFormat { get; set; } = "dd.MM.yyyy HH:mm:ss";

		private IDbConnection m_Connection;

        [Obsolete("AccessDb(string file, string password) benutzen")]
		public AccessDb(CfgDatabase cfg) : base(cfg.Catalog)
		{
			// Host is treated as a folder, and the working directory is used when it is absent.
			// The catalog is appended after a backslash.
			Directory = cfg.Host == null ? Globals.WorkingDirectory : cfg.Host;
			Catalog = cfg.Catalog;
			if (cfg.Password != null)
			{
				ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Directory + "\\" + Catalog + ";Jet OLEDB:Database Password=" + cfg.Password + ";";
			}
			else
			{
				ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Directory + "\\" + Catalog + ";Persist Security Info=False;";
			}

			Connect();
		}

        /// <summary>
        /// file is the complete path to the database file. A null password leaves out the database
        /// password part.
        /// </summary>
        public AccessDb(String file, String password) : base(file)
        {
            Directory = file;
            
            if (password != null)
            {
                ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Directory + ";Jet OLEDB:Database Password=" + password + ";";
            }
            else
            {
                ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Directory + ";Persist Security Info=False;";
            }

            Connect();
        }

        public override String QuotePrefix
		{
			get
			{
				return "[";
			}
		}

		public override String QuoteSuffix
		{
			get
			{
				return "]";
			}
		}

		/// <summary>
		/// An open failure is shown in an error form and not rethrown, so constructors return
		/// normally and Ping then returns false.
		/// </summary>
		public override void Connect()
		{
			try
			{
				m_Connection = new OleDbConnection();
				m_Connection.ConnectionString = this.ConnectionString;
				m_Connection.Open();
			}
			catch (Exception ex)
			{
				ErrorForm.ShowError("Fehler", ex);
			}
		}

		public override Boolean Ping()
		{
			return m_Connection.State == ConnectionState.Open;
		}

        public override IDbConnection Connection
        {
            get
            {
                return m_Connection;
            }
        }

		public override void Disconnect()
		{
			m_Connection.Close();
		}

		public override String Concat(String alias, params String[] values)
		{
			throw new NotSupportedException();
		}

		public override DataTable Query(String query, int? timeout = null)
		{
            lock (sm_Mutex)
            {
                DataTable dt = new DataTable();

                using (OleDbCommand cmd = (OleDbCommand)m_Connection.CreateCommand())
                {
                    cmd.Connection = (OleDbConnection)m_Connection;
                    cmd.CommandText = query;
                    cmd.CommandType = CommandType.Text;
                    // The command timeout is set only when one is given; otherwise the provider
                    // default stays.
                    if (timeout != null)
                    {
                        cmd.CommandTimeout = timeout ?? 0;
                    }
                    using (DbDataAdapter da = new OleDbDataAdapter(cmd))
                    {
                        try
                        {
                            da.Fill(dt);
                        }
                        catch (Exception ex)
                        {
                            // Fill errors are rethrown as PanException carrying the query text,
                            // with the original exception inside.
                            throw new PanException("Unable to execute query: " + query, ex);
                        }
                    }
                }

                return dt;
            }
        }

		public override object GetValueByQuery(String query)
		{
			DataTable tbl = Query(query);
			// Returns the first column of the first row, or null when there are no rows. A DBNull
			// cell is returned as it is.
			return tbl.Rows.Count > 0 ? tbl.Rows[0].ItemArray[0] : null;
		}

		public override object GetValueByQuery(String query, object onNull)
		{
			DataTable tbl = Query(query);
			// Both an empty result and a DBNull cell give onNull.
			return (tbl.Rows.Count > 0 && !(tbl.Rows[0].ItemArray[0] is DBNull)) ? tbl.Rows[0].ItemArray[0] : onNull;
		}

		/// <summary>
		/// T must have a public constructor taking a DataRow. Each row is passed to it in table
		/// order.
		/// </summary>
		public override List<T> Query<T>(String query)
		{
			List<T> list = new List<T>();
			DataTable tbl = Query(query);
			foreach (DataRow dr in tbl.Rows)
			{
				Type type = typeof(T);
				list.Add((T)type.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { dr }));
			}
			return list;
		}

		public override void BulkInsert(String tablename, List<String> selectionFields, List<List<String>> values)
		{
			throw new NotSupportedException();
		}

		public override void BulkInsert(String tablename, List<String> selectionFields, List<List<String>> values, Boolean replace)
		{
			throw new NotSupportedException();
		}

		public override T EntityQuery<T>(String query)
		{
			// When the query returns no row, a null DataRow is passed to T's constructor.
			DataRow dr = EntityQuery(query);
			Type type = typeof(T);
			return (T)type.GetConstructor(new Type[] { typeof(DataRow) }).Invoke(new object[] { dr });
		}

        /// <summary>
        /// Returns null when no row comes back. Failures are logged together with the statement,
        /// then rethrown.
        /// </summary>
        public override DataRow EntityQuery(string qry)
        {
            DataRow retval = null;
            try
            {
                DataTable tbl = Query(qry);
                if (tbl.Rows.Count > 0)
                {
                    retval = Query(qry).Rows[0];
                }
            }
            catch (Exception ex)
            {
                Globals.Logger.Error("Unable to execute statement: " + qry);
                Globals.Logger.LogException(ex);
                throw ex;
            }


            return retval;
        }

		public override void ExecuteStatement(String statement)
		{
			int affectedRows = -1;
			// Runs under sm_Mutex, like Query.
			lock (sm_Mutex)
			{
			using (DbCommand cmd = (DbCommand) m_Connection.CreateCommand())
			{
				cmd.CommandText = statement;
				cmd.CommandType = System.Data.CommandType.Text;
				// 86400 seconds, so a statement may run for up to one day.
				cmd.CommandTimeout = 86400;

				affectedRows = cmd.ExecuteNonQuery();
			}
			}
		}

		public override int LastInsertedId(String tableName)
		{
			DataTable tbl = new DataTable();
			int retval = -1;
			// Returns -1 unless exactly one row comes back. The value is parsed through its string
			// form into an Int32.
			tbl = Query("SELECT @@IDENTITY");
			if (tbl.Rows.Count == 1)
			{
				retval = Int32.Parse(tbl.Rows[0].ItemArray[0].ToString());
			}
			return retval;
		}

		public override int Count(string from, string where)
		{
			// Example: from Orders and where Id > 5 give SELECT COUNT(*) FROM Orders WHERE Id > 5.
			// An empty or NULL result gives 0.
			return (int)GetValueByQuery("SELECT COUNT(*) FROM " + from + " WHERE " + where, 0);
		}
	}
}
