/*
 * One translated text, keyed by language id, category and short name, with flags for auto-created
 * and soft-deleted entries. Language resolves LanguageId through the DataManager on each read, and
 * setting it stores only the id.
 */
using System;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using Valtevel.Core.Model;


namespace Valtevel.Core.Model
{
    [DebuggerDisplay("[{LanguageId,nq}/{Category,nq}]{Shortname,nq}: {Value,nq}")]
    [DbTable(Name = "Translations")]
    public class Translation : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, CastValue = true)]
        public int LanguageId { get; set; }

        [DbColumn(IsPrimaryKey = true)]
        public string Category { get; set; }

        [DbColumn(IsPrimaryKey = true)]
        public string Shortname { get; set; }

        [DbColumn]
        public string Value { get; set; }

        [DbColumn]
        public bool IsNew { get; set; }

        [DbColumn]
        public bool IsDeleted { get; set; }

        [DbColumn]
        public DateTime? LastCall { get; set; }


        public Language Language
        {
            get { return DataManager.Get<Language>(LanguageId); }
            set { LanguageId = value.Id; }
        }

        /// <summary>
        /// Deletion takes two steps. The first call only sets IsDeleted and saves the record. A
        /// second call on a record already flagged removes it through base.Delete.
        /// </summary>
        public override void Delete()
        {
            if (IsDeleted == true)
                base.Delete();
            else
            {
                IsDeleted = true;
                                         
                Save();
            }
        }
    }
}
