/*
 * A persisted record for a table defined at run time: the data manager that holds it, the class
 * name it maps to, the table name and a list of property definitions. CreateTable first builds the
 * table from only the primary-key properties, records the table and those columns as created, and
 * then calls AddMissingColumns to add each remaining property whose column is not yet created. The
 * IsCreated flags on the table and on each property are what stop columns from being created
 * twice, so they are saved right after each database change. Delete only flags the record as
 * deleted and saves it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Properties;
using Valtevel.Tools;

namespace Valtevel.Core.Model.DynTables
{
    [DbTable(Name = "DynTables")]
    public class DynTable : PersistentObject
    {
        /// <summary>
        /// Loaded once, when the type is first used; AddProperty and Delete do not change this
        /// list.
        /// </summary>
        public static List<DynTable> All { get; } = Globals.DataManager.GetAll<DynTable>();

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn(Name = "dataManager")]
        public string DataManagerName { get; set; }

        [DbColumn] public string Classname { get; set; }
        [DbColumn] public string TableName { get; set; }
        [DbColumn] public bool IsCreated { get; set; }
        [DbColumn] public bool IsDeleted { get; set; }
        [DbColumn] public bool AddToDataGrid { get; set; }

        [DbList(AutoResolve = false, AutoDelete = true)]
        List<DynProperty> _DynProperties { get; set; }

        public List<DynProperty> DynProperties
        {
            get { return GetList<DynProperty>("_DynProperties", _DynProperties); }
        }

        /// <summary>
        /// Resolved by name on every read, so changing DataManagerName takes effect at once.
        /// </summary>
        public DataManager DataManagerRef
        {
            get { return DataManager.GetInstance(DataManagerName); }
        }

        public Type Type
        {
            get
            {
                // The resolved type is kept after the first lookup; a null result is not kept, so
                // the lookup runs again next time.
                if (_Type == null)
                {
                    _Type = ClassTools.GetTypeByName(Classname);
                }
                return _Type;
            }
        }

        Type _Type = null;

        public static DynTable GetByName(string typeName)
        {
            // Matches on the simple name of the resolved type, not on Classname or TableName, and
            // returns null when nothing matches.
            return All.FirstOrDefault(t => t.Type.Name == typeName);
        }

        public override string ToString() => TableName;

        public override System.Drawing.Image Image_16x16 => Resources.ViewList_16x16;

        /// <summary>
        /// The new property is saved as a nullable string column that is neither a key nor created;
        /// its column only appears in the database when CreateTable or AddMissingColumns runs.
        /// </summary>
        public DynProperty AddProperty(string name)
        {
            var newItem = new DynProperty();
            newItem.Name = name;
            newItem.DynTable = this;
            newItem.DynDataType = DynDataType.String;
            newItem.IsNullable = true;
            newItem.IsCreated = false;
            newItem.IsPrimaryKey = false;
            newItem.Save();

            DynProperties.Add(newItem);

            return newItem;
        }

        public void AddMissingColumns()
        {
            // Does nothing until the table exists, since columns can only be added to a created
            // table.
            if (IsCreated)
            {
                foreach (var col in DynProperties.Where(col => !col.IsCreated))
                {
                    DataManagerRef.Db.AddColumn(TableName, col.SqlColumnDefinition);
                    // Each column is marked and saved right after it is added, so if a later
                    // column fails, the earlier ones stay recorded as created and are not added
                    // twice.
                    col.IsCreated = true;
                    col.Save();
                }
            }
        }

        public void CreateTable()
        {
            // Create columns for the key fields
            if (IsCreated)
            {
                // An existing table only gets the columns it still lacks.
                AddMissingColumns();
                return;
            }

            var columns = new List<SqlColumnDefinition>();

            // Only key properties go into the initial table; for example, with properties Id (key)
            // and Name, the table is created with Id, and Name is added by the AddMissingColumns
            // call at the end.
            foreach (var col in DynProperties.Where(col => col.IsPrimaryKey))
            {
                columns.Add(col.SqlColumnDefinition);
            }

            DataManagerRef.Db.CreateTable(TableName, columns);
            // IsCreated must be set before AddMissingColumns runs, because that method skips
            // tables not marked as created.
            IsCreated = true;
            Save();

            // Key columns are marked as created so that AddMissingColumns does not try to add them
            // again.
            foreach (var col in DynProperties.Where(col => col.IsPrimaryKey))
            {
                col.IsCreated = true;
                col.Save();
            }

            AddMissingColumns();
        }

        public override void Delete()
        {
            // The row stays in the database, and in All, with only its flag changed.
            IsDeleted = true;
            Save();
        }
    }
}
