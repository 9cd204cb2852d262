// Stand-in for Outlook (Microsoft.Office.Interop.Outlook): a sent mail is written with its attachments as .eml into the outbox folder (appSettings OutlookOutbox).
using System;
using System.Configuration;
using System.IO;
using System.Net.Mail;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }

    public enum OlAttachmentType { olByValue = 1 }

    public interface Application
    {
        NameSpace Session { get; }
        object CreateItem(OlItemType itemType);
    }

    public class ApplicationClass : Application
    {
        private NameSpace session = new NameSpace();
        public NameSpace Session { get { return session; } }
        public object CreateItem(OlItemType itemType) { return new MailItem(); }
    }

    public class NameSpace
    {
        public void Logon(object profile, object password, object showDialog, object newSession)
        {
        }
    }

    public class Recipient
    {
        public string Address;
        /// <summary>
        /// Always true here, without the address-book lookup Outlook makes.
        /// </summary>
        public bool Resolve() { return true; }
    }

    public class Recipients
    {
        internal System.Collections.Generic.List<Recipient> list = new System.Collections.Generic.List<Recipient>();
        public Recipient Add(string name)
        {
            Recipient recipient = new Recipient { Address = name };
            list.Add(recipient);
            return recipient;
        }
    }

    public class Attachment
    {
        public string Path;
    }

    public class Attachments
    {
        internal System.Collections.Generic.List<Attachment> list = new System.Collections.Generic.List<Attachment>();
        /// <summary>
        /// Only the path is kept; type, position and display name are ignored, so the attachment is
        /// named after its file.
        /// </summary>
        public Attachment Add(object source, object type, object position, object displayName)
        {
            Attachment attachment = new Attachment { Path = (string)source };
            list.Add(attachment);
            return attachment;
        }
    }

    public class MailItem
    {
        public string Subject;
        public string Body;
        public Recipients Recipients = new Recipients();
        public Attachments Attachments = new Attachments();

        // Entwürfe werden nicht aufbewahrt
        public void Save()
        {
        }

        public void Send()
        {
            string strOutbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["OutlookOutbox"] ?? "outbox");
            Directory.CreateDirectory(strOutbox);
            using (MailMessage message = new MailMessage())
            {
                // Every mail goes out from this fixed sender, not from the logged-on profile.
                message.From = new MailAddress("absender@localhost");
                foreach (Recipient recipient in Recipients.list) message.To.Add(recipient.Address.Replace(';', ','));
                message.Subject = Subject;
                message.Body = Body;
                foreach (Attachment attachment in Attachments.list) message.Attachments.Add(new System.Net.Mail.Attachment(attachment.Path));
                SmtpClient client = new SmtpClient();
                client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                client.PickupDirectoryLocation = strOutbox;
                client.Send(message);
            }
        }
    }
}
