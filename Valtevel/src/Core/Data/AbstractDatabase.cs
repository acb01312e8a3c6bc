/*
 * Base class for database back ends. It turns values and table descriptions into SQL text, and
 * subclasses handle connections, queries and identity lookup. Helpers such as TableExists,
 * DropTable, CreateIndex, Truncate and ExecuteInsert are built on the abstract Query,
 * GetValueByQuery, ExecuteStatement and LastInsertedId, so how they behave depends on each
 * subclass. QuotePrefix, QuoteSuffix and DateTimeFormat supply the dialect pieces that ToSql,
 * QuoteField and CreateSql put into statements. Schema changes, backup, recovery and cloning throw
 * NotSupportedException unless a subclass overrides them.
 */
using Valtevel.Core.Model;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using Valtevel.Tools.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Valtevel.Core.Data
{
	public abstract class AbstractDatabase : IDatabase
	{
		/// <summary>
		/// Query statistics logging starts from the global LogQueryStats setting.
		/// </summary>
		public AbstractDatabase(String name)
		{
			LogStats = Globals.LogQueryStats;
            Name = name;
		}

        public virtual String Name { get; set; }
        public virtual String Catalog { get; set; }

        /// <summary>
        /// ExecuteInsert takes this lock. It is settable, so several instances can be given one
        /// shared object to synchronize on.
        /// </summary>
        public Object ConnectionMutex { get; set; } = new Object();

        public Boolean IgnoreExceptions { get; set; } = false;

		public abstract void Connect();

        public abstract void Disconnect();

        public abstract bool Ping();

		/// <summary>
		/// Turns a value into an SQL literal by testing its runtime type in order, and the first
		/// match wins. Examples: null or DBNull gives NULL, the bytes 0x0A and 0xFF give 0x0aff,
		/// true gives 1, an enum gives its underlying number, a DateTime is quoted in
		/// DateTimeFormat, and O'Brien becomes 'O''Brien'.
		/// </summary>
		public virtual String ToSql(Object o)
		{
			if (o == null || o is System.DBNull) return "NULL";

			if (o is byte[])
			{
				byte[] data = (byte[])o;
				System.Text.StringBuilder sb = new System.Text.StringBuilder(data.Length * 2);
				foreach (byte b in data) sb.AppendFormat("{0:x2}", b);
				return "0x"+sb.ToString();
			}
			else if (o is Boolean)
			{
				return ((Boolean)o) ? "1" : "0";
			}
			else if (o is Double || o is Decimal || o is Single)
			{
				// ToString follows the current culture, which may use a comma as the decimal
				// separator, so 1,5 becomes 1.5.
				return o.ToString().Replace(',', '.');
			}
			else if (o is Int32 || o is Int64 || o is Int16)
			{
				return o.ToString();
			}
			else if (o.GetType().IsEnum)
			{
				return Convert.ChangeType(o, Enum.GetUnderlyingType(o.GetType())).ToString();
			}
			else if (o is DateTime)
			{
				return "'" + ((DateTime)o).ToString(DateTimeFormat) + "'";
			}
			else if (o is String)
			{
				return "'" + ((String)o).Replace("'", "''") + "'";
			}
			else
			{
				// Any other type is quoted through its ToString, with single quotes doubled as for
				// strings.
				return "'" + (o.ToString().Replace("'", "''")) + "'";
			}
		}
		/// <summary>
		/// Wraps a name in the dialect's quote characters, for example [Name] when the prefix is [
		/// and the suffix is ].
		/// </summary>
		public String QuoteField(String field)
		{
			return QuotePrefix + field + QuoteSuffix;
		}
		public abstract String QuotePrefix { get; }
		public abstract String QuoteSuffix { get; }

        public Boolean LogStats { get; set; }

        public abstract string DateTimeFormat { get; set; }

        public abstract IDbConnection Connection { get; }
        
        public abstract String Concat(string alias, params string[] values);

        public virtual void Truncate<T>() where T : PersistentObject
        {
			// The table name comes from T's persistent type metadata and is not quoted. The
			// statement goes through Query with no timeout.
			Query("TRUNCATE TABLE "+PersistentObject.GetPersistentType(typeof(T)).Table+";", null);
        }

        public virtual void DropTable(String table)
		{
			// The table is dropped only when a desktop application is running, the table exists
			// and the user confirms the dialog. In every other case the call does nothing and
			// reports nothing.
			if ((Globals.Application?.IsDesktop ?? false) && TableExists(table) && Globals.Ask("Tabelle " + table + " löschen?", "ACHTUNG! Wollen Sie die Tabelle " + table + " wirklich löschen? Alle Inhalte werden automatisch mitgelöscht und es kann zu inkonsistenten Daten kommen!", "Yes", "No", false))
			{
				ExecuteStatement("DROP TABLE " + table);
			}
		}

        public abstract DataTable Query(String query, int? timeout = null);

        public virtual void Backup(String filename, Boolean background)
		{
			throw new NotSupportedException();
		}

        public virtual void Recover(String filename, Boolean background)
		{
			throw new NotSupportedException();
		}

        public virtual void CreateTable(String table, List<SqlColumnDefinition> columns)
		{
			throw new NotSupportedException();
		}

		public virtual void AddColumn(string table, SqlColumnDefinition column)
		{
			throw new NotSupportedException();
		}

		public virtual void DropColumn(string table, string column)
		{
			throw new NotSupportedException();
		}


		public virtual void Rename(String table, String newName)
		{
			throw new NotSupportedException();
		}

		public virtual IDatabase Clone()
		{
			throw new NotSupportedException();
		}

        public Dictionary<object, T> Query<T>(String query, string groupBy) where T : PersistentObject
        {
            return null;
        }

        public virtual Int64 ExecuteInsert(String tableName, String statement)
		{
			// Holding ConnectionMutex across both calls stops another caller that takes the same
			// lock from inserting in between and changing the id that is read back.
			lock (ConnectionMutex)
			{
				ExecuteStatement(statement);
				return LastInsertedId(tableName);
			}

		}

        public abstract object GetValueByQuery(String query);
        public abstract object GetValueByQuery(String query, object onNull);

        public abstract void ExecuteStatement(String statement);
        public abstract T EntityQuery<T>(String query);
        public abstract DataRow EntityQuery(string qry);
        public abstract List<T> Query<T>(String query) where T : PersistentObject;

        public abstract int LastInsertedId(string tableName);

        public abstract void BulkInsert(String tablename, List<String> selectionFields, List<List<String>> values);
        public abstract void BulkInsert(String tablename, List<String> selectionFields, List<List<String>> values, Boolean replace);

        /// <summary>
        /// Describes a column as a type name, a length and nullability, and nullable value types
        /// become nullable columns. Unlike GetSqlType, an unmapped type does not throw. It yields a
        /// SqlType whose name reads Unsupported type plus the type name, with length 0.
        /// </summary>
        public virtual SqlType MapType2Sql(Type t)
        {
            if (t == typeof(String)) return new SqlType("VARCHAR", 255, true);
            else if (t == typeof(Int32?)) return new SqlType("INT", 11, true);
            else if (t == typeof(Int32)) return new SqlType("INT", 11, false);
            else if (t == typeof(DateTime?)) return new SqlType("DateTime", null, true);
            else if (t == typeof(DateTime)) return new SqlType("DateTime", null, false);
            else if (t == typeof(Boolean?)) return new SqlType("TINYINT", 1, true);
            else if (t == typeof(Boolean)) return new SqlType("TINYINT", 1, false);
            else return new SqlType("Unsupported type " + t.Name, 0, true);
        }

        /// <summary>
        /// Maps a CLR type to a bare SQL type name without a length. Nullable and plain forms share
        /// one name, and JsonObject is stored as VARCHAR. Any other type, for example Single,
        /// throws.
        /// </summary>
        public virtual String GetSqlType(Type t, String length = null)
        {
            String result;

            if (t == typeof(String))
            {
                result = "VARCHAR";
            }
            else if(t == typeof(SqlType.Text))
            {
                result = "TEXT";
            }
            else if (t == typeof(Int32?) || t == typeof(Int32))
            {
                result = "INT";
            }
            else if (t == typeof(Int64?) || t == typeof(Int64))
            {
                result = "BIGINT";
            }
            else if (t == typeof(DateTime?) || t == typeof(DateTime))
            {
                result = "DATETIME";
            }
            else if (t == typeof(Decimal?) || t == typeof(Decimal))
            {
                result = "DECIMAL";
            }
            else if (t == typeof(Double?) || t == typeof(Double))
            {
                result = "DOUBLE";
            }
            else if (t == typeof(Byte[]))
            {
                result = "BLOB";
            }
            else if(t == typeof(JsonObject)) {
                result = "VARCHAR";
            }
            else
            {
                throw new Exception("Unsupported Type " + t.FullName);
            }

            return result;
        }

        /// <summary>
        /// Builds a CREATE TABLE script. Every column prop comes first, then every reference prop,
        /// each on its own line ending in a comma. A PRIMARY KEY clause follows, listing the
        /// primary-key props in that same order. A nullable prop with no default gets DEFAULT NULL.
        /// Example: a non-null generated key id of type INT with length 11 gives id INT(11) NOT
        /// NULL AUTO_INCREMENT.
        /// </summary>
        public virtual String CreateSql(CfgDbClass dbClass)
        {
            String sql = "";
            String primary = "";
            sql += "CREATE TABLE " + QuotePrefix + dbClass.SqlTable + QuoteSuffix + "(\r\n";

            foreach (CfgDbClassProp prop in dbClass.ColumnProps)
            {
                sql += "  ";
                sql += QuotePrefix + prop.Name + QuoteSuffix + " ";
                sql += prop.SqlType + (prop.Length != null ? "(" + prop.Length + ")" : "") + " ";
                sql += (prop.IsNullable ? "" : "NOT NULL ");
                sql += (prop.DbColumn.IsGeneratedKey ? "AUTO_INCREMENT " : "");
                sql += (prop.Default != null ? "DEFAULT " + prop.Default + " " : (prop.IsNullable ? "DEFAULT NULL " : ""));
                sql += ", \r\n";

                if (prop.IsPrimaryKey)
                {
                    primary += (primary == "" ? "" : ", ") + QuotePrefix + prop.Name + QuoteSuffix;
                }
            }

            // Reference columns use the same form as plain columns but never get AUTO_INCREMENT.
            foreach (CfgDbClassProp prop in dbClass.ReferenceProps)
            {
                sql += "  ";
                sql += QuotePrefix + prop.Name + QuoteSuffix + " ";
                sql += prop.SqlType + (prop.Length != null ? "(" + prop.Length + ")" : "") + " ";
                sql += (prop.IsNullable ? "" : "NOT NULL ");
                sql += (prop.Default != null ? "DEFAULT " + prop.Default + " " : (prop.IsNullable ? "DEFAULT NULL " : ""));
                sql += ", \r\n";

                if (prop.IsPrimaryKey)
                {
                    primary += (primary == "" ? "" : ", ") + QuotePrefix + prop.Name + QuoteSuffix;
                }
            }

            // The clause is left out when no prop is a primary key.
            if (primary != "")
            {
                sql += "  PRIMARY KEY (" + primary + ")\r\n";
            }


            sql += ");\r\n";

            return sql;
        }


		public abstract Int32 Count(String from, String where);

		/// <summary>
		/// The WHERE 1=2 probe returns no rows but still fails if the table is missing. Any
		/// exception from GetValueByQuery, whatever its cause, gives false. The name is inserted
		/// unquoted.
		/// </summary>
		public Boolean TableExists(String tablename)
		{
			String stmt = "SELECT 1 FROM "+tablename+" WHERE 1=2";
			Boolean retval = true;
			try
			{
				GetValueByQuery(stmt);
			}
			catch
			{
				retval = false;
			}
			return retval;
		}

        /// <summary>
        /// Returns the input unchanged unless a subclass overrides it.
        /// </summary>
        public virtual string Escape(string unescaped) => unescaped;

        /// <summary>
        /// The index name joins table and columns with underscores. For example, table Orders with
        /// columns A and B gives IX_Orders_A_B on Orders (A, B). UNIQUE is added only when
        /// requested.
        /// </summary>
        public virtual void CreateIndex(string tableName, bool unique, params string[] columns)
        {
            String indexName = "IX_" + tableName + "_" + StringTools.Array2String(columns, "_");
            String stmt = "CREATE " + (unique ? "UNIQUE" : "") +" INDEX " + indexName + " ON " + tableName + " (" + StringTools.Array2String(columns, ", ") + ")";
            ExecuteStatement(stmt);
        }
    }
}
