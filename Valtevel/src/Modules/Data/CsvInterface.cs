using System;
using System.Collections;
using System.Linq;
using System.Text;
using Valtevel.Core.Data;
using Valtevel.Tools;
using Valtevel.Tools.Excel;

namespace Valtevel.Core.Model.DataExchange
{
    /// <summary>
    /// Exchange channel over a CSV file: one column per exchange property, headed by its column name.
    /// Import updates the object whose primary-key columns match a row, else creates one.
    /// </summary>
    public class CsvInterface : DataInterface
    {
        public string Filename { get; set; }

        public override void Export(bool giveFeedback) => Export(Filename, DataExchange.GetData(), giveFeedback);

        public override void Export(string filename, IList data, bool giveFeedback) {
            var properties = DataExchange.Properties.Where(p => !p.SkipExport).OrderBy(p => p.Sort).ToList();
            var csv = new CsvFile(filename);
            csv.Content.Add(properties.Select(p => p.ColumnName ?? p.PropertyKey).ToArray());
            foreach (var item in data)
                csv.Content.Add(properties.Select(p => string.IsNullOrEmpty(p.PropertyKey) ? p.DefaultValue : Convert.ToString(ClassTools.Resolve(item, p.PropertyKey))).ToArray());
            csv.Save(filename);
            if (giveFeedback) Globals.Success(data.Count + " Datensätze exportiert.");
        }

        public override void Import(bool giveFeedback) {
            var csv = new CsvFile(Filename);
            csv.Load(Filename, Encoding.GetEncoding(1252));
            if (csv.Content.Count == 0) return;
            var header = csv.Content[0].ToList();
            // Only the object's own properties are written; references are exported, not imported.
            var columns = DataExchange.Properties.Where(p => !p.SkipImport && !string.IsNullOrEmpty(p.PropertyKey) && !p.IsReference)
                .Select(p => new { Property = p, Index = header.IndexOf(p.ColumnName ?? p.PropertyKey) }).Where(c => c.Index >= 0).ToList();
            var keys = columns.Where(c => c.Property.IsPrimaryKey).ToList();
            var existing = DataExchange.GetData().Cast<object>().ToList();
            var dm = string.IsNullOrEmpty(DataExchange.DataManagerName) ? DataExchange.DataManager : Data.DataManager.GetInstance(DataExchange.DataManagerName);
            int count = 0;
            foreach (var row in csv.Content.Skip(1)) {
                var item = keys.Count == 0 ? null : existing.FirstOrDefault(o => keys.All(k => Convert.ToString(ClassTools.Resolve(o, k.Property.PropertyKey)) == row.ElementAtOrDefault(k.Index)));
                item = item ?? ClassTools.GenericInvoke(dm, "Create", DataExchange.Type, true);
                foreach (var c in columns) c.Property.SetValue(item, row.ElementAtOrDefault(c.Index));
                ((PersistentObject)item).Save();
                count++;
            }
            if (giveFeedback) Globals.Success(count + " Datensätze importiert.");
        }
    }
}
