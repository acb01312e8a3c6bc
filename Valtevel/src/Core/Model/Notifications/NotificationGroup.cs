/*
 * Holds a named group of recipients. Membership is many-to-many through the
 * NotificationGroup2Recipients table, going from groupId to recipientId;
 * NotificationRecipient.Groups reads the same table the other way.
 */
using Valtevel.Core.Data;
using Valtevel.Extensions;
using System.Collections.Generic;

namespace Valtevel.Core.Model.Notifications {
    [DbTable(Name="NotificationGroups")]
    public class NotificationGroup : PersistentObject {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbList(MyField = "id", ToField = "id", Over = "NotificationGroup2Recipients", OverFrom = "groupId", OverTo = "recipientId")]
        public List<NotificationRecipient> Recipients { get; set; }
    }
}
