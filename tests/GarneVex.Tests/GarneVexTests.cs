using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using MailKit;
using MimeKit;
using PDFCreatorTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarneVex.Tests
{
    /// <summary>
    /// Tests run one at a time, as set for the assembly, because they share the current directory
    /// and count messages in the same IMAP inbox.
    /// </summary>
    public class GarneVexTests : IDisposable
    {
        /// <summary>
        /// Climbs six folders up from the test build output to the shared sample data.
        /// </summary>
        private static readonly string SamplePst = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../../shared/data/sample.pst"));
        private readonly GarneVex form = new GarneVex();
        /// <summary>
        /// Each test gets its own empty temp folder, and Dispose deletes it.
        /// </summary>
        private readonly string output = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public GarneVexTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            Directory.Delete(output, true);
        }

        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            return nodes.Cast<TreeNode>().Single(n => n.Text == text);
        }

        private static string[] Names(TreeView tree)
        {
            return tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private TreeNode LoadAndCheckInbox()
        {
            form.LoadPst(SamplePst);
            TreeNode inbox = Find(form.treeViewMails.Nodes, "Inbox");
            inbox.Checked = true;
            return inbox;
        }

        private List<MailItem> ShowInbox()
        {
            form.LoadPst(SamplePst);
            form.treeViewMails.SelectedNode = Find(form.treeViewMails.Nodes, "Inbox");
            List<MailItem> rows = new List<MailItem>();
            // Rows are read back by selecting each index in turn, because SelectedObject is the
            // only way the list hands out its row objects.
            for (int i = 0; i < form.fastObjectListView1.VirtualListSize; i++)
            {
                form.fastObjectListView1.SelectedIndices.Clear();
                form.fastObjectListView1.SelectedIndices.Add(i);
                rows.Add((MailItem)form.fastObjectListView1.SelectedObject);
            }
            return rows;
        }

        [Fact]
        public void MainWindowOpensWithItsBandsAndImages()
        {
            Assert.True(form.Visible);
            // The bands are checked in the order they were added to the bar.
            Assert.Equal(new[] { "Mails", "Journal", "Calendar", "Folders", "Task", "Contact", "Notes" }, form.naviBar1.Controls.Cast<Control>().Select(c => c.Text));
            Assert.Equal(15, form.imageList1.Images.Count);
            Assert.Equal(8, form.imageList2.Images.Count);
        }

        [Fact]
        public void SwitchingTheBandEmptiesTheList()
        {
            ShowInbox();
            // Inbox holds 3 items. Its Projects subfolder is not counted.
            Assert.Equal(3, form.fastObjectListView1.VirtualListSize);
            form.naviBar1.ActiveBand = form.naviBandFolder;
            Assert.Same(form.naviBandFolder, form.naviBar1.ActiveBand);
            Assert.Equal(0, form.fastObjectListView1.VirtualListSize);
            Assert.Equal("", form.textBoxszSubject.Text);
            Assert.Empty(form.listView1.Items);
        }

        [Fact]
        public void CheckingAFolderChecksItsSubfolders()
        {
            TreeNode inbox = LoadAndCheckInbox();
            Assert.True(Find(inbox.Nodes, "Projects").Checked);
            inbox.Checked = false;
            Assert.False(Find(inbox.Nodes, "Projects").Checked);
        }

        [Fact]
        public void OpeningAPstFillsEachTreeWithItsKindOfFolders()
        {
            form.LoadPst(SamplePst);
            Assert.Equal(new[] { "Calendar", "Contacts", "Deleted Items", "Inbox", "Journal", "Notes", "Sent Items", "Tasks" }, Names(form.treeView1));
            Assert.Equal("Projects", Find(form.treeView1.Nodes, "Inbox").Nodes[0].Text);
            Assert.Equal(new[] { "Deleted Items", "Inbox", "Sent Items" }, Names(form.treeViewMails));
            Assert.Equal("Projects", Find(form.treeViewMails.Nodes, "Inbox").Nodes[0].Text);
            Assert.Equal(new[] { "Calendar" }, Names(form.treeViewCalendar));
            Assert.Equal(new[] { "Contacts" }, Names(form.treeViewContact));
            Assert.Equal(new[] { "Tasks" }, Names(form.treeViewTask));
            Assert.Equal(new[] { "Notes" }, Names(form.treeViewNotes));
            Assert.Equal(new[] { "Journal" }, Names(form.treeViewJournal));
            // The 8 top-level folders plus Projects make 9.
            Assert.EndsWith("9 folders", form.toolStripStatusL1.Text);
        }

        [Fact]
        public void AFileThatIsNotAPstIsRefused()
        {
            form.LoadPst(SamplePst);
            string notPst = Path.Combine(output, "notes.pst");
            File.WriteAllText(notPst, "not a PST file");
            Assert.Throws<InvalidDataException>(() => form.LoadPst(notPst));
            // A failed load keeps the tree of the previous PST: its 3 mail folders.
            Assert.Equal(3, form.treeViewMails.Nodes.Count);
        }

        [Fact]
        public void SelectingAnItemShowsItsHeaderBodyAndAttachments()
        {
            List<MailItem> rows = ShowInbox();
            Assert.Equal(new[] { "Quarterly report", "Lunch?", "Grüße aus Köln" }, rows.Select(r => r.szSubject));
            Assert.Equal(new[] { "Read", "Read", "UnRead" }, rows.Select(r => r.szType));
            Assert.Equal(new[] { "Attachment", null, null }, rows.Select(r => r.szAttachment));
            Assert.Equal("Jürgen Müller [juergen@example.de]", rows[2].szFrom);
            form.fastObjectListView1.SelectedIndices.Clear();
            form.fastObjectListView1.SelectedIndices.Add(0);
            Assert.Equal("Alice Example [alice@example.com]", form.textBoxszFrom.Text);
            Assert.Equal("Bob [bob@example.com],Carol [carol@example.com]", form.textBoxszTo.Text);
            Assert.Equal("Dave [dave@example.com]", form.textBoxszCc.Text);
            // DeliveryTime is parsed as UTC and printed without conversion, so the expected text
            // is the same clock time formatted in the local culture.
            Assert.Equal(new DateTime(2026, 3, 2, 10, 15, 0).ToString(), form.textBoxszDate.Text);
            Assert.Contains("quarterly report", rows[0].Message.BodyHtml);
            Assert.Equal("report.txt", form.listView1.Items[0].Text);
            string saved = Path.Combine(output, "saved.txt");
            ((MapiAttachment)form.listView1.Items[0].Tag).Save(saved);
            Assert.Equal("Revenue up 5%", File.ReadAllText(saved));
        }

        [Fact]
        public void ConvertWritesEachCheckedFolderOnceAsMbox()
        {
            LoadAndCheckInbox();
            Find(form.treeView1.Nodes, "Inbox").Checked = true;
            // 4 means 3 Inbox messages plus 1 in Projects. Checking Inbox in a second tree must
            // not write it twice.
            Assert.Equal(4, form.WriteMbox(form.Folders(true), output));
            Assert.Equal(new[] { "Inbox.mbox", "Projects.mbox" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            List<MimeMessage> messages = new List<MimeMessage>();
            using (FileStream stream = File.OpenRead(Path.Combine(output, "Inbox.mbox")))
            {
                MimeParser parser = new MimeParser(stream, MimeFormat.Mbox);
                while (!parser.IsEndOfStream)
                {
                    messages.Add(parser.ParseMessage());
                }
            }
            Assert.Equal(3, messages.Count);
            MimeMessage report = messages[0];
            Assert.Equal("Quarterly report", report.Subject);
            Assert.Equal("alice@example.com", report.From.Mailboxes.Single().Address);
            Assert.Equal(new[] { "bob@example.com", "carol@example.com" }, report.To.Mailboxes.Select(m => m.Address));
            Assert.Equal("dave@example.com", report.Cc.Mailboxes.Single().Address);
            Assert.Equal("report.txt", report.Attachments.Single().ContentDisposition.FileName);
            Assert.Equal("Grüße aus Köln", messages[2].Subject);
        }

        [Fact]
        public void ConvertWithNothingCheckedWritesNothing()
        {
            form.LoadPst(SamplePst);
            Assert.Equal(0, form.WriteMbox(form.Folders(true), output));
            Assert.Empty(Directory.GetFiles(output));
        }

        [Fact]
        public void MboxKeepsBodyLinesThatStartWithFrom()
        {
            string eml = Path.Combine(output, "from.eml");
            // Body lines beginning "From " or ">From " must come back with one more ">" each, as
            // mboxrd quoting requires.
            File.WriteAllText(eml, "From: a@example.com\r\nSubject: s\r\n\r\nFrom here\r\n>From there\r\n");
            using (Aspose.Email.Storage.Mbox.MboxrdStorageWriter writer = new Aspose.Email.Storage.Mbox.MboxrdStorageWriter(Path.Combine(output, "from.mbox"), false))
            {
                writer.WriteMessage(Aspose.Email.MailMessage.Load(eml));
            }
            Assert.Contains("\n>From here\n>>From there\n", File.ReadAllText(Path.Combine(output, "from.mbox")));
        }

        private int InboxCount(string password = "secret")
        {
            using (MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient())
            {
                // Expects a local test IMAP server without TLS on the port given in the app
                // config, with the account tester / secret.
                client.Connect("127.0.0.1", int.Parse(ConfigurationManager.AppSettings["GmailPort"]), MailKit.Security.SecureSocketOptions.None);
                client.Authenticate("tester", password);
                client.Inbox.Open(FolderAccess.ReadOnly);
                return client.Inbox.Count;
            }
        }

        [Fact]
        public void UploadAppendsTheCheckedFolderToTheServer()
        {
            int before = InboxCount();
            // Projects is unchecked so that only Inbox's 3 messages are uploaded.
            Find(LoadAndCheckInbox().Nodes, "Projects").Checked = false;
            Assert.Equal("3 messages were uploaded to tester.", form.Upload("Gmail", "tester", "secret"));
            Assert.Equal(before + 3, InboxCount());
        }

        [Fact]
        public void UploadWithAWrongPasswordIsReportedAndSendsNothing()
        {
            int before = InboxCount();
            LoadAndCheckInbox();
            Assert.Contains("Authentication failed", form.Upload("Gmail", "tester", "wrong"));
            // An empty password is answered with a prompt and not sent to the server.
            Assert.Equal("Enter the e-mail address and the password.", form.Upload("Gmail", "tester", ""));
            Assert.Equal(before, InboxCount());
        }

        [Fact]
        public void ActivationKeyIsRefusedAndAnEmptyKeyIsNotSent()
        {
            Assert.Equal("The activation key was refused.", form.Activate("ABCD-1234"));
            Assert.Equal("Enter the activation key.", form.Activate(" "));
        }

        private string PdfOf(Action<PDFCreator, string> create)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            string pdf = Path.Combine(output, "message.pdf");
            create(new PDFCreator { tempPath = output }, pdf);
            // Creating the PDF also saves the attachment into tempPath.
            Assert.Equal("Revenue up 5%", File.ReadAllText(Path.Combine(output, "report.txt")));
            // Needs pdftotext on the PATH. The "-" argument sends the text to standard output.
            using (Process process = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                return process.StandardOutput.ReadToEnd();
            }
        }

        private static MapiMessage QuarterlyReport(PersonalStorage pst)
        {
            return pst.RootFolder.GetSubFolders().Single(f => f.DisplayName == "Inbox").EnumerateMapiMessages().First();
        }

        [Fact]
        public void MapiMessageBecomesAPdf()
        {
            using (PersonalStorage pst = PersonalStorage.FromFile(SamplePst))
            {
                AssertPdfText(PdfOf((creator, pdf) => creator.CreatePDFFromHTMLFile(QuarterlyReport(pst), pdf)));
            }
        }

        [Fact]
        public void MailMessageBecomesAPdf()
        {
            using (PersonalStorage pst = PersonalStorage.FromFile(SamplePst))
            {
                // Both overloads must produce the same header lines.
                AssertPdfText(PdfOf((creator, pdf) => creator.CreatePDFFromHTMLFile(QuarterlyReport(pst).ToMailMessage(new MailConversionOptions()), pdf)));
            }
        }

        private static void AssertPdfText(string text)
        {
            Assert.Contains("From: Alice Example [alice@example.com]", text);
            Assert.Contains("To: Bob [bob@example.com],Carol [carol@example.com]", text);
            Assert.Contains("Cc: Dave [dave@example.com]", text);
            Assert.Contains("Subject: Quarterly report", text);
            // Attachment names are listed, each followed by a semicolon.
            Assert.Contains("Att: report.txt;", text);
            Assert.Contains("quarterly report", text);
        }
    }
}
