/*
 * Stores one change record from the RevisionObjects table and turns its Changes text into a
 * property dictionary or an HTML table. Changes holds one line per changed member, and each line
 * has eight semicolon-separated fields. Literal semicolons and line breaks inside values are
 * written as <SEMIKOLON> and <NEWLINE> markers. PropertyChanges and Html both parse that text
 * again on each read. Html also resolves reference ids through a DataManager, so Owner should be
 * set before reading it. The static methods load all records for one type.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Valtevel.Core.Data;
using Valtevel.Tools;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "RevisionObjects")]
    public class RevisionObj : PersistentObject
    {
        /// <summary>
        /// Asks ClassTools for the implementations of RevisionableObject on every read; nothing is
        /// cached here.
        /// </summary>
        public static List<Type> RevisionTypes
        {
            get
            {
                return ClassTools.GetImplementationsOf(typeof(RevisionableObject));
            }
        }

        /// <summary>
        /// Not mapped to a column. The caller attaches it through Owner, and Html uses its
        /// DataManager for reference rows that name no data source of their own.
        /// </summary>
        private IPersistent _Owner { get; set; }

        #region Properties
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }
        [DbReference(MyField = "userId", ToField = "id")]
        public User User { get; set; }
        [DbReference(MyField = "transactionId", ToField = "id")]
        public RevisionTransaction Transaction { get; set; }
        [DbColumn]
        public int RevisionNo { get; set; }
        [DbColumn]
        public DateTime RevisionDate { get; set; }
        [DbColumn]
        public string ObjDataManager { get; set; }
        [DbColumn]
        public string ObjType { get; set; }
        [DbColumn]
        public string ObjPK { get; set; }
        [DbColumn]
        public string UserAction { get; set; }
        [DbColumn]
        public string Changes { get; set; }
        #endregion

        #region Helpers
        /// <summary>
        /// Falls back to a dash when no owner has been attached.
        /// </summary>
        public string Name
        {
            get
            {
                if (Owner == null)
                    return "-";
                return Owner.ToString();
            }
        }
        public IPersistent Owner
        {
            get { return _Owner; }
            set { _Owner = value; }
        }
        /// <summary>
        /// Display name of the recorded type, translated from the stored ObjType.
        /// </summary>
        public string Object
        {
            get
            {
                return Globals.Translator.Translate(ObjType);
            }
        }
        /// <summary>
        /// Maps the stored action code to a translated label. Any other value, including null,
        /// gives an empty string.
        /// </summary>
        public string TypeStr
        {
            get
            {
                if (UserAction == "INSERT")
                    return Globals.Translator.Translate("Created");
                else if (UserAction == "UPDATE")
                    return Globals.Translator.Translate("Modified");
                else if (UserAction == "DELETE")
                    return Globals.Translator.Translate("Deleted");
                else
                    return "";
            }
        }

        /// <summary>
        /// Parses Changes into property name -&gt; (old, new). A later line with the same property
        /// overwrites the earlier entry. Lines without a semicolon, such as a trailing empty line,
        /// are skipped, but any line that has one must carry at least eight fields, because fields
        /// 6 and 7 are read directly.
        /// </summary>
        public Dictionary<string, Tuple<string, string>> PropertyChanges
        {
            get
            {
                Dictionary<string, Tuple<string, string>> changes = new Dictionary<string, Tuple<string, string>>();

                string[] parts = Changes.Split('\n');
                foreach (string s in parts)
                {
                    string[] pc = s.Split(';');
                    if (pc.Length > 1)
                    {
                        string property = pc[1];
                        // Unlike Html, this turns the <NEWLINE> marker into a raw <br /> and does
                        // no HTML encoding, so callers that render the result get markup.
                        string oldvalue = pc[6].Replace("<SEMIKOLON>", ";").Replace("<NEWLINE>", "<br />");
                        string newvalue = pc[7].Replace("<SEMIKOLON>", ";").Replace("<NEWLINE>", "<br />");
                        changes[property] = new Tuple<string, string>(oldvalue, newvalue);
                    }
                }

                return changes;
            }
        }

        /// <summary>
        /// Adds a transaction heading and remark when the record belongs to a transaction. It then
        /// writes one table row for each change line whose database kind is DBColumn, DBReference
        /// or DBList; lines of other kinds produce no row.
        /// </summary>
        public string Html
        {
            get
            {
                string html = "";
                if (Transaction != null)
                {
                    html += "<h3>Transaktion " + ToHtml(Transaction.Ident) + "</h3>";
                    if (!String.IsNullOrEmpty(Transaction.Remark))
                    {
                        html += "<p>" + ToHtml(Transaction.Remark) + "</p>";
                    }
                }

                html += "<table class='revisionChanges'>";
                html += "  <thead>";
                html += "    <tr>";
                html += "      <th>" + Globals.Translator.Translate("Field") + "</th>";
                html += "      <th>" + Globals.Translator.Translate("Before") + "</th>";
                html += "      <th>" + Globals.Translator.Translate("After") + "</th>";
                html += "    </tr>";
                html += "  </thead>";
                html += "  <tbody>";

                string[] parts = Changes.Split('\n');
                foreach (string s in parts)
                {
                    string[] pc = s.Split(';');
                    if (pc.Length > 1)
                    {
                        string type = pc[0];
                        string property = pc[1];
                        string valuetype = pc[2];
                        string dbtype = pc[3];
                        string refsqlidentifier = pc[4];
                        string reftype = pc[5];
                        // <NEWLINE> markers are kept here on purpose: ToHtml encodes the text
                        // first and then turns the encoded marker into <br />.
                        string oldvalue = pc[6].Replace("<SEMIKOLON>", ";");
                        string newvalue = pc[7].Replace("<SEMIKOLON>", ";");

                        if (dbtype == "DBColumn")
                        {
                            if (valuetype == "System.Boolean")
                            {
                                // Booleans are stored as 1 or 0. A value of 1 shows as translated
                                // Yes, any other non-empty value as No, and empty or NULL as an
                                // empty cell. Because the value is replaced here, the NULL checks
                                // further down no longer apply to it.
                                oldvalue = String.IsNullOrEmpty(oldvalue) || oldvalue == "NULL" ? "" : (oldvalue == "1" ? Globals.Translator.Translate("Yes") : Globals.Translator.Translate("No"));
                                newvalue = String.IsNullOrEmpty(newvalue) || newvalue == "NULL" ? "" : (newvalue == "1" ? Globals.Translator.Translate("Yes") : Globals.Translator.Translate("No"));

                            }

                            html += "    <tr>";
                            html += "      <td>" + ToHtml(Globals.Translator.Translate(property)) + "</td>";
                            html += "      <td>" + (oldvalue == "NULL" ? "" : ToHtml(oldvalue)) + "</td>";
                            html += "      <td>" + (newvalue == "NULL" ? "" : ToHtml(newvalue)) + "</td>";
                            html += "    </tr>";
                        }
                        else if (dbtype == "DBReference")
                        {
                            // A row without its own source identifier resolves through the owner's
                            // DataManager, so Owner must be set for such rows. This lookup sits
                            // outside the try block.
                            DataManager dm = String.IsNullOrEmpty(refsqlidentifier) ? Owner.DataManager : DataManager.GetInstance(refsqlidentifier);
                            Type t = ClassTools.GetTypeByName(valuetype);

                            var v = null as object;
                            var v2 = null as object;
                            try
                            {
                                // Both lookups share one try block. If the old value resolves and
                                // the new one throws, the catch shows the resolved old object and
                                // puts the error text in the new cell. If the old lookup throws,
                                // both cells get the error.
                                v = oldvalue == "NULL" ? "" : dm.GetReference(dm, t, reftype, oldvalue);
                                v2 = newvalue == "NULL" ? "" : dm.GetReference(dm, t, reftype, newvalue);

                                html += "    <tr>";
                                html += "      <td>" + ToHtml(Globals.Translator.Translate(property)) + "</td>";
                                html += "      <td>" + ToHtml(v) + "</td>";
                                html += "      <td>" + ToHtml(v2) + "</td>";
                                html += "    </tr>";

                            }
                            catch (Exception ex)
                            {
                                html += "    <tr>";
                                html += "      <td>" + ToHtml(Globals.Translator.Translate(property)) + "</td>";
                                html += "      <td>" + ToHtml(string.Format("{0}", v ?? "Fehler: " + ex)) + "</td>";
                                html += "      <td>" + ToHtml(string.Format("{0}", v2 ?? "Fehler: " + ex)) + "</td>";
                                html += "    </tr>";
                            }
                        }
                        else if (dbtype == "DBList")
                        {
                            // List values arrive as quoted items joined by comma-space. For
                            // example, "'A', 'B'" loses its apostrophes, is encoded, and becomes
                            // A<br />B, with one item per line.
                            string oldlist = (oldvalue == "NULL" ? "" : oldvalue);
                            string newlist = (newvalue == "NULL" ? "" : newvalue);

                            oldlist = ToHtml(oldlist.Replace("'", "")).Replace(", ", "<br />");
                            newlist = ToHtml(newlist.Replace("'", "")).Replace(", ", "<br />");

                            html += "    <tr>";
                            html += "      <td>" + ToHtml(Globals.Translator.Translate(property)) + "</td>";
                            html += "      <td>" + (oldvalue == "NULL" ? "" : oldlist) + "</td>";
                            html += "      <td>" + (newvalue == "NULL" ? "" : newlist) + "</td>";
                            html += "    </tr>";
                        }
                    }
                }

                html += "  </tbody>";
                html += "</table>";

                return html;
            }
        }

        /// <summary>
        /// Null becomes empty text. HtmlEncode turns the marker into &amp;lt;NEWLINE&amp;gt;, which
        /// is then replaced, so "a&lt;NEWLINE&gt;b" becomes a&lt;br /&gt;b while any other markup
        /// in values stays escaped.
        /// </summary>
        private static string ToHtml(object value)
        {
            string text = value == null ? "" : value.ToString();
            return WebUtility.HtmlEncode(text).Replace("&lt;NEWLINE&gt;", "<br />");
        }


        #endregion

        public static List<RevisionObj> GetAllRevisions<T>()
        {
            return GetAllRevisions(typeof(T));
        }

        public static List<RevisionObj> GetAllRevisions(Type t)
        {
            // Matches records whose objType equals the type's namespace-qualified name, read from
            // the data manager registered as PAN.
            return DataManager.GetInstance("PAN").GetWhere<RevisionObj>("objType = '" + t.FullName + "'");
        }
    }
}
