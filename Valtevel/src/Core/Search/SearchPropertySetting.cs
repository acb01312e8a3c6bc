/*
 * Holds the indexing flag for one property within one class setting. Its key is made of both
 * references together. Save and Delete keep the owning setting's PropertySettings list in step,
 * and SearchJob is read through the class setting.
 */
using Valtevel.Core.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Core.Search
{
    [DbTable(Name = "searchpropertysettings")]
    public class SearchPropertySetting : PersistentObject
    {
        [DbReference(MyField = "searchClassSettingId", ToField = "id", IsPrimaryKey = true)]
        public SearchClassSetting SearchClassSetting { get; set; }

        [DbReference(MyField = "searchPropertyId", ToField = "id", IsPrimaryKey = true)]
        public SearchProperty SearchProperty { get; set; }

        [DbColumn]
        public bool AllowIndexing { get; set; }

        public SearchJob SearchJob
        {
            get
            {
                return SearchClassSetting.SearchJob;
            }
        }

        /// <summary>
        /// Starts with indexing off and does not save; SearchClassSetting.Create saves each one
        /// right after creating it.
        /// </summary>
        public static SearchPropertySetting Create(SearchClassSetting classSetting, SearchProperty property)
        {
            SearchPropertySetting setting = DataManager.GetInstance("PAN").Create<SearchPropertySetting>(true);

            setting.SearchClassSetting = classSetting;
            setting.SearchProperty = property;
            setting.AllowIndexing = false;

            return setting;
        }

        public override WarnLevel WarnLevel
        {
            get { return AllowIndexing ? WarnLevel.Green : base.WarnLevel; }
        }

        public override void Save(int depth = 0)
        {
            // SearchClassSetting must already be set and its PropertySettings list must not be
            // null, or this throws.
            if (!SearchClassSetting.PropertySettings.Contains(this))
            {
                SearchClassSetting.PropertySettings.Add(this);
            }
            base.Save(depth);
        }

        public override void Delete()
        {
            if (SearchClassSetting.PropertySettings.Contains(this))
            {
                SearchClassSetting.PropertySettings.Remove(this);
            }
            base.Delete();
        }
    }
}
