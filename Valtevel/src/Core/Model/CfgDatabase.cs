/*
 * Persists one configured database connection in the CfgDatabases table of the "Pan" data manager
 * and opens a live IDatabase for it. Connect builds the IDatabase type named by the referenced
 * CfgDatabaseSystem, passes this record to its constructor and stores the result in Db, which
 * IsConnected, Status, ToString and CfgDbClass then read. On load, AfterInit remaps Host through
 * Globals.NAT, and AfterResolve connects enabled records and logs any failure. Name also serves as
 * the key for DataManager.GetInstance, and Save writes nothing for records flagged IsPanDummy.
 */
using System.Collections.Generic;
using Valtevel.Core.Data;
using System;
using System.Data;
using System.Reflection;
using Valtevel.Gui.Forms;
using System.Windows.Forms;
using Valtevel.Tools;

namespace Valtevel.Core.Model
{
	[DbTable(Name = "CfgDatabases", DataManager = "Pan")]
	public class CfgDatabase : PersistentObject
	{
		[DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
		public int Id { get; set; }

		[DbColumn]
		public string Name { get; set; }

		[DbReference(MyField = "systemId", ToField = "id")]
		public CfgDatabaseSystem CfgDatabaseSystem { get; set; }

		[DbColumn]
		public string Host { get; set; }

		[DbColumn]
		public string Catalog { get; set; }

		[DbColumn]
		public bool UseSqlAuth { get; set; }

		[DbColumn]
		public string Username { get; set; }

		[DbColumn]
		public string Password { get; set; }

		[DbColumn]
		public bool IsEnabled { get; set; }

		[DbList(MyField = "id", ToField = "databaseId", AutoResolve = false)]
		private List<CfgDbClass> _CfgDbClasses { get; set; }
		public List<CfgDbClass> CfgDbClasses => GetList("_CfgDbClasses", _CfgDbClasses);

		[DbList(MyField = "name", ToField = "dataManager", AutoResolve = false)]
		private List<SqlPerformance> _SqlPerformances { get; set; }
		public List<SqlPerformance> SqlPerformances => GetList("_SqlPerformances", _SqlPerformances);

		public IDatabase Db {get; set;}

		/// <summary>
		/// The getter finds the data manager whose name equals Name; the setter copies the
		/// manager's name into Name, so assigning a manager renames this record.
		/// </summary>
		public DataManager DataManagerRef { get { return DataManager.GetInstance(Name); } set { Name = value.Name; } }
		
		/// <summary>
		/// Filters on Catalog with single quotes doubled, so a catalog such as a'b stays one SQL
		/// literal.
		/// </summary>
		public List<SqlPerformance> GetSqlPerformances(int limit) => Globals.DataManager.GetByQuery<SqlPerformance>($"SELECT * FROM SqlPerformance WHERE dataManager = '{Catalog?.Replace("'", "''")}' LIMIT {limit}");

		protected override void AfterInit()
		{
			base.AfterInit();
			// Hosts listed in Globals.NAT are replaced by their mapped value; other hosts stay as
			// loaded.
			if (Host != null && Globals.NAT.ContainsKey(Host)) Host = Globals.NAT[Host];
		}
		protected override void AfterResolve()
		{
			base.AfterResolve();
			try
			{
				// Errors are logged instead of thrown, so an unreachable database does not abort
				// resolving the record.
				if (IsEnabled) Connect();
			}
			catch (Exception ex)
			{
				Globals.Logger.LogException(ex);
			}
		}

		/// <summary>
		/// The getter returns an empty string when no password is set and a fixed mask otherwise;
		/// the setter stores the value unchanged in Password.
		/// </summary>
		public string CryptedPasswort
		{
			get
			{
				return (Password == null || Password == "" ? "" : "****");
			}
			set
			{
				Password = value;
			}
			
		}
		
		public bool IsConnected
		{
			get
			{
				if (Db == null)
				{
					return false;
				}
				else if (Db.Connection == null)
				{
					return false;
				}
				else
				{
					ConnectionState state = Db.Connection.State;
					return state == ConnectionState.Open;
				}
			}
		}
		
		public string Status
		{
			get
			{

				string status = Globals.Translator.Translate("Unbekannt");
				if (!IsEnabled)
				{
					status = Globals.Translator.Translate("Deaktiviert");
				}
				else if (Db == null)
				{
					status = Name == "Pan" ? "Verbunden" : Globals.Translator.Translate("System unbekannt");
				}
				else if (Db.Connection == null)
				{
					status = Globals.Translator.Translate("Nicht initialisiert");
				}
				else
				{
					if (Db.Connection.State == ConnectionState.Open)
					{
						status = Globals.Translator.Translate("Verbunden");
					}
					else
					{
						status = Globals.Translator.Translate(Db.Connection.State.ToString());
					}
				}

				return status;
			}
		}

		public void Connect()
		{
			// Without a database system nothing happens and any earlier Db stays in place.
			// ClassName must resolve to a type with a public constructor that takes a CfgDatabase,
			// and only errors from Db.Connect are rewrapped with host and catalog.
			if (CfgDatabaseSystem != null)
			{

				System.Type t = System.Type.GetType(CfgDatabaseSystem.ClassName);
				ConstructorInfo ci = t.GetConstructor(new System.Type[] { typeof(CfgDatabase) });
				Db = (IDatabase)ci.Invoke(new object[] { this });
				try
				{
					Db.Connect();
				}
				catch (Exception ex)
				{
					throw new Exception("Unable to connect to database " + Host + "/" + Catalog + ": " + ex.Message + "!", ex);
				}
			}
		}

		public void Test(bool giveFeedback)
		{
			try
			{
				// Closes the old connection before Connect replaces Db; any error is shown only
				// when giveFeedback is set and is otherwise dropped.
				if (Db != null) Db.Disconnect();
				Connect();
				Db.Connect();
				Db.Query("SELECT 1");
			}
			catch (Exception ex)
			{
				if (giveFeedback)
				{
					ErrorForm.ShowError(Globals.Translator.Translate("Unable to connect to database!"), ex);
				}
			}
		}

		public bool HasClass(string assembly, string type)
		{
			bool found = false;
			// Both names must match exactly and case-sensitively; the scan stops at the first hit.
			foreach(var cls in CfgDbClasses)
			{
				if(cls.AssemblyName == assembly && cls.TypeName == type)
				{
					found = true;
					break;
				}
			}
			return found;
		}

		public override string ToString()
		{
			return Name + " (DB: " + (Db?.Connection?.Database) +")";
		}

		public override void Save(int depth = 0)
		{
			if (!IsPanDummy)
				base.Save(depth);
		}

		public bool IsPanDummy {get;set;} = false;
	}
}
