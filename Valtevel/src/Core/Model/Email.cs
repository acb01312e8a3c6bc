/*
 * Stores outgoing and imported email records and sends them over SMTP. Send builds the
 * System.Net.Mail message from the semicolon-separated address fields and copies in each
 * attachment record through its implicit conversion. It saves the record, then either marks it
 * queued or sends it at once, and records the outcome in StatusId and StatusText. Any exception on
 * that path is logged and kept in the shared LastException under a lock, and the record becomes an
 * error record that is saved again. The Outlook region builds a record from a mail dragged out of
 * a running Outlook and writes its attachments to temp files first.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Core.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Valtevel.Core.Model
{
    [DbTable(Name = "Emails")]
    public class Email : PersistentObject
    {
        /// <summary>
        /// Lock object for LastException, which is static and so shared by every instance and
        /// thread that calls Send.
        /// </summary>
        static object Sync { get; set; } = new object();

        /// <summary>
        /// Holds the most recent exception caught in Send by any instance. It is written only under
        /// Sync.
        /// </summary>
        public static Exception LastException { get; set; }

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbReference(MyField = "userId", ToField = "id")]
        public User User { get; set; }

        [DbColumn]
        public EmailStatus StatusId { get; set; }

        [DbColumn]
        public string StatusText { get; set; }

        [DbColumn]
        public DateTime CreateDate { get; set; }

        [DbColumn]
        public DateTime? SentDate { get; set; }

        [DbColumn]
        public string Sender { get; set; }

        [DbColumn]
        public string SenderName { get; set; }

        [DbColumn]
        public string Receiver { get; set; }

        [DbColumn]
        public string Cc { get; set; }

        [DbColumn]
        public string Bcc { get; set; }

        [DbColumn]
        public string ReplyTo { get; set; }

        [DbColumn]
        public string Subject { get; set; }

        [DbColumn]
        public string Body { get; set; }

        public bool HasAttachments => Attachments.Any();

        /// <summary>
        /// Not a column. Attachment records are kept in memory here, and each one's Index comes
        /// from its position in this list.
        /// </summary>
        public List<EmailAttachment> Attachments { get; set; } = null;

        /// <summary>
        /// The outgoing message filled by InitMessage. SendMessage disposes it after a successful
        /// send, and Send disposes it on failure.
        /// </summary>
        public MailMessage Message { get; set; } = null;

        

        /// <summary>
        /// Defaults a new record to status New, the current time and the global user. The object
        /// initializer in CreateFromDropEvent overwrites these after the constructor runs.
        /// </summary>
        public Email()
        {
            StatusId = EmailStatus.New;
            StatusText = EmailStatus.New.ToString();
            CreateDate = DateTime.Now;
            User = Globals.User;
            Attachments = new List<EmailAttachment>();
            Message = new MailMessage();
        }

        /// <summary>
        /// Index is 1-based and taken from the count before adding, so a third attachment gets
        /// Index 3. Together with Email it forms the attachment's key. The file at filename is
        /// opened only when the record is converted into a mail attachment.
        /// </summary>
        public EmailAttachment AddAttachment(string filename, string asFilename)
        {
            var at = new EmailAttachment();
            at.Email = this;
            at.Index = Attachments.Count + 1;
            at.Filename = filename;
            at.AsFilename = asFilename;
            Attachments.Add(at);
            return at;
        }

        /// <summary>
        /// The stream is kept open and is read only when Send converts the record. It is not a
        /// column, so only the in-memory record carries it.
        /// </summary>
        public EmailAttachment AddAttachment(Stream stream, string asFilename)
        {
            var at = new EmailAttachment();
            at.Email = this;
            at.Index = Attachments.Count + 1;
            at.Stream = stream;
            at.AsFilename = asFilename;
            Attachments.Add(at);
            return at;
        }

        /// <summary>
        /// The text becomes the attachment body when the record is converted, and it is not
        /// persisted.
        /// </summary>
        public EmailAttachment AddStringAttachment(string content, string asFilename)
        {
            var at = new EmailAttachment();
            at.Email = this;
            at.Index = Attachments.Count + 1;
            at.Content = content;
            at.AsFilename = asFilename;
            Attachments.Add(at);
            return at;
        }

        /// <summary>
        /// With an empty Receiver, Send only logs a warning and saves nothing. The first Save runs
        /// before Sender and the status are set, so the final Save is what writes them. In queue
        /// mode the message is built but not sent here.
        /// </summary>
        public void Send(EmailClient client)
        {
            try
            {
                if (!string.IsNullOrEmpty(Receiver))
                {
                    Globals.Logger.Notice("Sending email '" + Subject + "' to " + Receiver);

                    InitMessage();
                    foreach (var at in Attachments)
                        Message.Attachments.Add(at);
                    Save();

                    // SenderName falls back to the sender address when the client has no display
                    // name.
                    Sender = client.Sender;
                    SenderName = client.SenderName == null ? client.Sender : client.SenderName;
                    if (client.UseQueue)
                    {
                        StatusId = EmailStatus.Queue;
                        StatusText = "Waiting";
                    }
                    else
                    {
                        SendMessage(client);
                        SentDate = DateTime.Now;
                        StatusText = "OK";
                        StatusId = EmailStatus.Sent;
                    }
                }
                else Globals.Logger.Warn("No receiver set for email '" + Subject + "'!");
            }
            catch (Exception ex)
            {
                // Reached, for example, when MailAddress rejects a malformed address in
                // InitMessage or when the SMTP send fails. The status text becomes the exception
                // message.
                Message?.Dispose();
                StatusId = EmailStatus.Error;
                StatusText = ex.Message;
                // Failures while logging are swallowed so that the error status is still saved
                // below.
                try
                {
                    Globals.Logger.LogException(ex);
                    lock (Sync) LastException = ex;
                }
                catch { }

            }
            // Saves the final status, including Error, whenever a receiver was set.
            if (!string.IsNullOrEmpty(Receiver))
                Save();
        }

        /// <summary>
        /// Without a DataManager, Save does nothing, so an Email can be built and sent without
        /// being persisted.
        /// </summary>
        public override void Save(int depth = 0)
        {
            if (DataManager != null)
                base.Save(depth);
        }

        #region Outlook

        /// <summary>
        /// True only when the dragged data offers the "RenPrivateMessages" format.
        /// CreateFromDropEvent does not check this itself.
        /// </summary>
        public static bool IsEmail(DragEventArgs e)
        {
            return e.Data.GetDataPresent("RenPrivateMessages");
        }

        /// <summary>
        /// The dropped text is parsed into a header-to-value table, and the mail is taken from
        /// Outlook's current selection after its subject is checked. Only the first recipient
        /// becomes Receiver. Null CC and BCC become empty strings.
        /// </summary>
        public static Email CreateFromDropEvent(DragEventArgs e)
        {
            string data = e.Data.GetData(DataFormats.UnicodeText).ToString();
            Hashtable mailData = ParseOutlookDropData(data);
            Outlook.MailItem mailItem = FindOutlookItem(mailData);

            var senderEmailType = mailItem.SenderEmailType;

            // Outlook collections are 1-based. The Exchange user's primary SMTP address is
            // preferred, and the raw address is the fallback.
            var u = mailItem.Recipients[1].AddressEntry.GetExchangeUser();
            var receiver = u != null ? u.PrimarySmtpAddress : mailItem.Recipients[1].Address;

            var senderEmail = "";

            if (mailItem.SenderEmailType == "EX")
            {
                // Exchange Eintrag
                var r = mailItem.Reply();
                // A reply's first recipient is the original sender, and its Exchange user yields
                // the SMTP address.
                senderEmail = r.Recipients[1].AddressEntry.GetExchangeUser().PrimarySmtpAddress;
            }
            else
            {
                senderEmail = mailItem.SenderEmailAddress;
            }

            var email = new Email()
            {
                StatusId = EmailStatus.OutlookImport,
                StatusText = "OutlookImport",

                CreateDate = mailItem.CreationTime,
                SentDate = mailItem.CreationTime,

                Sender = senderEmail,
                SenderName = mailItem.SenderName,

                Receiver = receiver,
                Cc = mailItem.CC == null ? "" : mailItem.CC,
                Bcc = mailItem.BCC == null ? "" : mailItem.BCC,

                Subject = mailItem.Subject,
                Body = mailItem.Body
            };
            // Anhänge müssen als temporäre Datei raus geschrieben werden um verarbeitet werden zu können
            foreach (Outlook.Attachment item in mailItem.Attachments)
            {
                // The file name is made safe with ToTempFileName, while the original name is kept
                // as the attachment's display name.
                string tFile = Globals.TempDir + "/" + ToTempFileName(item.FileName);
                item.SaveAsFile(tFile);
                email.AddAttachment(tFile, item.FileName);
            }
            email.Save();
            
            return email;
        }

        /// <summary>
        /// Replaces each invalid file-name character with '_'. A name that is empty or made only of
        /// dots and spaces gets a leading underscore: null gives "_" and ".." gives "_..". The
        /// result therefore never names the temp directory itself or its parent.
        /// </summary>
        static string ToTempFileName(string fileName)
        {
            var name = fileName ?? "";
            foreach (var c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            if (name.Trim('.', ' ').Length == 0)
                name = "_" + name;
            return name;
        }

        /// <summary>
        /// Each list is split on ';' with empty entries dropped, so "a@x;;b@x;" yields two
        /// addresses. Each call appends to the existing collections. The body is always sent as
        /// HTML.
        /// </summary>
        void InitMessage()
        {
            char[] sep = ";".ToCharArray();
            foreach (var r in Receiver.Split(sep, StringSplitOptions.RemoveEmptyEntries))
                Message.To.Add(new MailAddress(r));

            if (!string.IsNullOrEmpty(Cc))
                foreach (var r in Cc.Split(sep, StringSplitOptions.RemoveEmptyEntries))
                    Message.CC.Add(new MailAddress(r));

            if (!string.IsNullOrEmpty(Bcc))
                foreach (var r in Bcc.Split(sep, StringSplitOptions.RemoveEmptyEntries))
                    Message.Bcc.Add(new MailAddress(r));

            if (!string.IsNullOrEmpty(ReplyTo))
                foreach (var r in ReplyTo.Split(sep, StringSplitOptions.RemoveEmptyEntries))
                    Message.ReplyToList.Add(new MailAddress(r));

            Message.Subject = Subject;
            Message.IsBodyHtml = true;
            Message.Body = Body;
        }
        
        /// <summary>
        /// Sender and From both get only the Sender address, so SenderName is not put into the
        /// message. With no client user, the client's default-credentials flag decides the login.
        /// </summary>
        void SendMessage(EmailClient client)
        {
            using (SmtpClient smtp = new SmtpClient(client.Host))
            {
                Message.Sender = new MailAddress(Sender);
                Message.From = new MailAddress(Sender);

                if (client.User == null)
                    smtp.UseDefaultCredentials = client.UseDefaultCredentials;
                else smtp.Credentials = new System.Net.NetworkCredential(client.User, client.Password);

                smtp.Send(Message);
                // Disposing the message also disposes its attachments and their streams, so the
                // message cannot be sent again.
                Message.Dispose();
            }
        }


        /// <summary>
        /// The first line holds the tab-separated headers and the second the matching values, so
        /// "A\tB\nx\ty" gives {A: x, B: y}. Rows after the second are ignored. A repeated header
        /// makes Hashtable.Add throw, and fewer values than headers throws an index error.
        /// </summary>
        static Hashtable ParseOutlookDropData(string data)
        {
            string[] rows = data.Split('\n');

            string[] columns = rows[0].Split('\t');
            string[] values = rows[1].Split('\t');

            Hashtable mailData = new Hashtable();

            for (int i = 0; i < columns.Length; i++)
            {
                mailData.Add(columns[i], values[i]);
            }
            return mailData;
        }

        /// <summary>
        /// Attaches to the running Outlook, and a failure to do so becomes an ApplicationException.
        /// Only the first selected item of the active explorer is tried. It is returned when its
        /// subject equals the dropped "Betreff" value, and otherwise an exception is thrown.
        /// </summary>
        static Outlook.MailItem FindOutlookItem(Hashtable mailData)
        {
            Outlook.Application Application;
            try
            {
                Application = (Outlook.Application)Microsoft.VisualBasic.Interaction.GetObject("", "Outlook.Application");
            }
            catch (Exception e)
            {
                throw new ApplicationException("Keine Verbindung zu Outlook.", e);
            }

            var explorer = Application.ActiveExplorer();
            var mail = (Outlook.MailItem)explorer.Selection[1];
            if (mail.Subject == mailData["Betreff"].ToString())
                return mail;


            throw new ApplicationException("Die gesuchte Mail konnte nicht gefunden werden. Ist Outlook mehrmals geöffnet?");
        }



        #endregion

    }
}
