/*
 * Represents one logged table, keyed by its type name and table name, and rolls up statistics from
 * its columns. GetOrCreate looks the row up by both values, doubling apostrophes inside them, and
 * creates and saves it when absent. ReferenceFields and FieldLogEntries load lazily through
 * GetList. DurationSum and AvgDuration add up the per-column figures, so AvgDuration is a sum of
 * column averages rather than an average itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Core.Data.CodeFirst {
	[DbTable()]
	public class Table : Data.PersistentObject {
		public static Table GetOrCreate(string type, string tableName) {
			Table result = Data.DataManager.GetInstance("EXP").GetEntityWhere<Table>($"type = '{type?.Replace("'", "''")}' AND name = '{tableName?.Replace("'", "''")}'");
			if (result == null) {
				result = Data.DataManager.GetInstance("EXP").Create<Table>(true);
				result.Type = type;
				result.Name = tableName;
				result.Save(0);
			}

			return result;
		}

		/// <summary>
		/// Primärschlüssel
		/// </summary>
		[DbPrimaryKey()]
		public int Id { get; set; }
		[DbColumn()]
		public string Name { get; set; }

		[DbColumn()]
		public string Type { get; set; }

		[DbList(MyField = "id", ToField = "tableId", AutoResolve = false)]
		public List<ReferenceField> _ReferenceFields { get; set; }
		public List<ReferenceField> ReferenceFields { get => GetList("_ReferenceFields", _ReferenceFields); }

		[DbList(MyField = "id", ToField = "tableId", AutoResolve = false)]
		public List<FieldLogEntry> _FieldLogEntries { get; set; }
		public List<FieldLogEntry> FieldLogEntries { get => GetList("_FieldLogEntries", _FieldLogEntries); }

		public int InsertionCount {
			get => FieldLogEntries.Where(l => l.FieldLogType == FieldLogType.INSERT).Count();
		}

		public long DurationSum {
			get => ReferenceFields.Select(l => l.DurationSum).Sum();
		}

		public double AvgDuration {
			get => ReferenceFields.Select(r => r.AvgDuration).Sum();
		}
	}
}
