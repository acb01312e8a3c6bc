/*
 * Represents a persisted message with title, content, creation date, author and directory.
 * Per-user state such as read, deleted and marked lives in UserMessage rows linked by messageId.
 * The current user's row is found by comparing each row's User with Globals.User, and the read
 * flag, icons and warning level are derived from it.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "Messages")]
    public class Message : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true)]
        public int Id { get; set; }
        [DbColumn]
        public string Title { get; set; }
        [DbColumn]
        public string Content { get; set; }
        [DbColumn]
        public DateTime CreateDate { get; set; }
        [DbReference(MyField = "userId", ToField = "id")]
        public User CreatedBy { get; set; }

        [DbReference]
        public Directory Directory { get; set; }

        /// <summary>
        /// Without a row for the current user, both flags report false.
        /// </summary>
        public bool IsRead { get { if (UserMessageOfThisUser != null) return UserMessageOfThisUser.IsRead; else return false; } }
        public bool IsDeleted { get { if (UserMessageOfThisUser != null) return UserMessageOfThisUser.IsDeleted; else return false; } }


        /// <summary>
        /// Not resolved automatically; access goes through UserMessages, which hands this field and
        /// its name to GetList.
        /// </summary>
        [DbList(MyField = "id", ToField = "messageId", AutoResolve = false)]
        private List<UserMessage> _UserMessages { get; set; }
        public List<UserMessage> UserMessages { get { return GetList("_UserMessages", _UserMessages); } }
        /// <summary>
        /// Searches the list again on each access and takes the first row whose User equals
        /// Globals.User, or null.
        /// </summary>
        public UserMessage UserMessageOfThisUser { get { return UserMessages.FirstOrDefault((m) => m.User == Globals.User); } }

        public override void Save(int depth = 0)
        {
            base.Save(depth);
        }

        public override void Delete()
        {
            base.Delete();
        }

        /// <summary>
        /// Picks the filled checkbox when read and the empty one otherwise, so a message without a
        /// row for the current user shows as unread.
        /// </summary>
        public Image IsReadImage { get {
                Image image = null;
                if (IsRead) image = Resources.CheckBox_16x16;
                else image = Resources.CheckBoxOutlineBlank_16x16;
                return image;
            } }

        public Image IsMarkedImage
        {
            get
            {
                Image image = null;
                // Like IsRead, this treats a missing UserMessage for the current user as not
                // marked.
                if (UserMessageOfThisUser != null && UserMessageOfThisUser.IsMarked) image = Resources.Star_16x16;
                else image = Resources.StarBorder_16x16;
                return image;
            }
        }

        public override WarnLevel WarnLevel
        {
            get
            {
                // Green only for an unread message that has a row for the current user; every
                // other case falls back to the base level.
                if (!IsRead && UserMessageOfThisUser != null) return WarnLevel.Green;
                return base.WarnLevel;
            }
        }

        public override string ToString()
        {
            // For example, Id 7 and Title "Hello" give "7 - Hello".
            return Id + " - " + Title;
        }
    }
}
