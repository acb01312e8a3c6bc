/*
 * Links one SearchClass to a SearchJob and records whether that class is indexed. It also holds
 * the databases it applies to and one SearchPropertySetting per property. Save and Delete keep the
 * job's ClassSettings list in step with the stored rows, and each property setting does the same
 * with PropertySettings. Create starts with indexing off everywhere.
 */
using Valtevel.Core.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Core.Search
{
    [DbTable(Name = "searchclasssettings")]
    public class SearchClassSetting : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbReference(MyField = "searchJobId", ToField = "id")]
        public SearchJob SearchJob { get; set; }

        [DbReference(MyField = "searchClassId", ToField = "id")]
        public SearchClass SearchClass { get; set; }

        /// <summary>
        /// The databases come through the join table searchclasssetting2databases, whose rows
        /// AutoDelete marks for removal together with this setting.
        /// </summary>
        [DbList(MyField = "Id", ToField = "Id", Over = "searchclasssetting2databases", OverFrom = "searchClassSettingId", OverTo = "cfgDatabaseId", AutoDelete = true)]
        public List<Model.CfgDatabase> Databases { get; set; }

        [DbList(MyField = "id", ToField = "searchClassSettingId")]
        public List<SearchPropertySetting> PropertySettings { get; set; }

        /// <summary>
        /// Only properties whose own setting allows indexing are returned, whatever the class-level
        /// flag is.
        /// </summary>
        public List<SearchProperty> IndexProperties => PropertySettings.Where(ps => ps.AllowIndexing).Select(ps => ps.SearchProperty).ToList();

        [DbColumn]
        public bool AllowIndexing { get; set; }

        public List<DataManager> DataManagers => Databases.Select(db => db.DataManagerRef).ToList();

        public static SearchClassSetting Create(SearchClass searchClass, SearchJob job)
        {
            SearchClassSetting setting = DataManager.GetInstance("PAN").Create<SearchClassSetting>(true);

            setting.SearchJob = job;
            setting.SearchClass = searchClass;
            // The list must exist before the loop below, because each property setting's Save adds
            // itself to it.
            setting.PropertySettings = new List<SearchPropertySetting>();
            setting.AllowIndexing = false;

            // Saved before the property settings, which reference this row.
            setting.Save(0);

            foreach (SearchProperty prop in searchClass.Properties)
            {
                SearchPropertySetting propSetting = SearchPropertySetting.Create(setting, prop);
                propSetting.Save();
            }

            return setting;
        }

        public override WarnLevel WarnLevel
        {
            get { return AllowIndexing ? WarnLevel.Green : base.WarnLevel; }
        }

        public override void Save(int depth = 0)
        {
            // The Contains check stops repeated saves from adding this setting to the job's list
            // more than once.
            if (!SearchJob.ClassSettings.Contains(this))
            {
                SearchJob.ClassSettings.Add(this);
            }
            base.Save(depth);
        }

        public override void Delete()
        {
            if (SearchJob.ClassSettings.Contains(this))
            {
                SearchJob.ClassSettings.Remove(this);
            }
            base.Delete();
        }
    }
}
