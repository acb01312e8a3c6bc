/*
 * Defines export formats and stored export definitions, and renders an export by running the
 * definition's template script against data loaded by reflection. Render writes the script in Code
 * to a temporary file, compiles it into a DataExportTemplatePage, fills either Entity or Data,
 * sets the page's back-reference and renders it. QueryData and QueryEntity call a generic method
 * on the configured database's data manager, using the type named by Assembly and Classname. Any
 * exception is caught and its text returned as the export result. Deleting marks the record first
 * and removes it only on a second call.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;
using Valtevel.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "DataExportTypes")]
    public class DataExportType : PersistentObject
    {
        /// <summary>
        /// Each accessor calls the data manager with a fixed id on every access instead of keeping
        /// the instance in a field.
        /// </summary>
        public static DataExportType CsvExport { get { return Globals.DataManager.Get<DataExportType>(1); } }
        public static DataExportType JsonExport { get { return Globals.DataManager.Get<DataExportType>(2); } }
        public static DataExportType PdfExport { get { return Globals.DataManager.Get<DataExportType>(3); } }

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string FileExtension { get; set; }

        public override string ToString()
        {
            // Returns an empty string instead of null when no name is set.
            return Name ?? "";
        }
    }

    [DbTable(Name = "DataExports")]
    public class DataExport : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbReference]
        public DataExportType DataExportType { get; set; }

        [DbReference]
        public CfgDatabase CfgDatabase { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Assembly { get; set; }

        [DbColumn]
        public string Classname { get; set; }

        [DbColumn]
        public string Filter { get; set; }

        /// <summary>
        /// If IsEntity is set, the $Entity variable will be valid
        /// </summary>
        [DbColumn]
        public bool IsEntity { get; set; } = false;

        [DbColumn]
        public string Code { get; set; }

        [DbColumn]
        public bool IsDeleted { get; set; }

        public bool IsCompilable { get; set; } = false;

        public string CsvQuote { get { return "\""; } }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Resolved again on each access, and null when either name is empty, so the query methods
        /// then pass a null type argument.
        /// </summary>
        public Type Type { get { return (string.IsNullOrEmpty(Assembly) || string.IsNullOrEmpty(Classname)) ? null : ClassTools.LoadAssembly(Assembly).GetType(Classname); } }

        public IList QueryData(string filter = null)
        {
            // Invokes the generic GetWhere with Type as its type argument; only a null filter
            // falls back to the stored Filter, so an empty string replaces it.
            return (IList)ClassTools.GenericInvoke(CfgDatabase.DataManagerRef, "GetWhere", Type, new object[] { (filter == null) ? Filter : filter });
        }

        public IPersistent QueryEntity(string filter = null)
        {
            // Same as QueryData but calls GetEntityWhere for a single record, used when IsEntity
            // is set.
            return (IPersistent)ClassTools.GenericInvoke(CfgDatabase.DataManagerRef, "GetEntityWhere", Type, new object[] { (filter == null) ? Filter : filter });
        }

        /// <summary>
        /// Render fills only one of Data or Entity, depending on IsEntity; the other stays null.
        /// </summary>
        public class DataExportTemplatePage : TemplatePage
        {
            public IList Data { get; set; }
            public IPersistent Entity { get; set; }
            public DataExport DataExport { get; set; }

            public DataExportTemplatePage()
            {
                ExtendProperties = true;
                ShowNewLines = false;
                VarCatchBlock = "/* ignore */";
            }
        }

        public virtual string Render(string filter = null)
        {
            string result = null;
            try
            {
                DataExportTemplatePage page = new DataExportTemplatePage();
                // The file name includes Id, so different exports write different files.
                string exportFile = Globals.TempDir + "\\export_script_" + Id + ".tpl";
                File.WriteAllText(exportFile, Code);
                // The compiled page is cast back to DataExportTemplatePage, which is how Render
                // can then set Data, Entity and DataExport on it.
                DataExportTemplatePage compiledPage = (DataExportTemplatePage)WebTemplates.Compile(page, exportFile, true);
                if (IsEntity)
                {
                    compiledPage.Entity = QueryEntity(filter);
                }
                else
                {
                    compiledPage.Data = QueryData(filter);
                }
                // Gives the script access to this definition, for example its CsvQuote value.
                compiledPage.DataExport = this;
                result = compiledPage.Render();
                // A rendering error does not stop the output; the generated source is appended
                // after the rendered text so the failing template code can be inspected.
                if (compiledPage.RenderingException != null)
                {
                    result += "\r\n\r\n";
                    result += $"Generierter Source-Code: \r\n";
                    result += $"========================\r\n";
                    result += compiledPage.TemplateSourceCode;
                }
                // Failures while removing the temporary file are ignored.
                try { File.Delete(exportFile); } catch { }
            }
            catch (Exception ex)
            {
                // Render does not throw; the exception text becomes the result, so callers cannot
                // tell a failure from an export by the return type alone.
                result = ex.ToString();
            }
            return result;
        }

        public override void Delete()
        {
            // Soft delete: the first call only sets IsDeleted and saves; a call on an already
            // flagged record deletes it for real.
            if (IsDeleted) base.Delete();
            else
            {
                IsDeleted = true;
                Save();
            }
        }
    }
}
