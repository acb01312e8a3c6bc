/*
 * Stores one notification target as a Type string and a Param string, plus the groups it belongs
 * to through the NotificationGroup2Recipients join table. SendMessage picks a delivery path from
 * Type: "email" sends to the address in Param through the global mail client. The other supported
 * type builds a client from the "mail" properties and sends to the receiver set there.
 */
using Valtevel.Tools;
using Valtevel.Core.Data;
using Valtevel.Extensions;
using System;
using System.Collections.Generic;
using Valtevel.Core.Tools;

namespace Valtevel.Core.Model.Notifications {
    [DbTable(Name="NotificationRecipients")]
    public class NotificationRecipient : PersistentObject {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Type { get; set; }

        [DbColumn]
        public string Param { get; set; }

        [DbList(MyField = "id", ToField = "id", Over = "NotificationGroup2Recipients", OverFrom = "recipientId", OverTo = "groupId")]
        public List<NotificationGroup> Groups { get; set; }

        public void SendMessage(string subject, string details) {
            // Type is matched case-insensitively; a null Type throws on ToLower before any case is
            // tried.
            switch(Type.ToLower()) {
                case "email":
                    Globals.EmailClient.Send(Param, subject, details);
                    break;
                case "gmx-mail":
                    // Host, sender, credentials and receiver all come from global properties, so
                    // Param is not used on this path.
                    string host = Globals.Properties["mail"]["gmx"]["host"].Value;
                    string sender = Globals.Properties["mail"]["gmx"]["sender"].Value;
                    string user = Globals.Properties["mail"]["gmx"]["user"].Value;
                    string password = Globals.Properties["mail"]["gmx"]["password"].Value;

                    EmailClient client = new EmailClient(
                        host,
                        sender,
                        user,
                        password
                    );
                    
                    client.Send(Globals.Properties["mail"]["gmx"]["receiver"].Value, subject, details);
                    break;
                default:
                    // Any other Type value stops the send with an exception instead of skipping
                    // it.
                    throw new Exception("NotificationRecipient Type '" + Type + "' not supported!");
            }
        }
    }
}
