/*
 * Represents one column of a logged table and sums up the log entries recorded against it.
 * GetOrCreate first resolves the table through Table.GetOrCreate, which creates the table too if
 * needed. It then looks the column up by table id and name and creates and saves it when absent,
 * so repeated calls for the same pair return the stored row. All statistics derive from FieldLogs:
 * the counts filter by log kind and DurationSum adds every entry's duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valtevel.Core.Model.Meta;

namespace Valtevel.Core.Data.CodeFirst {
	[DbTable()]
	public class ReferenceField : Data.PersistentObject {

		public static ReferenceField GetOrCreate(string type, string name, string tableName) {
			ReferenceField result = Data.DataManager.GetInstance("EXP").GetEntityWhere<ReferenceField>($"tableId = '{Table.GetOrCreate(type, tableName).Id}' AND name = '{name?.Replace("'", "''")}'");
			if (result == null) {
				result = Data.DataManager.GetInstance("EXP").Create<ReferenceField>(true);
				result.Name = name;
				result.Table = Table.GetOrCreate(type, tableName);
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

		[DbReference()]
		public Table Table { get; set; }

		[DbList(MyField = "id", ToField = "referenceFieldId", AutoResolve = false)]
		public List<FieldLogEntry> _FieldLogs { get; set; }
		public Valtevel.Core.Model.Meta.COLUMN Column {
			get => COLUMN.GetColumn(DataManager.CfgDatabase.Db.Name, Table.Name, this.Name);
		}

		public List<FieldLogEntry> FieldLogs { get => GetList("_FieldLogs", _FieldLogs); }

		public int SelectionCount {
			get => FieldLogs.Where(l => l.FieldLogType == FieldLogType.SELECT).Count();
		}

		public int InsertionCount {
			get => FieldLogs.Where(l => l.FieldLogType == FieldLogType.INSERT).Count();
		}

		public long DurationSum {
			get => FieldLogs.Select(l => l.Duration).Sum();
		}

		public double AvgDuration {
			get => SelectionCount == 0 ? 0 : DurationSum / SelectionCount;
		}

		/// <summary>
		/// Expresses this column's average as a percentage of the table's AvgDuration; a field
		/// average of 20 against a table AvgDuration of 80 gives 20 / 80 * 100 = 25.
		/// </summary>
		public double QueryImpact {
			get => AvgDuration / Table.AvgDuration * 100;
		}
	}
}
