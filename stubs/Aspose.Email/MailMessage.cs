// Stand-in for the paid Aspose.Email library's messages, MBOX writer and IMAP client: MimeKit and MailKit
// do the work. Only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MailKit.Security;
using MimeKit;

namespace Aspose.Email
{
    public enum MailMessageSaveType
    {
        HtmlFormat
    }

    public class SaveOptions
    {
        /// <summary>
        /// The save type is ignored here. Aspose.Email returns an HtmlSaveOptions for HtmlFormat.
        /// </summary>
        public static SaveOptions CreateSaveOptions(MailMessageSaveType saveType)
        {
            return new SaveOptions();
        }
    }

    public class MailAddress
    {
        internal MailAddress(MailboxAddress address)
        {
            DisplayName = address.Name;
            Address = address.Address;
        }

        public string DisplayName { get; private set; }

        public string Address { get; private set; }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        internal MailAddressCollection(InternetAddressList list)
        {
            AddRange(list.Mailboxes.Select(m => new MailAddress(m)));
        }
    }

    public class Attachment
    {
        private readonly MimePart part;

        internal Attachment(MimePart part)
        {
            this.part = part;
        }

        public string Name
        {
            get { return part.FileName; }
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                part.Content.DecodeTo(stream);
            }
        }
    }

    public class MailMessage
    {
        internal readonly MimeMessage mime;

        internal MailMessage(MimeMessage mime)
        {
            this.mime = mime;
        }

        public static MailMessage Load(string fileName)
        {
            return new MailMessage(MimeMessage.Load(fileName));
        }

        public MailAddress From
        {
            get { return new MailAddress(mime.From.Mailboxes.First()); }
        }

        public DateTime Date
        {
            get { return mime.Date.UtcDateTime; }
        }

        public MailAddressCollection To
        {
            get { return new MailAddressCollection(mime.To); }
        }

        public MailAddressCollection CC
        {
            get { return new MailAddressCollection(mime.Cc); }
        }

        public MailAddressCollection Bcc
        {
            get { return new MailAddressCollection(mime.Bcc); }
        }

        public string Subject
        {
            get { return mime.Subject; }
        }

        public List<Attachment> Attachments
        {
            // Each read builds a new list, so adding to it does not change the message, unlike
            // Aspose.Email's own attachment collection.
            get { return mime.Attachments.OfType<MimePart>().Select(p => new Attachment(p)).ToList(); }
        }

        internal static string HtmlOf(string html, string text)
        {
            return html ?? "<pre>" + WebUtility.HtmlEncode(text) + "</pre>";
        }

        public void Save(string fileName, SaveOptions options)
        {
            File.WriteAllText(fileName, HtmlOf(mime.HtmlBody, mime.TextBody));
        }
    }
}

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageWriter : IDisposable
    {
        private static readonly Encoding Bytes = Encoding.GetEncoding(28591);
        private readonly StreamWriter writer;

        public MboxrdStorageWriter(string fileName, bool leaveOpen)
        {
            writer = new StreamWriter(fileName, false, Bytes);
            writer.NewLine = "\n";
        }

        public void WriteMessage(MailMessage message)
        {
            MailboxAddress sender = message.mime.From.Mailboxes.FirstOrDefault();
            writer.WriteLine("From " + (string.IsNullOrEmpty(sender?.Address) ? "MAILER-DAEMON" : sender.Address) + " " + message.mime.Date.UtcDateTime.ToString("ddd MMM d HH:mm:ss yyyy", CultureInfo.InvariantCulture));
            using (MemoryStream stream = new MemoryStream())
            {
                message.mime.WriteTo(stream);
                foreach (string line in Regex.Split(Bytes.GetString(stream.ToArray()), "\r?\n"))
                {
                    writer.WriteLine(Regex.IsMatch(line, "^>*From ") ? ">" + line : line);
                }
            }
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}

namespace Aspose.Email.Clients
{
    public enum SecurityOptions
    {
        Auto
    }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient : IDisposable
    {
        private readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();

        public ImapClient(string host, int port, string username, string password, SecurityOptions securityOptions)
        {
            client.Connect(host, port, SecureSocketOptions.Auto);
            client.Authenticate(username, password);
        }

        public bool ExistFolder(string folderName)
        {
            return client.GetFolder(client.PersonalNamespaces[0]).GetSubfolders().Any(f => f.FullName.Equals(folderName, StringComparison.OrdinalIgnoreCase));
        }

        public void CreateFolder(string folderName)
        {
            client.GetFolder(client.PersonalNamespaces[0]).Create(folderName, true);
        }

        public void AppendMessage(string folderName, MailMessage message)
        {
            client.GetFolder(folderName).Append(new MailKit.AppendRequest(message.mime));
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
