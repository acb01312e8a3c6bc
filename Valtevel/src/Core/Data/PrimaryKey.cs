/*
 * Identifies one database row by the SQL WHERE condition on its key columns, and renders values as
 * SQL literals. A key either wraps a persistent object, whose PrimaryWhere is read on every access
 * so the key follows later changes to it, or is built from a column-to-value map. Equals and
 * GetHashCode work mainly on that WHERE text, with reference identity used for unsaved objects
 * whose key is generated. FastComparison lets keys skip recomputing their hash.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Valtevel.Core.Data
{
    public class PrimaryKey
    {
        /// <summary>
        /// Static, so switching it changes how every key computes its hash code.
        /// </summary>
        public static bool FastComparison { get; set; }
        private IDatabase m_Db = null;
        private IPersistent m_Obj = null;
        private Type m_MyType = null;
        private Dictionary<string, object> m_Keys = null;
        private string m_Where = null;
        public bool CacheKeys { get; set; } = true;

        /// <summary>
        /// Examples: bytes {0x0A, 0xFF} give "0x0aff", true gives "1", and null or DBNull gives
        /// "NULL".
        /// </summary>
        public static string ToSql(object o)
        {
            if (o == null || o is DBNull) return "NULL";
            if (o is byte[])
            {
                byte[] bytes = (byte[])o;
                StringBuilder sb = new StringBuilder(bytes.Length * 2);
                foreach (byte b in bytes) sb.AppendFormat("{0:x2}", b);
                return "0x" + sb.ToString();
            }
            if (o is bool) return ((bool)o) ? "1" : "0";
            // A culture that writes 3,5 yields "3.5", so the literal is read as a decimal number.
            if (o is double || o is decimal || o is float) return o.ToString().Replace(',', '.');
            if (o is Int32 || o is Int64 || o is Int16) return o.ToString();
            // An enum is rendered as the number of its underlying type.
            if (o.GetType().IsEnum) return Convert.ChangeType(o, Enum.GetUnderlyingType(o.GetType())).ToString();
            // Backslashes are doubled and single quotes are doubled, so O'Neil becomes 'O''Neil'.
            if (o is string) return "'" + ((string)o).Replace("\\", "\\\\").Replace("'", "''") + "'";
            // Any other type, such as a DateTime or a byte, goes out as its ToString text inside
            // quotes.
            return ToSql(o.ToString());
        }

        public static bool operator ==(PrimaryKey o1, object o2)
        {
            // A null o1 equals only a null o2.
            return (object)o1 == null ? o2 == null : o1.Equals(o2);
        }

        public static bool operator !=(PrimaryKey o1, object o2)
        {
            return (object)o1 == null ? o2 != null : !o1.Equals(o2);
        }

        public PrimaryKey(PersistentObject obj)
        {
            m_Obj = obj;
            m_MyType = obj.GetType();
        }

        /// <summary>
        /// Keys {Id = 5, Code = "A1"} with the database's quote characters [ and ] give "[Id] = 5
        /// AND [Code] = 'A1'"; an empty map gives "".
        /// </summary>
        public PrimaryKey(DataManager dm, Dictionary<string, object> keys)
        {
            this.m_Keys = keys;
            this.m_Db = dm.Db;
            bool simpleWhere = true;
            string where = "";
            foreach (var t in m_Keys)
            {
                simpleWhere &= t.Value is string || t.Value is int;
                where += where == "" ? "" : " AND ";
                where += m_Db.QuotePrefix + t.Key + m_Db.QuoteSuffix + " = " + ToSql(t.Value);
            }
            // The text is cached only when every value is a string or int; with any other value,
            // such as a DateTime, Where rebuilds it on each read.
            if (simpleWhere) m_Where = where;
        }

        public string Where
        {
            get
            {
                // An object-backed key always defers to the object's current PrimaryWhere.
                if (m_Obj != null) return m_Obj.PrimaryWhere;
                if (m_Where != null) return m_Where;
                string where = "";
                foreach (var t in m_Keys)
                {
                    where += where == "" ? "" : " AND ";
                    where += m_Db.QuotePrefix + t.Key + m_Db.QuoteSuffix + " = " + ToSql(t.Value);
                }
                return where;
            }
        }

        public override bool Equals(object obj)
        {
            bool res = true;
            if (obj == null)
            {
                res = false;
            }
            else
            {
                Type objT = obj.GetType();
                // An unsaved object with a generated key has no final key yet, so equality falls
                // back to reference identity. The == here compares references because the left
                // operand is typed as object or as the interface. Only a key whose object is
                // already persistent compares against another key by type and WHERE text.
                if (m_Obj != null && !m_Obj.IsInitialized && m_Obj.HasGeneratedValue)
                {
                    if (m_Obj.HasGeneratedValue)
                    {
                        if (obj is PersistentObject)
                        {
                            return m_Obj == obj;
                        }
                        else if (obj is PrimaryKey)
                        {
                            if (!m_Obj.IsPersistent)
                            {
                                return obj == this;
                            }
                            else
                            {
                                if (((PrimaryKey)obj).m_Obj != null)
                                {
                                    return ((PrimaryKey)obj).m_Obj.GetType() == m_Obj.GetType() && Where == ((PrimaryKey)obj).Where;
                                }
                                else
                                {
                                    return Where == ((PrimaryKey)obj).Where;
                                }
                            }
                        }
                        else
                        {
                            return obj == this;
                        }
                    }
                    else return false;
                }
                // A persistent object of the key's own type, or a PrimaryKey, is compared by its
                // WHERE text.
                if (obj is IPersistent)
                {
                    if (objT == m_MyType)
                    {
                        return Where == ((IPersistent)obj).PrimaryWhere;
                    }
                }
                else if (obj is PersistentObject)
                {
                    if (objT == m_MyType)
                    {
                        return Where == ((PersistentObject)obj).PrimaryWhere;
                    }
                }
                else if (objT == typeof(PrimaryKey))
                {
                    return Where == ((PrimaryKey)obj).Where;
                }
                else res = false;
            }
            return res;
        }

        /// <summary>
        /// -1 means not yet computed; it is cached only for map-built keys while FastComparison is
        /// on.
        /// </summary>
        private int _HashCode = -1; 
        public override int GetHashCode()
        {
            // With FastComparison, an object-backed key hashes as its object does; otherwise the
            // WHERE text is hashed, anew on every call.
            if (FastComparison)
            {
                if (m_Obj != null)
                {
                    return m_Obj.GetHashCode();
                }
                else
                {
                    if (_HashCode == -1) _HashCode = Where.GetHashCode();
                    return _HashCode;
                }
            }
            else
                return Where.GetHashCode();
        }

        /// <summary>
        /// Prints the WHERE condition, e.g. "[Id] = 5".
        /// </summary>
        public override string ToString()
        {
            return Where;
        }
    }
}
