/*
 * Stores one HTTP check's settings: its name, an enabled flag, an IsOkay result flag, the first
 * page to request, and the notification groups for error and success. Each reference is a foreign
 * key column (pageId, errorGroupId, successGroupId) matched to the target's id.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Model.Notifications;

namespace Valtevel.Core.Model.HttpChecks {
    [DbTable(Name="HttpChecks")]
    public class HttpCheck : PersistentObject {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public bool Enabled { get; set; }

        [DbColumn]
        public bool IsOkay { get; set; }

        [DbReference(MyField = "pageId", ToField = "id")]
        public HttpCheckPage StartPage { get; set; }

        [DbReference(MyField = "errorGroupId", ToField = "id")]
        public NotificationGroup ErrorGroup { get; set; }

        [DbReference(MyField = "successGroupId", ToField = "id")]
        public NotificationGroup SuccessGroup { get; set; }
    }
}
