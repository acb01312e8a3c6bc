/*
 * Holds one user's state for one message. The read, deleted and marked flags all start false, so a
 * new row is unread, visible and unmarked until changed.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model {

  [DbTable(Name = "UserMessages")]
  public class UserMessage : PersistentObject {

    [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
    public int Id { get; set; }


    [DbReference(MyField = "userId", ToField = "id")]
    public User User { get; set; }

    [DbReference(MyField = "messageId", ToField = "id")]
    public Message Message { get; set; }

    
    [DbColumn]
    public bool IsRead { get; set; } = false;

    [DbColumn]
    public bool IsDeleted { get; set; } = false;

    [DbColumn]
    public bool IsMarked { get; set; } = false;
  }
}
