/*
 * Records one timed database access as a saved log row in the "EXP" data manager and links it into
 * the in-memory lists of the field or table it concerns. Create stamps the current time and
 * Globals.User. For SELECT entries it then resolves the target through ReferenceField.GetOrCreate,
 * and for every other log kind through Table.GetOrCreate, so an entry made by Create carries only
 * one of the two references. Save stores the row first and then appends the entry to that owner's
 * list, which feeds the owner's counts and duration sums.
 */
using System;
using System.Linq;
using Valtevel.Core.Model.Meta;

namespace Valtevel.Core.Data.CodeFirst {
	[DbTable()]
	public class FieldLogEntry : Data.PersistentObject {
		public static FieldLogEntry Create(string field, string query, PersistentType type, long duration, FieldLogType logType) {
			FieldLogEntry result = Data.DataManager.GetInstance("EXP").Create<FieldLogEntry>(true);
			result.LogDate = DateTime.Now;
			result.Query = query;
			result.Duration = duration;
			result.FieldLogType = logType;
			result.User = Globals.User;
			if (result.FieldLogType == FieldLogType.SELECT) {
				result.ReferenceField = ReferenceField.GetOrCreate(type.Type.FullName, field, type.DbTable.Name);
			} else {
				result.Table = Table.GetOrCreate(type.Type.FullName, type.DbTable.Name);
			}
			result.Save(0);
			return result;
		}

		/// <summary>
		/// Primärschlüssel
		/// </summary>
		[DbPrimaryKey()]
		public int Id { get; set; }
		[DbColumn()]
		public DateTime LogDate { get; set; }
		[DbColumn()]
		public string Query { get; set; }
		[DbColumn()]
		public long Duration { get; set; }

		[DbReference(AutoJoin = true)]
		public FieldLogType FieldLogType { get; set; }

		[DbReference(AutoJoin = true)]
		public ReferenceField ReferenceField { get; set; }

		[DbReference(AutoJoin = true)]
		public Table Table { get; set; }

		[DbReference(DataManager = "PAN")]
		public Model.User User { get; set; }

		public string Field { get => ReferenceField.Name; }

		public override void Save(int depth = 0) {
			base.Save(depth);

			if (this.ReferenceField != null) {
				// The check keeps a repeated Save from listing the same entry twice in the field's
				// log list.
				if (!this.ReferenceField.FieldLogs.Contains(this)) {
					this.ReferenceField.FieldLogs.Add(this);
				}
			}
			if (this.Table != null) {
				this.Table.FieldLogEntries.Add(this);
			}
		}
	}
}
