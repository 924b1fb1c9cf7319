/*
 * Renders an email message, either a MailMessage or a MapiMessage, to a PDF file. Each
 * CreatePDFFromHTMLFile overload builds an HTML header paragraph from the sender, date,
 * recipients, subject and attachment names, and saves the attachments into tempPath. It then saves
 * the message body as a uniquely named HTML file in tempPath and prepends the header bytes to it.
 * Finally it runs wkhtmltopdf.exe from the current working directory to convert that file into the
 * requested output path. The HTML file is deleted afterwards, but the saved attachments are left
 * in place.
 */
using System;
using System.Text;
using System.Linq;
using Aspose.Email;
using Aspose.Email.Mapi;
using System.Diagnostics;
using System.IO;

namespace PDFCreatorTool
{
    public class PDFCreator
    {
        /// <summary>
        /// Folder for the intermediate HTML file and the extracted attachments. When it is null or
        /// empty, the first conversion sets it to the system temp path, and later calls on the same
        /// instance reuse that value.
        /// </summary>
        public string tempPath { get; set; }
        /// <summary>
        /// XORs the four 32-bit words of a new GUID into one uint and formats it as uppercase hex
        /// without leading zeros, so the result is one to eight characters long. For example, a
        /// value of 0x00A1B2C3 gives "A1B2C3".
        /// </summary>
        public string GetFormNumber()
        {
            var bytes = Guid.NewGuid().ToByteArray();
            var value = BitConverter.ToUInt32(bytes, 0) ^ BitConverter.ToUInt32(bytes, 4) ^ BitConverter.ToUInt32(bytes, 8) ^ BitConverter.ToUInt32(bytes, 12);
            return value.ToString("X");
        }

        /// <summary>
        /// Joins every recipient of the given MAPI type as "Name [address]", separated by commas.
        /// For example, two recipients give "A [a@x],B [b@x]". If there are no matches, the result
        /// is empty. If an exception occurs, the result is whatever had been built up to that
        /// point.
        /// </summary>
        public string GetReciepent(MapiMessage message, Aspose.Email.Mapi.MapiRecipientType type)
        {
            string recipients = "";
            try
            {
                foreach (MapiRecipient recipient in message.Recipients)
                {
                    if (recipient.RecipientType == type)
                    {
                        recipients += recipient.DisplayName + " [" + recipient.EmailAddress + "]";
                        recipients += ",";
                    }
                }

                // Any matched recipient adds at least " [],", so the string always exceeds one
                // character here and the trailing comma is cut off.
                if (recipients.Length > 1)
                {
                    recipients = recipients.Substring(0, recipients.Length - 1);
                }
            }
            catch { }
            return recipients;
        }
        /// <summary>
        /// Same formatting as the MAPI overload, but it includes every address in the collection
        /// without filtering by type.
        /// </summary>
        public string GetReciepent(MailAddressCollection address)
        {
            string recipients = "";
            try
            {

                foreach (MailAddress recipient in address)
                {
                    recipients += recipient.DisplayName + " [" + recipient.Address + "]";
                    recipients += ",";
                }

                if (recipients.Length > 1)
                {
                    recipients = recipients.Substring(0, recipients.Length - 1);
                }
            }
            catch { }
            return recipients;
        }

        /// <summary>
        /// Converts a MailMessage to a PDF at FileName and throws IOException if the converter
        /// produced no file. Errors while building the header are swallowed, so the header keeps
        /// only the parts appended before the failure.
        /// </summary>
        public void CreatePDFFromHTMLFile(Aspose.Email.MailMessage message, string FileName)
        {
            
            if (string.IsNullOrEmpty(tempPath))
            {
                tempPath = Path.GetTempPath();
            }

            var HTMLFilePath = Path.Combine(tempPath, GetFormNumber() + ".html");
            string messageHeader = "<p style=\"background-color: #fff; color:#000; line-height:25px; font-family: verdana, Times, serif; font-size:12px; padding-top:8px; border-bottom: 1px solid #000;\">";

            try
            {
                messageHeader += "<b>From:</b> " + message.From.DisplayName + " [" + message.From.Address + "]<br>" + Environment.NewLine;

                messageHeader += "<b>Date:</b> " + message.Date.ToString() + "<br>" + Environment.NewLine;

                messageHeader += "<b>To:</b> " + GetReciepent(message.To) + "<br>" + Environment.NewLine;

                // The Cc and Bcc lines are added only when the formatted list is non-empty. Each
                // list is formatted twice: once for the test and once for the text.
                if (!string.IsNullOrEmpty(GetReciepent(message.CC))) messageHeader += "<b>Cc:</b> " + GetReciepent(message.CC) + "<br>" + Environment.NewLine;
                if (!string.IsNullOrEmpty(GetReciepent(message.Bcc))) messageHeader += "<b>Bcc:</b> " + GetReciepent(message.Bcc) + "<br>" + Environment.NewLine;

                messageHeader += "<b>Subject:</b> " + message.Subject + "<br>" + Environment.NewLine;

                try
                {
                    if (message.Attachments != null && message.Attachments.Count > 0)
                    {
                        messageHeader += "<b>Att:</b> ";
                        foreach (Aspose.Email.Attachment att in message.Attachments)
                        {
                            messageHeader += att.Name + "; ";

                            // Attachments whose names would resolve outside tempPath get null from
                            // GetPathInFolder and are listed in the header but not saved.
                            var attachmentPath = GetPathInFolder(tempPath, att.Name);
                            if (attachmentPath != null)
                            {
                                att.Save(attachmentPath);
                            }

                        }
                        messageHeader += "<br>" + Environment.NewLine;
                    }
                }
                catch { }
            }
            catch { }

            // Closed outside the try block, so the paragraph is always terminated, even when
            // building the header failed partway through.
            messageHeader += "</p><br>" + Environment.NewLine;
            
            try
            {
                // Writes the body as HTML. The header is then inserted in front of it as raw
                // bytes, ahead of any markup the saved file begins with.
                message.Save(HTMLFilePath, SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));
                if (File.Exists(HTMLFilePath))
                {

                    prepend(messageHeader, HTMLFilePath);

                }


                
                // The converter is looked up in the working directory, not next to the assembly,
                // so the result depends on where the process was started.
                string exeFilePath = Path.Combine(Directory.GetCurrentDirectory(), "wkhtmltopdf.exe");

                ProcessStartInfo processWKHTMLToPDF = new ProcessStartInfo();

                processWKHTMLToPDF.FileName = exeFilePath;
                processWKHTMLToPDF.UseShellExecute = false;
                processWKHTMLToPDF.CreateNoWindow = true;
                processWKHTMLToPDF.WindowStyle = ProcessWindowStyle.Hidden;
                // Both paths are wrapped in double quotes so that paths containing spaces reach
                // the converter as single arguments.
                processWKHTMLToPDF.Arguments = "\"" + HTMLFilePath + "\" \"" + FileName + "\"";

                using (Process process = System.Diagnostics.Process.Start(processWKHTMLToPDF))
                {
                    // Blocks until the converter exits. Its exit code is ignored, and only the
                    // existence of the output file is checked.
                    process.WaitForExit();
                }
                if (!File.Exists(FileName))
                {
                    throw new IOException("wkhtmltopdf.exe did not create " + FileName);
                }

            }
            finally
            {
                // Runs on success and on failure, so the intermediate HTML file never stays
                // behind. Saved attachments are not cleaned up here.
                if (File.Exists(HTMLFilePath))
                {
                    File.Delete(HTMLFilePath);
                }
            }
           
        }

        /// <summary>
        /// Resolves name against folder and returns the full path only if it stays inside folder,
        /// using a case-insensitive prefix match; otherwise it returns null. For example, folder
        /// "C:\Temp" with name "..\x.txt" resolves to "C:\x.txt", which fails the prefix test.
        /// </summary>
        private static string GetPathInFolder(string folder, string name)
        {
            string fullFolder = Path.GetFullPath(folder);
            // The trailing separator keeps a sibling such as "C:\Temp2\x" from matching the prefix
            // "C:\Temp".
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullFolder += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(fullFolder, name));
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }

        /// <summary>
        /// Returns a new array holding first followed by second. Neither input is modified.
        /// </summary>
        public static byte[] Combine(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            return ret;
        }

        /// <summary>
        /// Rewrites file with the bytes of text, encoded in the system default encoding, placed
        /// before its existing content. An empty file is left untouched. Any read or write error is
        /// swallowed, and the file is left as it was.
        /// </summary>
        public void prepend(string text, string file)
        {
            try
            {
                Byte[] textBytes = System.Text.Encoding.Default.GetBytes(text);
                byte[] fileBytes = System.IO.File.ReadAllBytes(file);
                if (fileBytes.Count() > 0)
                {
                    System.IO.File.WriteAllBytes(file, Combine(textBytes, fileBytes));
                }
            }
            catch { }
        }

        /// <summary>
        /// Converts a MapiMessage to a PDF by the same steps as the MailMessage overload. The
        /// header takes the sender from SenderName and SenderEmailAddress and the date from
        /// DeliveryTime, and it gets recipients by filtering on MapiRecipientType.
        /// </summary>
        public void CreatePDFFromHTMLFile(Aspose.Email.Mapi.MapiMessage message, string FileName)
        {
            if (string.IsNullOrEmpty(tempPath))
            {
                tempPath = Path.GetTempPath();
            }

            var HTMLFilePath = Path.Combine(tempPath, GetFormNumber() + ".html");
            string messageHeader = "<p style=\"background-color: #fff; color:#000;line-height:25px; font-family: verdana, Times, serif; font-size:12px; padding-top:8px; border-bottom: 1px solid #000;\">";
            try
            {
                messageHeader += "<b>From:</b> " + message.SenderName + " [" + message.SenderEmailAddress + "]<br>" + Environment.NewLine;

                messageHeader += "<b>Date:</b> " + message.DeliveryTime.ToString() + "<br>" + Environment.NewLine;

                messageHeader += "<b>To:</b> " + GetReciepent(message, MapiRecipientType.MAPI_TO) + "<br>" + Environment.NewLine;

                if (!string.IsNullOrEmpty(GetReciepent(message, MapiRecipientType.MAPI_CC)))
                    messageHeader += "<b>Cc:</b> " + GetReciepent(message, MapiRecipientType.MAPI_CC) + "<br>" + Environment.NewLine;

                if (!string.IsNullOrEmpty(GetReciepent(message, MapiRecipientType.MAPI_BCC)))
                    messageHeader += "<b>Bcc:</b> " + GetReciepent(message, MapiRecipientType.MAPI_BCC) + "<br>" + Environment.NewLine;

                messageHeader += "<b>Subject:</b> " + message.Subject + "<br>" + Environment.NewLine;

                try
                {
                    if (message.Attachments != null && message.Attachments.Count > 0)
                    {
                        messageHeader += "<b>Att:</b> ";
                        foreach (MapiAttachment att in message.Attachments)
                        {
                            messageHeader += att.FileName + "; ";

                            // Uses the attachment's FileName for both the header text and the save
                            // path, and applies the same containment check as the other overload.
                            var attachmentPath = GetPathInFolder(tempPath, att.FileName);
                            if (attachmentPath != null)
                            {
                                att.Save(attachmentPath);
                            }

                        }
                        messageHeader += "<br>" + Environment.NewLine;
                    }
                }
                catch { }
            }
            catch { }

            messageHeader += "</p><br>" + Environment.NewLine;
            try
            {
                message.Save(HTMLFilePath, SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));
                if (File.Exists(HTMLFilePath))
                {
                    prepend(messageHeader, HTMLFilePath);
                }

                string exeFilePath = Path.Combine(Directory.GetCurrentDirectory(), "wkhtmltopdf.exe");

                ProcessStartInfo processWKHTMLToPDF = new ProcessStartInfo();

                processWKHTMLToPDF.FileName = exeFilePath;
                processWKHTMLToPDF.UseShellExecute = false;
                processWKHTMLToPDF.CreateNoWindow = true;
                processWKHTMLToPDF.WindowStyle = ProcessWindowStyle.Hidden;
                processWKHTMLToPDF.Arguments = "\"" + HTMLFilePath + "\" \"" + FileName + "\"";

                using (Process process = System.Diagnostics.Process.Start(processWKHTMLToPDF))
                {
                    process.WaitForExit();
                }
                // A missing output file is the only failure signal from the converter, and it is
                // raised here before the finally block removes the HTML file.
                if (!File.Exists(FileName))
                {
                    throw new IOException("wkhtmltopdf.exe did not create " + FileName);
                }

            }
            finally
            {
                if (File.Exists(HTMLFilePath))
                {
                    File.Delete(HTMLFilePath);
                }
            }

        }

    }

}
