/*
 * Registers a persistent CLR type with a CfgDatabase and describes its columns, references and
 * lists as CfgDbClassProp rows. Create reads the type's PersistentType, saves the class row, then
 * builds and saves one prop for each DbColumn, DbReference and DbList entry. The Ref* and MyType
 * properties reload the assembly and type from the stored names on each access, and
 * GetPropertyInfo uses them to map a stored prop back to its property. ImportFrom copies a type's
 * rows from another database by re-saving them through this database's data manager.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Linq;

namespace Valtevel.Core.Model
{
	[DbTable(Name = "CfgDbClasses")]
	public class CfgDbClass : PersistentObject
	{
		[DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
		public int Id { get; set; }

		[DbReference(MyField = "databaseId", ToField = "id")]
		public CfgDatabase CfgDatabase { get; set; }

		[DbColumn]
		public string AssemblyName { get; set; }

		[DbColumn]
		public string TypeName { get; set; }

		[DbColumn]
		public string Name { get; set; }

        [DbList(MyField = "id", ToField = "dbClassId", AutoDelete = true)]
        public List<CfgDbClassProp> CfgDbClassProps { get; set; }

		public IEnumerable<CfgDbClassProp> ColumnProps => CfgDbClassProps.Where(key => key.PanType == PanType.DbColumn);
		public IEnumerable<CfgDbClassProp> ReferenceProps => CfgDbClassProps.Where(key => key.PanType == PanType.DbReference);

		/// <summary>
		/// AssemblyName holds the simple assembly name and TypeName the full type name, as Create
		/// stores them; RefType is null when that assembly has no such type.
		/// </summary>
		public Assembly RefAssembly => Assembly.Load(AssemblyName);
		public Type RefType => RefAssembly.GetType(TypeName);
		public DataManager RefDataManager => CfgDatabase.DataManager;
		public PersistentType RefPersistentType => GetPersistentType(RefType);
		public string SqlTable => RefPersistentType.DbTable.Name;

        public System.Type MyType => Assembly.Load(AssemblyName).GetType(TypeName);
        public Dictionary<PropertyInfo, DbColumn> DbColumns => RefPersistentType.GetDbColumns(MyType, RefDataManager);
		public Dictionary<PropertyInfo, DbReference> DbReferences => RefPersistentType.GetDbReferences(MyType, RefDataManager);

		/// <summary>
		/// A column matches when either the property name or the column name equals prop.Name. A
		/// reference needs both MyField and the property type's simple name to match. DbList props
		/// and unmatched props yield null.
		/// </summary>
		public PropertyInfo GetPropertyInfo(CfgDbClassProp prop)
		{
			PropertyInfo foundProp = null;

			if (prop.PanType == PanType.DbColumn)
			{
				foreach (var kv in RefPersistentType.GetDbColumns(MyType, RefDataManager))
				{
					var info = kv.Key;
					if (info.Name == prop.Name || kv.Value.Name == prop.Name)
					{
						foundProp = info;
						break;
					}
				}
			}
			else if (prop.PanType == PanType.DbReference)
			{
				foreach (var kv in RefPersistentType.GetDbReferences(MyType, RefDataManager))
				{
					var info = kv.Key;
					if (kv.Value.MyField == prop.Name && info.PropertyType.Name == prop.RefType)
					{
						foundProp = info;
						break;
					}
				}
			}
			return foundProp;
		}

		/// <summary>
		/// The CfgDbClasses of db are searched below to copy the key type of referenced and listed
		/// classes, so targets registered earlier give better column types.
		/// </summary>
		public static CfgDbClass Create(CfgDatabase db, Type t)
		{
			DataManager dm = db.DataManager;
			CfgDbClass cfg_cl = dm.Create<CfgDbClass>(true);
			PersistentType pt = GetPersistentType(t);

			cfg_cl.CfgDatabase = db;
			cfg_cl.AssemblyName = t.Assembly.GetName().Name;
			cfg_cl.TypeName = t.FullName;
			cfg_cl.Name = t.Name;
			cfg_cl.Save(0);

            foreach (var kv in pt.GetDbColumns(t, dm))
            {
                var info = kv.Key;
                var col = kv.Value;

                CfgDbClassProp prop = dm.Create<CfgDbClassProp>(true);
                SqlType st = dm.MapType2Sql(info.PropertyType);
                prop.CfgDbClass = cfg_cl;
                prop.Name = col.Name != null ? col.Name : info.Name;
                prop.PanType = PanType.DbColumn;
                prop.SqlType = st.Name;
                prop.Length = st.Length;
                prop.IsNullable = st.IsNullable;
                prop.Default = null;
                prop.Save(0);
                cfg_cl.CfgDbClassProps.Add(prop);

                
            }
            foreach (var kv in pt.GetDbReferences(t, dm))
			{
				var info = kv.Key;
				var col = kv.Value;

				CfgDbClassProp prop = dm.Create<CfgDbClassProp>(true);
                CfgDbClassProp refProp = null;
                SqlType st = dm.MapType2Sql(info.PropertyType);

				prop.CfgDbClass = cfg_cl;
				// A reference prop is named after its own foreign-key field and records the target
				// field and the target type's simple name.
				prop.Name = col.MyField;
				prop.PanType = PanType.DbReference;
                prop.RefField = col.ToField;
				prop.RefType = info.PropertyType.Name;

                
                // Class names compare exactly and field names case-insensitively, so a prop named
                // Id matches RefField id. The break leaves only the inner loop, so when several
                // registered classes match, the last one wins.
                foreach(CfgDbClass refCls in db.CfgDbClasses)
                {
                    if(refCls.Name == prop.RefType)
                    {
                        foreach (CfgDbClassProp refClsProp in refCls.CfgDbClassProps)
                        {
                            if(refClsProp.Name.ToLower() == prop.RefField.ToLower())
                            {
                                refProp = refClsProp;
                                break;
                            }
                        }
                    }
                }

                
                if (refProp != null)
                {
                    prop.SqlType = refProp.SqlType;
                    prop.Length = refProp.Length;
                }
                else
                {
                    // With no registered target, the type falls back to INT and Length is left
                    // unset.
                    prop.PanType = PanType.DbReference;
                    prop.SqlType = "INT";
                }

                // References and lists are stored as nullable with no default, whatever the target
                // column allows.
                prop.IsNullable = true;
				prop.Default = null;
				prop.Save(0);
                cfg_cl.CfgDbClassProps.Add(prop);
            }
            foreach (var kv in pt.DbLists)
            {
                var info = kv.Key;
                var col = kv.Value;

                CfgDbClassProp prop = dm.Create<CfgDbClassProp>(true);
                CfgDbClassProp refProp = null;
                SqlType st = dm.MapType2Sql(info.PropertyType);

                prop.CfgDbClass = cfg_cl;
                prop.Name = col.MyField;
                prop.PanType = PanType.DbList;
                prop.RefField = col.ToField;
                // The list property must be a generic type; its first type argument names the
                // element class, so List<CfgDbClassProp> gives CfgDbClassProp.
                prop.RefType = info.PropertyType.GetGenericArguments()[0].Name;


                foreach (CfgDbClass refCls in db.CfgDbClasses)
                {
                    if (refCls.Name == prop.RefType)
                    {
                        foreach (CfgDbClassProp refClsProp in refCls.CfgDbClassProps)
                        {
                            if (refClsProp.Name.ToLower() == prop.RefField.ToLower())
                            {
                                refProp = refClsProp;
                                break;
                            }
                        }
                    }
                }


                if (refProp != null)
                {
                    prop.SqlType = refProp.SqlType;
                    prop.Length = refProp.Length;
                }
                else
                {
                    prop.PanType = PanType.DbList;
                    prop.SqlType = "INT";
                }

                prop.IsNullable = true;
                prop.Default = null;
                prop.Save(0);
                cfg_cl.CfgDbClassProps.Add(prop);
            }
			return cfg_cl;
		}

		/// <summary>
		/// Needs the owning CfgDatabase to have a Db, which Connect sets.
		/// </summary>
		public string CreateSql => CfgDatabase.Db.CreateSql(this);

		public void ImportFrom(CfgDatabase fromDb, WaitForm waiter, bool truncate)
		{
			int count = 0;
			if (truncate)
			{
				IDatabase db = CfgDatabase.Db;
				db.ExecuteStatement("TRUNCATE TABLE " + db.QuotePrefix + SqlTable + db.QuoteSuffix);
			}

			waiter.SetSubProgress(0, "Querying data...");

			
			// GetAll is invoked on the source data manager with RefType as its type argument, so
			// rows load as instances of the registered type.
			var otherAll = (System.Collections.IList) ClassTools.GenericInvoke(fromDb.DataManagerRef, "GetAll", RefType, new object[0]);
			foreach (var item in otherAll)
			{
				IPersistent source = (IPersistent)item;
                // Moving each object onto this database's data manager before Save writes it to
                // the target instead of the source.
                source.DataManager = CfgDatabase.DataManagerRef;
				source.Save(0);
				count++;
				
				// Integer percentage: row 3 of 8 gives 300 / 8 = 37. The division runs only inside
				// the loop, so an empty source never divides by zero.
				waiter.SetSubProgress(100 * count / otherAll.Count, "Importing row " + count + " of " + otherAll.Count);
			}
		}
		public override void Delete()
		{
			// Removes this class from the parent's list before the base deletion, so that list no
			// longer returns it.
			if (CfgDatabase.CfgDbClasses.Contains(this)) CfgDatabase.CfgDbClasses.Remove(this);
			base.Delete();
		}
	}



	/// <summary>
	/// Text values stored in CfgDbClassProp.PanType to tell columns, references and lists apart.
	/// </summary>
	public class PanType
	{
		public const string DbColumn = "DbColumn";
		public const string DbReference = "DbReference";
		public const string DbList = "DbList";
	}
}
