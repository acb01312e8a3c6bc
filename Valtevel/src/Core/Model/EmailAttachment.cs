/*
 * One attachment of an Email, stored under the composite key of its Email reference and its
 * 1-based Index. When Send fills the message, the record converts implicitly into a
 * System.Net.Mail Attachment. The source is chosen by priority: a file path, then string content,
 * then the stream.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;
using System;
using System.IO;
using System.Net.Mail;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "EmailAttachments")]
    public class EmailAttachment : PersistentObject
    {
        [DbReference(MyField = "emailId", ToField = "id", IsPrimaryKey = true)]
        public Email Email { get; set; }

        [DbColumn(IsPrimaryKey = true)]
        public int Index { get; set; }

        [DbColumn]
        public string Filename { get; set; }

        [DbColumn]
        public string AsFilename { get; set; }

        [DbReference(MyField = "fileId", ToField = "id")]
        public FileSystem.File Fle { get; set; }

        /// <summary>
        /// Stream and Content carry no column attribute, so a reloaded record keeps only the file
        /// path.
        /// </summary>
        public Stream Stream { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// A blank Filename or Content falls through to the next source. When both are blank, the
        /// stream is used even if it is null.
        /// </summary>
        public static implicit operator Attachment(EmailAttachment a)
        {
            Attachment at;
            if (!string.IsNullOrWhiteSpace(a.Filename))
            {
                at = new Attachment(a.Filename);
                at.Name = a.AsFilename;
            }
            else if (!string.IsNullOrWhiteSpace(a.Content))
            {
                at = Attachment.CreateAttachmentFromString(a.Content, a.AsFilename);
            }
            else
            {
                at = new Attachment(a.Stream, a.AsFilename);
            }
            at.ContentId = a.ContentId;
            return at;
        }

        /// <summary>
        /// Equals AsFilename with invalid file-name characters replaced by '_'. On Windows,
        /// "a:b.pdf" becomes "a_b.pdf". AsFilename must not be null.
        /// </summary>
        public string ContentId
        {
            get
            {
                var id = AsFilename;
                foreach (var c in Path.GetInvalidFileNameChars())
                    id = id.Replace(c, '_');
                return id;
            }
        }
    }
}
