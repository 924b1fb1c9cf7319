using Aspose.Email.Mapi;
using PDFCreatorTool;

namespace GarneVex
{
    /// <summary>
    /// One row of the item list; the list's AspectNames and the header boxes read its properties.
    /// </summary>
    public class MailItem
    {
        /// <summary>
        /// One creator is shared by all rows and is used here only to format recipient lists.
        /// </summary>
        private static readonly PDFCreator Creator = new PDFCreator();

        public MailItem(MapiMessage message)
        {
            Message = message;
        }

        public MapiMessage Message { get; private set; }

        public string szFrom
        {
            get { return string.IsNullOrEmpty(Message.SenderEmailAddress) ? Message.SenderName : Message.SenderName + " [" + Message.SenderEmailAddress + "]"; }
        }

        public string szSubject
        {
            get { return Message.Subject; }
        }

        public string szTo
        {
            get { return Creator.GetReciepent(Message, MapiRecipientType.MAPI_TO); }
        }

        public string szCc
        {
            get { return Creator.GetReciepent(Message, MapiRecipientType.MAPI_CC); }
        }

        public string szDate
        {
            get { return Message.DeliveryTime.ToString(); }
        }

        public string szAttachment
        {
            // Gives null rather than text when the item has no attachments.
            get { return Message.Attachments.Count > 0 ? "Attachment" : null; }
        }

        public string szType
        {
            get
            {
                // Non-mail classes map to a short kind. Everything else, IPM.Note included,
                // reports its read flag.
                switch (Message.MessageClass)
                {
                    case "IPM.Appointment": return "cal";
                    case "IPM.Contact": return "con";
                    case "IPM.Activity": return "jou";
                    case "IPM.StickyNote": return "not";
                    case "IPM.Task": return "task";
                    default: return (Message.Flags & MapiMessageFlags.MSGFLAG_READ) != 0 ? "Read" : "UnRead";
                }
            }
        }
    }
}
