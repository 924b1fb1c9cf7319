// Stand-in for the paid Aspose.Email library's MAPI messages: one item folder of pffexport's output, read
// from its text files. Only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MimeKit;

namespace Aspose.Email.Mapi
{
    public enum MapiRecipientType
    {
        MAPI_TO,
        MAPI_CC,
        MAPI_BCC
    }

    [Flags]
    public enum MapiMessageFlags
    {
        MSGFLAG_READ = 0x1
    }

    public class MapiRecipient
    {
        public string DisplayName { get; set; }

        public string EmailAddress { get; set; }

        public MapiRecipientType RecipientType { get; set; }
    }

    public class MapiAttachment
    {
        internal readonly string path;

        internal MapiAttachment(string path)
        {
            this.path = path;
            FileName = Regex.Replace(Path.GetFileName(path), "^[0-9]+_", "");
        }

        public string FileName { get; private set; }

        public void Save(string fileName)
        {
            File.Copy(path, fileName, true);
        }
    }

    public class MailConversionOptions
    {
    }

    public class MapiMessage
    {
        private static readonly Regex ItemName = new Regex("^(Message|Appointment|Contact|Task|Note|Activity)[0-9]+$");
        private readonly string html;

        internal MapiMessage(string folder)
        {
            string kind = ItemName.Match(Path.GetFileName(folder)).Groups[1].Value;
            MessageClass = kind == "Message" ? "IPM.Note" : kind == "Note" ? "IPM.StickyNote" : "IPM." + kind;
            Dictionary<string, string> fields = ReadFields(File.ReadAllText(Path.Combine(folder, kind == "Message" ? "OutlookHeaders.txt" : kind + ".txt")));
            Subject = Field(fields, "Subject");
            SenderName = Field(fields, "Sender name");
            SenderEmailAddress = Field(fields, "Sender email address");
            string time = Field(fields, "Delivery time");
            if (time != null)
            {
                DeliveryTime = DateTime.ParseExact(time.Substring(0, 21), "MMM dd, yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            }
            Flags = (MapiMessageFlags)Convert.ToInt32(Field(fields, "Flags").Substring(2, 8), 16);
            string recipients = Path.Combine(folder, "Recipients.txt");
            foreach (string block in File.Exists(recipients) ? Regex.Split(File.ReadAllText(recipients), "\r?\n\r?\n") : new string[0])
            {
                Dictionary<string, string> recipient = ReadFields(block);
                string type = Field(recipient, "Recipient type");
                if (type != null)
                {
                    Recipients.Add(new MapiRecipient { DisplayName = Field(recipient, "Display name"), EmailAddress = Field(recipient, "Email address"), RecipientType = type == "CC" ? MapiRecipientType.MAPI_CC : type == "BCC" ? MapiRecipientType.MAPI_BCC : MapiRecipientType.MAPI_TO });
                }
            }
            Body = ReadIfExists(Path.Combine(folder, "Message.txt"));
            html = ReadIfExists(Path.Combine(folder, "Message.html"));
            string attachments = Path.Combine(folder, "Attachments");
            if (Directory.Exists(attachments))
            {
                Attachments.AddRange(Directory.GetFiles(attachments).OrderBy(f => f).Select(f => new MapiAttachment(f)));
            }
        }

        public string Subject { get; private set; }

        public string SenderName { get; private set; }

        public string SenderEmailAddress { get; private set; }

        public DateTime DeliveryTime { get; private set; }

        public MapiMessageFlags Flags { get; private set; }

        public string MessageClass { get; private set; }

        public List<MapiRecipient> Recipients { get; } = new List<MapiRecipient>();

        public List<MapiAttachment> Attachments { get; } = new List<MapiAttachment>();

        public string Body { get; private set; }

        public string BodyHtml
        {
            get { return MailMessage.HtmlOf(html, Body); }
        }

        internal static bool IsItem(string folder)
        {
            return ItemName.IsMatch(Path.GetFileName(folder));
        }

        private static Dictionary<string, string> ReadFields(string text)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (Match match in Regex.Matches(text, "^([^:\t\r\n]+):\t+([^\r\n]*)", RegexOptions.Multiline))
            {
                if (!fields.ContainsKey(match.Groups[1].Value))
                {
                    fields.Add(match.Groups[1].Value, match.Groups[2].Value);
                }
            }
            return fields;
        }

        private static string Field(Dictionary<string, string> fields, string key)
        {
            string value;
            return fields.TryGetValue(key, out value) ? value : null;
        }

        private static string ReadIfExists(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        public void Save(string fileName, SaveOptions options)
        {
            File.WriteAllText(fileName, BodyHtml);
        }

        /// <summary>
        /// The conversion options are ignored here, while Aspose.Email applies them.
        /// </summary>
        public MailMessage ToMailMessage(MailConversionOptions options)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(SenderName, SenderEmailAddress ?? ""));
            foreach (MapiRecipient recipient in Recipients)
            {
                InternetAddressList list = recipient.RecipientType == MapiRecipientType.MAPI_TO ? message.To : recipient.RecipientType == MapiRecipientType.MAPI_CC ? message.Cc : message.Bcc;
                list.Add(new MailboxAddress(recipient.DisplayName, recipient.EmailAddress ?? ""));
            }
            message.Subject = Subject ?? "";
            message.Date = DeliveryTime;
            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = Body;
            builder.HtmlBody = html;
            foreach (MapiAttachment attachment in Attachments)
            {
                builder.Attachments.Add(attachment.FileName, File.ReadAllBytes(attachment.path));
            }
            message.Body = builder.ToMessageBody();
            return new MailMessage(message);
        }
    }
}
