using Valtevel.Core.Model;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Reflection;

namespace Valtevel.Core.Tools
{
    /// <summary>
    /// Holds the mail server settings and sender identity that Email.Send receives, plus static
    /// helpers that open Outlook drafts instead of sending.
    /// </summary>
    public class EmailClient
    {
        /// <summary>
        /// Gibt an, ob die Emails in eine Queue geschoben werden sollen
        /// </summary>
        public bool UseQueue { get; set; }

        /// <summary>
        /// Host
        /// </summary>
        public string Host { get; private set; }

        /// <summary>
        /// Sender
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// Sender name
        /// </summary>
        public string SenderName { get; set; }

        /// <summary>
        /// User
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Domain
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// Whether to use the default credentials
        /// </summary>
        public Boolean UseDefaultCredentials { get; set; }

        /// <summary>
        /// Creates a new instance with the given host by default credentials
        /// </summary>
        /// <param name="host">Host</param>
        public EmailClient(String host, String sender, Boolean useDefaultCredentials)
        {
            // Sender doubles as the display name; set SenderName afterwards to show a different
            // name.
            Host = host;
            Sender = sender;
            SenderName = sender;

            // User and Password stay null here, so with useDefaultCredentials false no explicit
            // credentials are set.
            UseDefaultCredentials = useDefaultCredentials;
            User = null;
            Password = null;
            UseQueue = false;
        }

        /// <summary>
        /// Creates a new instance with the given host by user-password crendtials
        /// </summary>
        /// <param name="host">Host</param>
        public EmailClient(String host, String sender, String user, String password)
        {
            Host = host;
            // An empty or null sender falls back to the login user, so the mail still has a from
            // address when only credentials are configured.
            Sender = string.IsNullOrEmpty(sender) ? user : sender;
            SenderName = string.IsNullOrEmpty(sender) ? user : sender;

            UseDefaultCredentials = false;
            User = user;
            Password = password;
            UseQueue = false;
        }

        /// <summary>
        /// Creates a new instance with the given host by user-password crendtials with domain
        /// </summary>
        /// <param name="host">Host</param>
        /// <param name="sender">Sender</param>
        /// <param name="user">User</param>
        /// <param name="password">Password</param>
        public EmailClient(String host, String sender, String user, String password, String domain)
        {
            // Unlike the four-argument overload, an empty sender is kept as given rather than
            // replaced by the user.
            Host = host;
            Sender = sender;
            SenderName = sender;

            UseDefaultCredentials = false;
            User = user;
            Password = password;
            Domain = domain;
            UseQueue = false;
        }

        /// <summary>
        /// Creates a new instance and resolves the properties according to the properies hashtable
        /// </summary>
        /// <param name="properties">Propertys</param>
        public EmailClient(Dictionary<String, CfgProperty> properties, String sender, String senderName)
        {
            // The keys "host" and "useDefaultCredentials" must exist, otherwise the dictionary
            // indexer throws KeyNotFoundException.
            this.Host = properties["host"].Value;
            this.Sender = sender;
            this.SenderName = senderName;
            // Only the exact string "1" enables default credentials; "true" or "yes" count as
            // false.
            this.UseDefaultCredentials = properties["useDefaultCredentials"].Value == "1";
            this.UseQueue = false;

            // "user" and "password" are read only when default credentials are off, so they may be
            // absent from the dictionary otherwise.
            if (!UseDefaultCredentials)
            {
                this.User = properties["user"].Value;
                this.Password = properties["password"].Value;
            }
        }

        /// <summary>
        /// Opens an unsent HTML draft in the local Outlook for the user to edit and send; Outlook
        /// must be installed.
        /// </summary>
        public static void OpenInOutlook(string receiver, string cc, string bcc, string subject, string body, params string[] files)
        {
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.MailItem mailItem = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;

            mailItem.To = receiver;
            mailItem.Subject = subject;

            mailItem.CC = cc;
            mailItem.BCC = bcc;

            // Text goes in through the Word editor at position 0, so it lands above the signature
            // Outlook inserts when the inspector opens, and it is inserted as plain text, not
            // HTML.
            if (!string.IsNullOrEmpty(body))
            {
                // Reading GetInspector makes Outlook build the editor, which is what inserts the
                // default signature.
                Microsoft.Office.Interop.Word.Document doc = mailItem.GetInspector.WordEditor;
                doc.Range(0, 0).Text = body;
            }

            foreach (string filename in files)
            {
                // olByValue embeds a copy of each file, so the files may be deleted after Display
                // returns.
                mailItem.Attachments.Add(filename, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
            }

            mailItem.Display(Type.Missing);
        }

        /// <summary>
        /// HTMLBody is assigned without touching the inspector first, so the body replaces the
        /// whole content and no signature is added.
        /// </summary>
        public static void OpenWithoutSignature(string receiver, string cc, string bcc, string subject, string body, params string[] files)
        {
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.MailItem mailItem = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;

            mailItem.To = receiver;
            mailItem.Subject = subject;

            mailItem.CC = cc;
            mailItem.BCC = bcc;

            foreach (string filename in files)
            {
                mailItem.Attachments.Add(filename, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
            }

            mailItem.HTMLBody = body;
            mailItem.Display(Type.Missing);
        }

        /// <summary>
        /// Places htmlBody at the start of the body element in front of Outlook's signature.
        /// </summary>
        public static void OpenAsHtml(string receiver, string cc, string bcc, string subject, string htmlBody, params string[] files)
        {
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.MailItem mailItem = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
            Object missing = new Object();

            mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;

            mailItem.To = receiver;
            mailItem.Subject = subject;

            mailItem.CC = cc;
            mailItem.BCC = bcc;

            try
            {
                // Accessing the inspector makes Outlook fill HTMLBody with the signature before it
                // is parsed below.
                var inspector = mailItem.GetInspector;

                // Signatur auslesen
                var doc = new Valtevel.Tools.HTML.HTMLDoc();
                doc.Parse(mailItem.HTMLBody);

                var tags = doc.Query("body").First().Full;
                // The parsed tags are inserted at index 0 one by one in reverse, which leaves them
                // in their original order at the front of the body.
                foreach (var tag in Valtevel.Tools.HTML.HTMLTag.TryParse(BufferedReader.Create(htmlBody))._ParseList.AsEnumerable().Reverse())
                {
                    tags.Insert(0, tag);
                }
                mailItem.HTMLBody = doc.ToString();
            }
            catch
            {
                // If parsing fails for any reason, the given HTML replaces the body and the
                // signature is lost.
                mailItem.HTMLBody = htmlBody;
            }

            foreach (string filename in files)
            {
                mailItem.Attachments.Add(filename, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
            }
            mailItem.Display(Type.Missing);
        }

        /// <summary>
        /// Clones an instance
        /// </summary>
        /// <returns>Clone</returns>
        public EmailClient Clone()
        {
            // The clone keeps only Host, Sender, User and Password; SenderName, Domain and
            // UseQueue reset to their constructor values.
            if (UseDefaultCredentials)
                return new EmailClient(Host, Sender, UseDefaultCredentials);
            else
                return new EmailClient(Host, Sender, User, Password);
        }

        /// <summary>
        /// Sends a test mail to the given email address
        /// </summary>
        /// <param name="receiver">Receiber</param>
        public Email SendTestMail(String receiver = null)
        {
            // Without a receiver the mail goes to the logged-in user's address.
            return this.Send(receiver ?? Globals.User.Email,
                "Test",
                "Dies ist eine Test-Email!");
        }

        /// <summary>
        /// Sends a test mail to the given email address
        /// </summary>
        /// <param name="receiver">Receiber</param>
        public void TestMail(String receiver = null)
        {
            // The content goes to a temp file, while the recipient sees the attachment name
            // "testdatei.txt".
            var file     = System.IO.Path.GetTempFileName();
            var filename = "testdatei.txt";
            System.IO.File.WriteAllText(file, "Das ist der Test Content der Test E-Mail");

            receiver = receiver ?? Globals.User.Email;

            var email = this.SendMailWithAttachment(
                receiver,
                "Test E-Mail",
                string.Format("Dies ist eine Test-Email von {0}!", this.Sender),
                file, filename);

            // Unlike SendTestMail, this throws when the status is not Sent, so callers learn of
            // failure from the exception.
            if (email.StatusId != EmailStatus.Sent)
            {
                throw new Exception(string.Format("Fehler beim Versenden der Mail von {0} nach {1}! ({2} - {3})", Sender, receiver, email.StatusId, email.StatusText));
            }
        }

        /// <summary>
        /// Sends a mail to the administrators
        /// </summary>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public void SendAdminMail(String subject, String body)
        {
            // Only users flagged both as admin and as e-mail admin receive the notice.
            var dataTable = Globals.DataManager.GetWhere<User>("isAdmin = 1 AND isEmailAdmin = 1");
            foreach (User user in dataTable)
            {
                if (!String.IsNullOrEmpty(user.Email))
                {
                    // A failure for one recipient is logged and the loop goes on, so the other
                    // admins still get the mail.
                    try
                    {
                        // This sends through the global client, not through this instance, so this
                        // instance's settings are ignored.
                        Globals.EmailClient.Send(user.Email, subject, body);
                    }
                    catch (Exception ex)
                    {
                        Globals.Logger.LogException(ex);
                    }
                }
            }
        }


        #region Send

        /// <summary>
        /// Sends a email to the given receiver
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="subject">Email subject</param>
        /// <param name="body">Email body</param>
        public Email SendWithReply(String receiver, String subject, String body, String replyTo)
        {
            return this.SendWithReply(receiver, null, null, subject, body, replyTo);
        }

        /// <summary>
        /// Sends a email and waits untils the operation completes
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public virtual Email SendWithReply(String receiver, String cc, String bcc, String subject, String body, String replyTo)
        {
            var mail = new Email();
            mail.Receiver = receiver;
            mail.ReplyTo = replyTo;
            mail.Subject = subject;
            mail.Body = body;
            mail.Cc = cc;
            mail.Bcc = bcc;
            // Send runs synchronously; the returned Email carries the resulting status.
            mail.Send(this);
            return mail;
        }


        /// <summary>
        /// Sends a email to the given receiver
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="subject">Email subject</param>
        /// <param name="body">Email body</param>
        public Email Send(String receiver, String subject, String body)
        {
            return this.Send(receiver, null, null, subject, body);
        }

        /// <summary>
        /// Sends a email and waits untils the operation completes
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public virtual Email Send(String receiver, String cc, String bcc, String subject, String body)
        {
            var mail = new Email();
            mail.Receiver = receiver;
            mail.Subject = subject;
            mail.Body = body;
            mail.Cc = cc;
            mail.Bcc = bcc;
            mail.Send(this);
            return mail;
        }

        /// <summary>
        /// Sends a email and waits untils the operation completes
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public Email SendMailWithAttachment(String receiver, String subject, String body, Model.FileSystem.File file, string cc = null, string bcc = null)
        {
            // File in FS speichern
            file.SaveToFS();

            // Mailversand
            return SendMailWithAttachment(receiver, cc, bcc, subject, body, file.FileAndPath, file.Name);
        }

        /// <summary>
        /// Sends a email with attachment
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public Email SendMailWithAttachment(String receiver, String subject, String body, String filename, String asFilename)
        {
            return SendMailWithAttachment(receiver, null, null, subject, body, filename, asFilename);
        }

        /// <summary>
        /// Sends a email with attachment
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="cc">CC</param>
        /// <param name="bcc">BCC</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public virtual Email SendMailWithAttachment(String receiver, String cc, String bcc, String subject, String body, String filename, System.String asFilename)
        {
            var mail = new Email();
            mail.Receiver = receiver;
            mail.Subject = subject;
            mail.Body = body;
            mail.AddAttachment(filename, asFilename);
            mail.Cc = cc;
            mail.Bcc = bcc;
            mail.Send(this);
            return mail;
        }
        /// <summary>
        /// Sends a email with attachment (by Email Attachment)
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="cc">CC</param>
        /// <param name="bcc">BCC</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public virtual Email SendMailWithAttachment(String receiver, String cc, String bcc, String subject, String body, List<EmailAttachment> attachments)
        {
            var mail = new Email();
            mail.Receiver = receiver;
            mail.Subject = subject;
            mail.Body = body;

            foreach (var attachment in attachments)
            {
                attachment.Email = mail;
                // Indexes are 1-based and follow list order, overwriting any index the caller set.
                attachment.Index = mail.Attachments.Count + 1;
                mail.Attachments.Add(attachment);
            }

            mail.Cc = cc;
            mail.Bcc = bcc;
            mail.Send(this);
            return mail;
        }

        /// <summary>
        /// Sends a email with attachment
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="cc">CC</param>
        /// <param name="bcc">BCC</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public virtual Email SendMailWithAttachment(String receiver, String cc, String bcc, String subject, String body, String filename, System.String asFilename, Email email)
        {
            // Reuses the given Email, so any attachments it already holds are sent as well.
            email.Receiver = receiver;
            email.Subject = subject;
            email.Body = body;
            email.AddAttachment(filename, asFilename);
            email.Cc = cc;
            email.Bcc = bcc;
            email.Send(this);
            return email;
        }

        /// <summary>
        /// Sends a email with attachments
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        /// <param name="files">Files</param>
        public Email SendMailWithAttachments(String receiver, String subject, String body, IEnumerable<string> files)
        {
            return SendMailWithAttachments(receiver, null, null, subject, body, files);
        }

        /// <summary>
        /// Sends a email with attachments
        /// </summary>
        /// <param name="receiver">Receiver</param>
        /// <param name="cc">CC</param>
        /// <param name="bcc">BCC</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        /// <param name="files">Files</param>
        public virtual Email SendMailWithAttachments(String receiver, String cc, String bcc, String subject, String body, IEnumerable<string> files)
        {
            var mail = new Email();
            mail.Receiver = receiver;
            mail.Subject = subject;
            mail.Body = body;
            mail.Cc = cc;
            mail.Bcc = bcc;
            foreach (var filename in files)
            {
                // Each attachment keeps the file's own name, without its directory.
                var fileInfo = new FileInfo(filename);
                mail.AddAttachment(filename, fileInfo.Name);
            }
            mail.Send(this);
            return mail;
        }

        #endregion

    }

}
