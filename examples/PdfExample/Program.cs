using System;
using System.IO;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using PDFCreatorTool;

namespace PdfExample
{
    /// <summary>
    /// PdfExample message.eml out.pdf: one MailMessage to a PDF.
    /// PdfExample file.pst outfolder: each message of the PST, through the MapiMessage overload.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            PDFCreator creator = new PDFCreator();
            // Any first argument not ending in .pst, in any case, is loaded as one message file.
            // Both arguments must be given.
            if (!args[0].EndsWith(".pst", StringComparison.OrdinalIgnoreCase))
            {
                creator.CreatePDFFromHTMLFile(MailMessage.Load(args[0]), Path.GetFullPath(args[1]));
                return;
            }
            Directory.CreateDirectory(args[1]);
            // Attachments are written under tempPath while a PDF is made, as the tests' PdfOf
            // shows, so they land beside the PDFs.
            creator.tempPath = args[1];
            using (PersonalStorage pst = PersonalStorage.FromFile(args[0]))
            {
                Convert(creator, pst.RootFolder, args[1]);
            }
        }

        /// <summary>
        /// Depth first: a folder's own messages are written before its subfolders are visited.
        /// </summary>
        private static void Convert(PDFCreator creator, FolderInfo folder, string outFolder)
        {
            int number = 0;
            foreach (MapiMessage message in folder.EnumerateMapiMessages())
            {
                // The number restarts at 1 in every folder, giving for example "Inbox 1.pdf" and
                // "Inbox 2.pdf".
                string fileName = Path.GetFullPath(Path.Combine(outFolder, folder.DisplayName + " " + ++number + ".pdf"));
                creator.CreatePDFFromHTMLFile(message, fileName);
                Console.WriteLine(fileName);
            }
            foreach (FolderInfo subFolder in folder.GetSubFolders())
            {
                Convert(creator, subFolder, outFolder);
            }
        }
    }
}
