/*
 * Opens a PST mail store, shows its folders in navigation trees, lists and previews the messages
 * of a selected folder, and sends ticked folders either to MBOX files or to an IMAP account.
 * LoadPst swaps in the new store and rebuilds every tree in one recursive AddFolders pass. Each
 * tree node's Tag holds the FolderInfo it stands for, and selection, preview, export and upload
 * all read folders from those Tags. The progress bar and status label are shared by loading,
 * export and upload, and the checking flag keeps tick propagation from re-entering itself.
 * Activate and the purchase button talk to addresses read from the application settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BrightIdeasSoftware;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;
using Microsoft.VisualBasic;

namespace GarneVex
{
    public partial class GarneVex : Form
    {
        /// <summary>
        /// The store that is currently open. Every node Tag points into it, so it is disposed only
        /// when another file has opened successfully or when the form is disposed.
        /// </summary>
        private PersonalStorage pst;
        /// <summary>
        /// True while SetChecked is propagating ticks. The AfterCheck events raised by that
        /// propagation then return at once instead of starting their own.
        /// </summary>
        private bool checking;
        /// <summary>
        /// Maps a folder's container class to the tree for that kind. The keys must match
        /// ContainerClass exactly. Folders whose class is not a key appear only in treeView1.
        /// </summary>
        private readonly Dictionary<string, TreeView> kindTrees;

        public GarneVex()
        {
            InitializeComponent();
            // With Step 1, each PerformStep in AddFolders, WriteMbox and Upload advances the bar
            // by one folder.
            progressBar1.Step = 1;
            // These are set after InitializeComponent because the designer code sets both to an
            // empty string, which would override an earlier assignment.
            Att1.ImageAspectName = "szAttachment";
            olvColumnMessageType.ImageAspectName = "szType";
            // A folder and its subfolders can fall in different trees. For example, an
            // "IPF.Appointment" subfolder of an "IPF.Note" folder lands in treeViewCalendar, not
            // under its parent.
            kindTrees = new Dictionary<string, TreeView> { { "IPF.Note", treeViewMails }, { "IPF.Appointment", treeViewCalendar }, { "IPF.Contact", treeViewContact }, { "IPF.Task", treeViewTask }, { "IPF.StickyNote", treeViewNotes }, { "IPF.Journal", treeViewJournal } };
        }

        /// <summary>
        /// Builds a new array on every call. treeView1 comes first, so it is the first tree that
        /// Folders walks.
        /// </summary>
        private TreeView[] Trees
        {
            get { return new TreeView[] { treeView1, treeViewMails, treeViewCalendar, treeViewContact, treeViewTask, treeViewNotes, treeViewJournal }; }
        }

        private void GarneVex_Load(object sender, EventArgs e)
        {
            toolStripStatusL1.Text = "Ready: add a PST file.";
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "PST files (*.pst)|*.pst";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        LoadPst(dialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The Add File toolbar button reuses the menu's open handler.
            openToolStripMenuItem_Click(sender, e);
        }

        internal void LoadPst(string fileName)
        {
            toolStripStatusL1.Text = "Loading " + fileName;
            progressBar1.Value = 0;
            // The new file is opened before the old one is disposed. If FromFile throws, the
            // exception reaches the caller's message box, and the previous store and trees stay
            // usable.
            PersonalStorage storage = PersonalStorage.FromFile(fileName);
            if (pst != null)
            {
                pst.Dispose();
            }
            pst = storage;
            // The item view is cleared first because the list still holds MailItems wrapping
            // messages of the store that is about to be disposed.
            ClearItemView();
            foreach (TreeView tree in Trees)
            {
                tree.Nodes.Clear();
            }
            // The root folder itself gets no node; the walk starts at its subfolders. count is the
            // number of folders at every depth below the root.
            int count = AddFolders(pst.RootFolder.GetSubFolders(), treeView1.Nodes, null);
            // Sets the bar to full, whatever number of steps AddFolders took.
            progressBar1.Value = progressBar1.Maximum;
            toolStripStatusL1.Text = fileName + ": " + count + " folders";
        }

        /// <summary>
        /// Walks folders depth-first. Each folder gets a node in the general tree. When its class
        /// is mapped, it also gets a node in a kind tree, nested under its parent's kind node if
        /// that node is in the same tree, otherwise at that tree's root. Returns the number of
        /// folders in the whole subtree.
        /// </summary>
        private int AddFolders(List<FolderInfo> folders, TreeNodeCollection nodes, TreeNode kindParent)
        {
            int count = 0;
            foreach (FolderInfo folder in folders)
            {
                TreeView kindTree;
                // Leaves kindTree null for a class that is not in kindTrees.
                kindTrees.TryGetValue(folder.ContainerClass, out kindTree);
                TreeNode kindNode = new TreeNode(folder.DisplayName);
                kindNode.Tag = folder;
                // A kind node that was never added to a tree has a null TreeView. So when both
                // parent and child are unmapped (null equals null), the child is attached under
                // the detached parent and is not shown in any kind tree.
                if (kindParent != null && kindParent.TreeView == kindTree)
                {
                    kindParent.Nodes.Add(kindNode);
                }
                else if (kindTree != null)
                {
                    kindTree.Nodes.Add(kindNode);
                }
                // The general tree always gets a node, so treeView1 mirrors the full folder
                // hierarchy.
                TreeNode node = nodes.Add(folder.DisplayName);
                node.Tag = folder;
                progressBar1.PerformStep();
                // One for this folder plus its descendants. An Inbox with two leaf subfolders
                // returns 1 + (1 + 0) + (1 + 0) = 3.
                count += 1 + AddFolders(folder.GetSubFolders(), node.Nodes, kindNode);
            }
            return count;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // AddFolders sets a FolderInfo Tag on every node of every tree, so this cast holds in
            // all seven select handlers.
            ShowFolder((FolderInfo)e.Node.Tag);
        }

        private void treeViewMails_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowFolder((FolderInfo)e.Node.Tag);
        }

        private void treeViewCalendar_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowFolder((FolderInfo)e.Node.Tag);
        }

        private void treeViewContact_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowFolder((FolderInfo)e.Node.Tag);
        }

        private void treeViewTask_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowFolder((FolderInfo)e.Node.Tag);
        }

        private void treeViewNotes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowFolder((FolderInfo)e.Node.Tag);
        }

        private void treeViewJournal_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowFolder((FolderInfo)e.Node.Tag);
        }

        /// <summary>
        /// Wraps each MAPI message of the folder in a MailItem and hands the sequence to the
        /// virtual list. The status line then reports the list's VirtualListSize as the item count.
        /// </summary>
        internal void ShowFolder(FolderInfo folder)
        {
            ClearItemView();
            fastObjectListView1.SetObjects(folder.EnumerateMapiMessages().Select(m => new MailItem(m)));
            toolStripStatusL1.Text = folder.DisplayName + ": " + fastObjectListView1.VirtualListSize + " items";
        }

        private void fastObjectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when one MailItem is selected. When the selection is cleared, the header
            // fields and preview keep showing the last message.
            MailItem item = fastObjectListView1.SelectedObject as MailItem;
            if (item != null)
            {
                textBoxszFrom.Text = item.szFrom;
                textBoxszSubject.Text = item.szSubject;
                textBoxszTo.Text = item.szTo;
                textBoxszCc.Text = item.szCc;
                textBoxszDate.Text = item.szDate;
                // The message's HTML body is handed to the browser control as document text.
                webBrowser1.DocumentText = item.Message.BodyHtml;
                listView1.Items.Clear();
                foreach (MapiAttachment attachment in item.Message.Attachments)
                {
                    // Each list entry's Tag keeps its attachment, so
                    // listView1_SelectedIndexChanged can save it without looking it up again.
                    listView1.Items.Add(attachment.FileName).Tag = attachment;
                }
            }
        }

        /// <summary>
        /// Selecting an attachment opens a save dialog straight away, proposing the attachment's
        /// own file name. Cancelling writes nothing.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                MapiAttachment attachment = (MapiAttachment)listView1.SelectedItems[0].Tag;
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.FileName = attachment.FileName;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        attachment.Save(dialog.FileName);
                    }
                }
            }
        }

        private void naviBar1_ActiveBandChanging(object sender, Guifreaks.NavigationBar.NaviBandEventArgs e)
        {
            // Switching bands empties the message list, so it never shows a folder picked in
            // another tree.
            ClearItemView();
        }

        private void ClearItemView()
        {
            // An empty array, not null, so the list simply shows no rows.
            fastObjectListView1.SetObjects(new MailItem[0]);
            textBoxszFrom.Text = textBoxszSubject.Text = textBoxszTo.Text = textBoxszCc.Text = textBoxszDate.Text = "";
            webBrowser1.DocumentText = "";
            listView1.Items.Clear();
        }

        private void naviBandContact_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ticks spread only within the tree where the user ticked. The other trees' checkboxes are
        /// not changed, but Folders still finds the folder through any ticked node.
        /// </summary>
        private void CheckSubfolders(TreeNode node)
        {
            // Setting Checked inside SetChecked raises AfterCheck again. The flag makes those
            // nested calls return, so the cascade runs once, from the node the user clicked.
            if (!checking)
            {
                checking = true;
                SetChecked(node.Nodes, node.Checked);
                checking = false;
            }
        }

        /// <summary>
        /// Gives every descendant the same state, so unticking a folder also unticks its whole
        /// subtree.
        /// </summary>
        private static void SetChecked(TreeNodeCollection nodes, bool check)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = check;
                SetChecked(node.Nodes, check);
            }
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            CheckSubfolders(e.Node);
        }

        private void treeViewMails_AfterCheck(object sender, TreeViewEventArgs e)
        {
            CheckSubfolders(e.Node);
        }

        private void treeViewCalendar_AfterCheck(object sender, TreeViewEventArgs e)
        {
            CheckSubfolders(e.Node);
        }

        private void treeViewContact_AfterCheck(object sender, TreeViewEventArgs e)
        {
            CheckSubfolders(e.Node);
        }

        private void treeViewTask_AfterCheck(object sender, TreeViewEventArgs e)
        {
            CheckSubfolders(e.Node);
        }

        private void treeViewNotes_AfterCheck(object sender, TreeViewEventArgs e)
        {
            CheckSubfolders(e.Node);
        }

        private void treeViewJournal_AfterCheck(object sender, TreeViewEventArgs e)
        {
            CheckSubfolders(e.Node);
        }

        /// <summary>
        /// Returns each folder at most once, in the order first met across Trees. With checkedOnly
        /// false, that is the pre-order of treeView1, since it holds every folder.
        /// </summary>
        internal List<FolderInfo> Folders(bool checkedOnly)
        {
            List<FolderInfo> folders = new List<FolderInfo>();
            foreach (TreeView tree in Trees)
            {
                CollectFolders(tree.Nodes, checkedOnly, folders);
            }
            return folders;
        }

        private static void CollectFolders(TreeNodeCollection nodes, bool checkedOnly, List<FolderInfo> folders)
        {
            foreach (TreeNode node in nodes)
            {
                // A folder's nodes in treeView1 and in its kind tree share the same FolderInfo
                // instance, so Contains removes duplicates. A folder counts as ticked if any one
                // of its nodes is ticked.
                if ((node.Checked || !checkedOnly) && !folders.Contains((FolderInfo)node.Tag))
                {
                    folders.Add((FolderInfo)node.Tag);
                }
                // The walk also goes into unticked nodes, so a ticked child under an unticked
                // parent is still collected.
                CollectFolders(node.Nodes, checkedOnly, folders);
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Convert exports only the ticked folders; the File menu's Export Mailbox exports all
            // of them.
            Export(Folders(true));
        }

        private void exportMailboxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export(Folders(false));
        }

        private void Export(List<FolderInfo> folders)
        {
            // The list is empty when no file is loaded or, for Convert, when nothing is ticked.
            if (folders.Count == 0)
            {
                MessageBox.Show("Add a PST file first, and tick the folders to convert.", Text);
                return;
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Folder for the MBOX files";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    MessageBox.Show(WriteMbox(folders, dialog.SelectedPath) + " messages were written to " + folders.Count + " MBOX files.", Text);
                }
            }
        }

        /// <summary>
        /// Writes one .mbox file per folder, named after its display name, into outputFolder. Each
        /// MAPI message is converted to a mail message and appended. The bar's Maximum is reset to
        /// the folder count and advances once per finished file. Returns the total number of
        /// messages written.
        /// </summary>
        internal int WriteMbox(List<FolderInfo> folders, string outputFolder)
        {
            int count = 0;
            progressBar1.Maximum = folders.Count;
            progressBar1.Value = 0;
            foreach (FolderInfo folder in folders)
            {
                toolStripStatusL1.Text = "Converting " + folder.DisplayName;
                // The writer is disposed before the progress step, so the file is closed by the
                // time the bar moves.
                using (MboxrdStorageWriter writer = new MboxrdStorageWriter(Path.Combine(outputFolder, folder.DisplayName + ".mbox"), false))
                {
                    foreach (MapiMessage message in folder.EnumerateMapiMessages())
                    {
                        writer.WriteMessage(message.ToMailMessage(new MailConversionOptions()));
                        count++;
                    }
                }
                progressBar1.PerformStep();
            }
            toolStripStatusL1.Text = count + " messages written to " + outputFolder;
            return count;
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // The service name is the prefix of the settings keys: "Gmail" reads GmailHost and
            // GmailPort.
            Upload("Gmail");
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            Upload("Office365");
        }

        private void Upload(string service)
        {
            // Checks the ticked folders before the sign-in dialog, so nobody is asked for
            // credentials when there is nothing to upload.
            if (Folders(true).Count == 0)
            {
                MessageBox.Show("Add a PST file first, and tick the folders to upload.", Text);
                return;
            }
            using (SignIn signIn = new SignIn())
            {
                signIn.Text = service + " sign-in";
                if (signIn.ShowDialog(this) == DialogResult.OK)
                {
                    // The text boxes are read inside the using block, before the dialog is
                    // disposed.
                    MessageBox.Show(Upload(service, signIn.textBoxEmail.Text, signIn.textBoxPassword.Text), Text);
                }
            }
        }

        /// <summary>
        /// Reports the outcome as text instead of throwing. count is declared outside the try, so
        /// the catch and finally can report partial progress: a failure on the sixth message gives
        /// "stopped after 5 messages". An empty field returns before the try, so the status label
        /// is left unchanged.
        /// </summary>
        internal string Upload(string service, string email, string password)
        {
            if (email == "" || password == "")
            {
                return "Enter the e-mail address and the password.";
            }
            int count = 0;
            try
            {
                List<FolderInfo> folders = Folders(true);
                progressBar1.Maximum = folders.Count;
                progressBar1.Value = 0;
                // The host and port come from the settings for the chosen service. A missing or
                // non-numeric port makes int.Parse throw inside the try, and that is reported with
                // a count of 0.
                using (ImapClient client = new ImapClient(ConfigurationManager.AppSettings[service + "Host"], int.Parse(ConfigurationManager.AppSettings[service + "Port"]), email, password, SecurityOptions.Auto))
                {
                    foreach (FolderInfo folder in folders)
                    {
                        toolStripStatusL1.Text = "Uploading " + folder.DisplayName;
                        // Each PST folder maps to an IMAP folder of the same display name, created
                        // when it is missing. Subfolders therefore become separate folders named
                        // only after themselves.
                        if (!client.ExistFolder(folder.DisplayName))
                        {
                            client.CreateFolder(folder.DisplayName);
                        }
                        foreach (MapiMessage message in folder.EnumerateMapiMessages())
                        {
                            client.AppendMessage(folder.DisplayName, message.ToMailMessage(new MailConversionOptions()));
                            count++;
                        }
                        progressBar1.PerformStep();
                    }
                }
                return count + " messages were uploaded to " + email + ".";
            }
            catch (Exception ex)
            {
                return "The upload stopped after " + count + " messages: " + ex.Message;
            }
            finally
            {
                toolStripStatusL1.Text = count + " messages uploaded";
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The address is read from the application settings. If Process.Start cannot open it,
            // the address is shown so the user can open it by hand.
            string address = ConfigurationManager.AppSettings["PurchasePage"];
            try
            {
                Process.Start(address);
            }
            catch (Exception)
            {
                MessageBox.Show("Open " + address + " in a web browser to buy the program.", Text);
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // InputBox returns an empty string on Cancel, which Activate answers with its "Enter
            // the activation key" message.
            string key = Interaction.InputBox("Activation key:", Text, "");
            MessageBox.Show(Activate(key), Text);
        }

        /// <summary>
        /// Posts the trimmed key as the form field "key" to the configured address. Any response
        /// that does not raise a WebException counts as accepted. HTTP 403 means refused, and every
        /// other WebException, including other HTTP error codes, is reported as the server being
        /// unreachable.
        /// </summary>
        internal string Activate(string key)
        {
            if (key.Trim() == "")
            {
                return "Enter the activation key.";
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.UploadValues(ConfigurationManager.AppSettings["ActivationAddress"], new NameValueCollection { { "key", key.Trim() } });
                }
                return "The activation key was accepted.";
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.Forbidden)
            {
                return "The activation key was refused.";
            }
            catch (WebException ex)
            {
                return "The licence server can't be reached: " + ex.Message;
            }
        }

        private void MainHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("1. Add a PST file (File > Open or Add File).\n2. Tick the folders to work on; ticking a folder ticks its subfolders.\n3. Convert writes each ticked folder as an MBOX file (File > Export Mailbox writes them all); IMAP Gmail and Office 365 upload them to your account.", "Help");
        }

        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ProductVersion comes from the running assembly's version attributes.
            MessageBox.Show(Text + "\nVersion " + Application.ProductVersion, "About");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Designer-built layout that also wires every event. The toolbar handler names do not
        /// match the button names: toolStripOpen uses toolStripButton1_Click, toolStripConvert uses
        /// toolStripButton2_Click, toolStripButton1 (Gmail) uses toolStripButton1_Click_1,
        /// toolStripOffice365 uses toolStripButton6_Click, toolStripSupport uses
        /// toolStripButton3_Click, toolStripAboutUs (Activation) uses toolStripButton4_Click and
        /// toolStripExit uses toolStripButton5_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarneVex));
            menuStrip1 = new MenuStrip();
            MainMenuFile = new ToolStripMenuItem();
            MainMenuOpen = new ToolStripMenuItem();
            MainExportMailbox = new ToolStripMenuItem();
            MainExit = new ToolStripMenuItem();
            MainHelp = new ToolStripMenuItem();
            MainAboutUs = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            toolStripOpen = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripConvert = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripOffice365 = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            toolStripButton1 = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            toolStripSupport = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripAboutUs = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripExit = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            progressBar1 = new ToolStripProgressBar();
            toolStripStatusL1 = new ToolStripStatusLabel();
            splitContainer1 = new SplitContainer();
            naviBar1 = new Guifreaks.NavigationBar.NaviBar(components);
            naviBandMail = new Guifreaks.NavigationBar.NaviBand(components);
            treeViewMails = new TreeView();
            imageList1 = new ImageList(components);
            naviBandJournal = new Guifreaks.NavigationBar.NaviBand(components);
            treeViewJournal = new TreeView();
            naviBandCalendar = new Guifreaks.NavigationBar.NaviBand(components);
            treeViewCalendar = new TreeView();
            naviBandFolder = new Guifreaks.NavigationBar.NaviBand(components);
            treeView1 = new TreeView();
            naviBandTask = new Guifreaks.NavigationBar.NaviBand(components);
            treeViewTask = new TreeView();
            naviBandContact = new Guifreaks.NavigationBar.NaviBand(components);
            treeViewContact = new TreeView();
            naviBandNotes = new Guifreaks.NavigationBar.NaviBand(components);
            treeViewNotes = new TreeView();
            splitContainer2 = new SplitContainer();
            fastObjectListView1 = new FastObjectListView();
            olvColumn1 = new OLVColumn();
            Att1 = new OLVColumn();
            olvColumnMessageType = new OLVColumn();
            olvColumnFrom = new OLVColumn();
            olvColumnSubject = new OLVColumn();
            olvColumnDate = new OLVColumn();
            imageList2 = new ImageList(components);
            tabControl1 = new TabControl();
            tabPageMailPreview = new TabPage();
            webBrowser1 = new WebBrowser();
            tabPageMailAttachment = new TabPage();
            listView1 = new ListView();
            panel5 = new Panel();
            textBoxszDate = new TextBox();
            textBoxszCc = new TextBox();
            textBoxszTo = new TextBox();
            textBoxszSubject = new TextBox();
            textBoxszFrom = new TextBox();
            MailDate = new Label();
            MailCc = new Label();
            MailTo = new Label();
            MailSubject = new Label();
            MailFrom = new Label();
            pictureBox1 = new PictureBox();
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)naviBar1).BeginInit();
            naviBar1.SuspendLayout();
            naviBandMail.ClientArea.SuspendLayout();
            naviBandMail.SuspendLayout();
            naviBandJournal.ClientArea.SuspendLayout();
            naviBandJournal.SuspendLayout();
            naviBandCalendar.ClientArea.SuspendLayout();
            naviBandCalendar.SuspendLayout();
            naviBandFolder.ClientArea.SuspendLayout();
            naviBandFolder.SuspendLayout();
            naviBandTask.ClientArea.SuspendLayout();
            naviBandTask.SuspendLayout();
            naviBandContact.ClientArea.SuspendLayout();
            naviBandContact.SuspendLayout();
            naviBandNotes.ClientArea.SuspendLayout();
            naviBandNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fastObjectListView1).BeginInit();
            tabControl1.SuspendLayout();
            tabPageMailPreview.SuspendLayout();
            tabPageMailAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.AutoSize = false;
            menuStrip1.BackColor = Color.White;
            menuStrip1.Items.AddRange(new ToolStripItem[] { MainMenuFile, MainHelp, MainAboutUs });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1049, 30);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // MainMenuFile
            // 
            MainMenuFile.BackColor = Color.Transparent;
            MainMenuFile.CheckOnClick = true;
            MainMenuFile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            MainMenuFile.DropDownItems.AddRange(new ToolStripItem[] { MainMenuOpen, MainExportMailbox, MainExit });
            MainMenuFile.ForeColor = Color.FromArgb(64, 64, 64);
            MainMenuFile.Image = (Image)resources.GetObject("MainMenuFile.Image");
            MainMenuFile.Name = "MainMenuFile";
            MainMenuFile.Size = new Size(79, 26);
            MainMenuFile.Text = "       File       ";
            // 
            // MainMenuOpen
            // 
            MainMenuOpen.Image = (Image)resources.GetObject("MainMenuOpen.Image");
            MainMenuOpen.Name = "MainMenuOpen";
            MainMenuOpen.Size = new Size(180, 22);
            MainMenuOpen.Text = "Open";
            MainMenuOpen.Click += new EventHandler(openToolStripMenuItem_Click);
            // 
            // MainExportMailbox
            // 
            MainExportMailbox.Image = (Image)resources.GetObject("MainExportMailbox.Image");
            MainExportMailbox.Name = "MainExportMailbox";
            MainExportMailbox.Size = new Size(180, 22);
            MainExportMailbox.Text = "Export Mailbox";
            MainExportMailbox.Click += new EventHandler(exportMailboxToolStripMenuItem_Click);
            // 
            // MainExit
            // 
            MainExit.Image = (Image)resources.GetObject("MainExit.Image");
            MainExit.Name = "MainExit";
            MainExit.Size = new Size(180, 22);
            MainExit.Text = "Exit";
            MainExit.Click += new EventHandler(exitToolStripMenuItem_Click);
            // 
            // MainHelp
            // 
            MainHelp.DisplayStyle = ToolStripItemDisplayStyle.Text;
            MainHelp.Image = (Image)resources.GetObject("MainHelp.Image");
            MainHelp.Name = "MainHelp";
            MainHelp.Size = new Size(107, 26);
            MainHelp.Text = "       Help              ";
            MainHelp.Click += MainHelp_Click;
            // 
            // MainAboutUs
            // 
            MainAboutUs.DisplayStyle = ToolStripItemDisplayStyle.Text;
            MainAboutUs.Image = (Image)resources.GetObject("MainAboutUs.Image");
            MainAboutUs.Name = "MainAboutUs";
            MainAboutUs.Size = new Size(94, 26);
            MainAboutUs.Text = "       About       ";
            MainAboutUs.Click += new EventHandler(aboutUsToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.AutoSize = false;
            toolStrip1.BackColor = Color.FromArgb(242, 242, 242);
            toolStrip1.BackgroundImage = (Image)resources.GetObject("toolStrip1.BackgroundImage");
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripOpen, toolStripSeparator1, toolStripConvert, toolStripSeparator2, toolStripOffice365, toolStripSeparator5, toolStripButton1, toolStripSeparator6, toolStripSupport, toolStripSeparator3, toolStripAboutUs, toolStripSeparator4, toolStripExit });
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStrip1.Location = new Point(0, 30);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            toolStrip1.Size = new Size(1049, 61);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripOpen
            // 
            toolStripOpen.Image = (Image)resources.GetObject("toolStripOpen.Image");
            toolStripOpen.ImageScaling = ToolStripItemImageScaling.None;
            toolStripOpen.ImageTransparentColor = Color.Magenta;
            toolStripOpen.Name = "toolStripOpen";
            toolStripOpen.Size = new Size(108, 58);
            toolStripOpen.Text = "         Add File         ";
            toolStripOpen.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripOpen.Click += new EventHandler(toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 61);
            // 
            // toolStripConvert
            // 
            toolStripConvert.Image = (Image)resources.GetObject("toolStripConvert.Image");
            toolStripConvert.ImageScaling = ToolStripItemImageScaling.None;
            toolStripConvert.ImageTransparentColor = Color.Magenta;
            toolStripConvert.Name = "toolStripConvert";
            toolStripConvert.Size = new Size(107, 58);
            toolStripConvert.Text = "         Convert         ";
            toolStripConvert.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripConvert.Click += new EventHandler(toolStripButton2_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 61);
            // 
            // toolStripOffice365
            // 
            toolStripOffice365.Image = (Image)resources.GetObject("toolStripOffice365.Image");
            toolStripOffice365.ImageScaling = ToolStripItemImageScaling.None;
            toolStripOffice365.ImageTransparentColor = Color.Magenta;
            toolStripOffice365.Name = "toolStripOffice365";
            toolStripOffice365.Size = new Size(118, 58);
            toolStripOffice365.Text = "         Office 365         ";
            toolStripOffice365.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripOffice365.Click += new EventHandler(toolStripButton6_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 61);
            // 
            // toolStripButton1
            // 
            toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(128, 58);
            toolStripButton1.Text = "         IMAP Gmail         ";
            toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click_1);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(6, 61);
            // 
            // toolStripSupport
            // 
            toolStripSupport.Image = (Image)resources.GetObject("toolStripSupport.Image");
            toolStripSupport.ImageScaling = ToolStripItemImageScaling.None;
            toolStripSupport.ImageTransparentColor = Color.Magenta;
            toolStripSupport.Name = "toolStripSupport";
            toolStripSupport.Size = new Size(113, 58);
            toolStripSupport.Text = "         Buy Now         ";
            toolStripSupport.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripSupport.Click += new EventHandler(toolStripButton3_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 61);
            // 
            // toolStripAboutUs
            // 
            toolStripAboutUs.Image = (Image)resources.GetObject("toolStripAboutUs.Image");
            toolStripAboutUs.ImageScaling = ToolStripItemImageScaling.None;
            toolStripAboutUs.ImageTransparentColor = Color.Magenta;
            toolStripAboutUs.Name = "toolStripAboutUs";
            toolStripAboutUs.Size = new Size(119, 58);
            toolStripAboutUs.Text = "         Activation         ";
            toolStripAboutUs.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripAboutUs.Click += new EventHandler(toolStripButton4_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 61);
            // 
            // toolStripExit
            // 
            toolStripExit.Image = (Image)resources.GetObject("toolStripExit.Image");
            toolStripExit.ImageScaling = ToolStripItemImageScaling.None;
            toolStripExit.ImageTransparentColor = Color.Magenta;
            toolStripExit.Name = "toolStripExit";
            toolStripExit.Size = new Size(84, 58);
            toolStripExit.Text = "         Exit         ";
            toolStripExit.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripExit.Click += new EventHandler(toolStripButton5_Click);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { progressBar1, toolStripStatusL1 });
            statusStrip1.Location = new Point(0, 677);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1049, 22);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // progressBar1
            // 
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(400, 16);
            // 
            // toolStripStatusL1
            // 
            toolStripStatusL1.ActiveLinkColor = Color.Transparent;
            toolStripStatusL1.BackColor = Color.Transparent;
            toolStripStatusL1.Name = "toolStripStatusL1";
            toolStripStatusL1.Size = new Size(72, 17);
            toolStripStatusL1.Text = "-------------";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new Point(6, 94);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(naviBar1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new Size(1037, 579);
            splitContainer1.SplitterDistance = 259;
            splitContainer1.TabIndex = 3;
            // 
            // naviBar1
            // 
            naviBar1.ActiveBand = naviBandMail;
            naviBar1.AutoScroll = true;
            naviBar1.BackColor = Color.White;
            naviBar1.ButtonHeight = 35;
            naviBar1.Controls.Add(naviBandMail);
            naviBar1.Controls.Add(naviBandJournal);
            naviBar1.Controls.Add(naviBandCalendar);
            naviBar1.Controls.Add(naviBandFolder);
            naviBar1.Controls.Add(naviBandTask);
            naviBar1.Controls.Add(naviBandContact);
            naviBar1.Controls.Add(naviBandNotes);
            naviBar1.Dock = DockStyle.Fill;
            naviBar1.HeaderHeight = 32;
            naviBar1.LayoutStyle = Guifreaks.NavigationBar.NaviLayoutStyle.Office2007Silver;
            naviBar1.Location = new Point(0, 0);
            naviBar1.MinimizedButtonWidth = 32;
            naviBar1.MinimizedPanelHeight = 35;
            naviBar1.Name = "naviBar1";
            naviBar1.ShowCollapseButton = false;
            naviBar1.Size = new Size(259, 579);
            naviBar1.TabIndex = 4;
            naviBar1.Text = "Folders";
            naviBar1.ActiveBandChanging += new Guifreaks.NavigationBar.NaviBandEventHandler(naviBar1_ActiveBandChanging);
            // 
            // naviBandMail.ClientArea
            // 
            naviBandMail.ClientArea.BackColor = SystemColors.ActiveCaption;
            naviBandMail.ClientArea.Controls.Add(treeViewMails);
            naviBandMail.ClientArea.Location = new Point(0, 0);
            naviBandMail.ClientArea.Name = "ClientArea";
            naviBandMail.ClientArea.Size = new Size(257, 504);
            naviBandMail.ClientArea.TabIndex = 0;
            naviBandMail.LargeImage = (Image)resources.GetObject("naviBandMail.LargeImage");
            naviBandMail.LayoutStyle = Guifreaks.NavigationBar.NaviLayoutStyle.Office2007Silver;
            naviBandMail.Location = new Point(1, 32);
            naviBandMail.Name = "naviBandMail";
            naviBandMail.Size = new Size(257, 504);
            naviBandMail.SmallImage = (Image)resources.GetObject("naviBandMail.SmallImage");
            naviBandMail.TabIndex = 1;
            naviBandMail.Text = "Mails";
            // 
            // treeViewMails
            // 
            treeViewMails.CheckBoxes = true;
            treeViewMails.Dock = DockStyle.Fill;
            treeViewMails.ImageIndex = 0;
            treeViewMails.ImageList = imageList1;
            treeViewMails.Location = new Point(0, 0);
            treeViewMails.Name = "treeViewMails";
            treeViewMails.SelectedImageIndex = 0;
            treeViewMails.Size = new Size(257, 504);
            treeViewMails.TabIndex = 18;
            treeViewMails.AfterCheck += new TreeViewEventHandler(treeViewMails_AfterCheck);
            treeViewMails.AfterSelect += new TreeViewEventHandler(treeViewMails_AfterSelect);
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "openfolder.png");
            imageList1.Images.SetKeyName(1, "folder-close.png");
            imageList1.Images.SetKeyName(2, "INBOX.ico");
            imageList1.Images.SetKeyName(3, "CALENDAR.ico");
            imageList1.Images.SetKeyName(4, "CONTACTS.ico");
            imageList1.Images.SetKeyName(5, "DELETED.ico");
            imageList1.Images.SetKeyName(6, "DRAFT.ico");
            imageList1.Images.SetKeyName(7, "JOURNAL.ico");
            imageList1.Images.SetKeyName(8, "JUNKMAIL.ico");
            imageList1.Images.SetKeyName(9, "NOTES.ico");
            imageList1.Images.SetKeyName(10, "OUTBOX.ico");
            imageList1.Images.SetKeyName(11, "SEARCH.ico");
            imageList1.Images.SetKeyName(12, "SENTITEM.ico");
            imageList1.Images.SetKeyName(13, "TASK.ico");
            imageList1.Images.SetKeyName(14, "file icon.png");
            // 
            // naviBandJournal.ClientArea
            // 
            naviBandJournal.ClientArea.Controls.Add(treeViewJournal);
            naviBandJournal.ClientArea.Location = new Point(0, 0);
            naviBandJournal.ClientArea.Name = "ClientArea";
            naviBandJournal.ClientArea.Size = new Size(257, 504);
            naviBandJournal.ClientArea.TabIndex = 0;
            naviBandJournal.LargeImage = (Image)resources.GetObject("naviBandJournal.LargeImage");
            naviBandJournal.LayoutStyle = Guifreaks.NavigationBar.NaviLayoutStyle.Office2007Silver;
            naviBandJournal.Location = new Point(1, 32);
            naviBandJournal.Name = "naviBandJournal";
            naviBandJournal.Size = new Size(257, 504);
            naviBandJournal.SmallImage = (Image)resources.GetObject("naviBandJournal.SmallImage");
            naviBandJournal.TabIndex = 14;
            naviBandJournal.Text = "Journal";
            // 
            // treeViewJournal
            // 
            treeViewJournal.CheckBoxes = true;
            treeViewJournal.Dock = DockStyle.Fill;
            treeViewJournal.ImageIndex = 0;
            treeViewJournal.ImageList = imageList1;
            treeViewJournal.Location = new Point(0, 0);
            treeViewJournal.Name = "treeViewJournal";
            treeViewJournal.SelectedImageIndex = 0;
            treeViewJournal.Size = new Size(257, 504);
            treeViewJournal.TabIndex = 18;
            treeViewJournal.AfterCheck += new TreeViewEventHandler(treeViewJournal_AfterCheck);
            treeViewJournal.AfterSelect += new TreeViewEventHandler(treeViewJournal_AfterSelect);
            // 
            // naviBandCalendar.ClientArea
            // 
            naviBandCalendar.ClientArea.Controls.Add(treeViewCalendar);
            naviBandCalendar.ClientArea.Location = new Point(0, 0);
            naviBandCalendar.ClientArea.Name = "ClientArea";
            naviBandCalendar.ClientArea.Size = new Size(257, 504);
            naviBandCalendar.ClientArea.TabIndex = 0;
            naviBandCalendar.LargeImage = (Image)resources.GetObject("naviBandCalendar.LargeImage");
            naviBandCalendar.LayoutStyle = Guifreaks.NavigationBar.NaviLayoutStyle.Office2007Silver;
            naviBandCalendar.Location = new Point(1, 32);
            naviBandCalendar.Name = "naviBandCalendar";
            naviBandCalendar.Size = new Size(257, 504);
            naviBandCalendar.SmallImage = (Image)resources.GetObject("naviBandCalendar.SmallImage");
            naviBandCalendar.TabIndex = 3;
            naviBandCalendar.Text = "Calendar";
            // 
            // treeViewCalendar
            // 
            treeViewCalendar.CheckBoxes = true;
            treeViewCalendar.Dock = DockStyle.Fill;
            treeViewCalendar.ImageIndex = 0;
            treeViewCalendar.ImageList = imageList1;
            treeViewCalendar.Location = new Point(0, 0);
            treeViewCalendar.Name = "treeViewCalendar";
            treeViewCalendar.SelectedImageIndex = 0;
            treeViewCalendar.Size = new Size(257, 504);
            treeViewCalendar.TabIndex = 18;
            treeViewCalendar.AfterCheck += new TreeViewEventHandler(treeViewCalendar_AfterCheck);
            treeViewCalendar.AfterSelect += new TreeViewEventHandler(treeViewCalendar_AfterSelect);
            // 
            // naviBandFolder.ClientArea
            // 
            naviBandFolder.ClientArea.Controls.Add(treeView1);
            naviBandFolder.ClientArea.Location = new Point(0, 0);
            naviBandFolder.ClientArea.Name = "ClientArea";
            naviBandFolder.ClientArea.Size = new Size(257, 504);
            naviBandFolder.ClientArea.TabIndex = 0;
            naviBandFolder.LargeImage = (Image)resources.GetObject("naviBandFolder.LargeImage");
            naviBandFolder.LayoutStyle = Guifreaks.NavigationBar.NaviLayoutStyle.Office2007Silver;
            naviBandFolder.Location = new Point(1, 32);
            naviBandFolder.Name = "naviBandFolder";
            naviBandFolder.Size = new Size(257, 504);
            naviBandFolder.SmallImage = (Image)resources.GetObject("naviBandFolder.SmallImage");
            naviBandFolder.TabIndex = 0;
            naviBandFolder.Text = "Folders";
            // 
            // treeView1
            // 
            treeView1.BackColor = Color.White;
            treeView1.BorderStyle = BorderStyle.None;
            treeView1.CheckBoxes = true;
            treeView1.Dock = DockStyle.Fill;
            treeView1.ImageIndex = 0;
            treeView1.ImageList = imageList1;
            treeView1.Location = new Point(0, 0);
            treeView1.Name = "treeView1";
            treeView1.SelectedImageIndex = 0;
            treeView1.Size = new Size(257, 504);
            treeView1.TabIndex = 0;
            treeView1.AfterCheck += new TreeViewEventHandler(treeView1_AfterCheck);
            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
            // 
            // naviBandTask.ClientArea
            // 
            naviBandTask.ClientArea.Controls.Add(treeViewTask);
            naviBandTask.ClientArea.Location = new Point(0, 0);
            naviBandTask.ClientArea.Name = "ClientArea";
            naviBandTask.ClientArea.Size = new Size(257, 504);
            naviBandTask.ClientArea.TabIndex = 0;
            naviBandTask.LargeImage = (Image)resources.GetObject("naviBandTask.LargeImage");
            naviBandTask.LayoutStyle = Guifreaks.NavigationBar.NaviLayoutStyle.Office2007Silver;
            naviBandTask.Location = new Point(1, 32);
            naviBandTask.Name = "naviBandTask";
            naviBandTask.Size = new Size(257, 504);
            naviBandTask.SmallImage = (Image)resources.GetObject("naviBandTask.SmallImage");
            naviBandTask.TabIndex = 5;
            naviBandTask.Text = "Task";
            // 
            // treeViewTask
            // 
            treeViewTask.CheckBoxes = true;
            treeViewTask.Dock = DockStyle.Fill;
            treeViewTask.ImageIndex = 0;
            treeViewTask.ImageList = imageList1;
            treeViewTask.Location = new Point(0, 0);
            treeViewTask.Name = "treeViewTask";
            treeViewTask.SelectedImageIndex = 0;
            treeViewTask.Size = new Size(257, 504);
            treeViewTask.TabIndex = 18;
            treeViewTask.AfterCheck += new TreeViewEventHandler(treeViewTask_AfterCheck);
            treeViewTask.AfterSelect += new TreeViewEventHandler(treeViewTask_AfterSelect);
            // 
            // naviBandContact.ClientArea
            // 
            naviBandContact.ClientArea.Controls.Add(treeViewContact);
            naviBandContact.ClientArea.Location = new Point(0, 0);
            naviBandContact.ClientArea.Name = "ClientArea";
            naviBandContact.ClientArea.Size = new Size(257, 504);
            naviBandContact.ClientArea.TabIndex = 0;
            naviBandContact.LargeImage = (Image)resources.GetObject("naviBandContact.LargeImage");
            naviBandContact.LayoutStyle = Guifreaks.NavigationBar.NaviLayoutStyle.Office2007Silver;
            naviBandContact.Location = new Point(1, 32);
            naviBandContact.Name = "naviBandContact";
            naviBandContact.Size = new Size(257, 504);
            naviBandContact.SmallImage = (Image)resources.GetObject("naviBandContact.SmallImage");
            naviBandContact.TabIndex = 2;
            naviBandContact.Text = "Contact";
            naviBandContact.Click += new EventHandler(naviBandContact_Click);
            // 
            // treeViewContact
            // 
            treeViewContact.CheckBoxes = true;
            treeViewContact.Dock = DockStyle.Fill;
            treeViewContact.ImageIndex = 0;
            treeViewContact.ImageList = imageList1;
            treeViewContact.Location = new Point(0, 0);
            treeViewContact.Name = "treeViewContact";
            treeViewContact.SelectedImageIndex = 0;
            treeViewContact.Size = new Size(257, 504);
            treeViewContact.TabIndex = 18;
            treeViewContact.AfterCheck += new TreeViewEventHandler(treeViewContact_AfterCheck);
            treeViewContact.AfterSelect += new TreeViewEventHandler(treeViewContact_AfterSelect);
            // 
            // naviBandNotes.ClientArea
            // 
            naviBandNotes.ClientArea.Controls.Add(treeViewNotes);
            naviBandNotes.ClientArea.Location = new Point(0, 0);
            naviBandNotes.ClientArea.Name = "ClientArea";
            naviBandNotes.ClientArea.Size = new Size(257, 504);
            naviBandNotes.ClientArea.TabIndex = 0;
            naviBandNotes.LargeImage = (Image)resources.GetObject("naviBandNotes.LargeImage");
            naviBandNotes.LayoutStyle = Guifreaks.NavigationBar.NaviLayoutStyle.Office2007Silver;
            naviBandNotes.Location = new Point(1, 32);
            naviBandNotes.Name = "naviBandNotes";
            naviBandNotes.Size = new Size(257, 504);
            naviBandNotes.SmallImage = (Image)resources.GetObject("naviBandNotes.SmallImage");
            naviBandNotes.TabIndex = 4;
            naviBandNotes.Text = "Notes";
            // 
            // treeViewNotes
            // 
            treeViewNotes.CheckBoxes = true;
            treeViewNotes.Dock = DockStyle.Fill;
            treeViewNotes.ImageIndex = 0;
            treeViewNotes.ImageList = imageList1;
            treeViewNotes.Location = new Point(0, 0);
            treeViewNotes.Name = "treeViewNotes";
            treeViewNotes.SelectedImageIndex = 0;
            treeViewNotes.Size = new Size(257, 504);
            treeViewNotes.TabIndex = 18;
            treeViewNotes.AfterCheck += new TreeViewEventHandler(treeViewNotes_AfterCheck);
            treeViewNotes.AfterSelect += new TreeViewEventHandler(treeViewNotes_AfterSelect);
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(fastObjectListView1);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.BackColor = SystemColors.ButtonFace;
            splitContainer2.Panel2.Controls.Add(tabControl1);
            splitContainer2.Panel2.Controls.Add(panel5);
            splitContainer2.Panel2.Controls.Add(textBoxszDate);
            splitContainer2.Panel2.Controls.Add(textBoxszCc);
            splitContainer2.Panel2.Controls.Add(textBoxszTo);
            splitContainer2.Panel2.Controls.Add(textBoxszSubject);
            splitContainer2.Panel2.Controls.Add(textBoxszFrom);
            splitContainer2.Panel2.Controls.Add(MailDate);
            splitContainer2.Panel2.Controls.Add(MailCc);
            splitContainer2.Panel2.Controls.Add(MailTo);
            splitContainer2.Panel2.Controls.Add(MailSubject);
            splitContainer2.Panel2.Controls.Add(MailFrom);
            splitContainer2.Size = new Size(774, 579);
            splitContainer2.SplitterDistance = 253;
            splitContainer2.TabIndex = 0;
            // 
            // fastObjectListView1
            // 
            fastObjectListView1.AllColumns.Add(olvColumn1);
            fastObjectListView1.AllColumns.Add(Att1);
            fastObjectListView1.AllColumns.Add(olvColumnMessageType);
            fastObjectListView1.AllColumns.Add(olvColumnFrom);
            fastObjectListView1.AllColumns.Add(olvColumnSubject);
            fastObjectListView1.AllColumns.Add(olvColumnDate);
            fastObjectListView1.AllowColumnReorder = true;
            fastObjectListView1.AllowDrop = true;
            fastObjectListView1.AlternateRowBackColor = Color.MintCream;
            fastObjectListView1.BackColor = Color.White;
            fastObjectListView1.BorderStyle = BorderStyle.None;
            fastObjectListView1.CellEditTabChangesRows = true;
            fastObjectListView1.CellEditUseWholeCell = false;
            fastObjectListView1.Columns.AddRange(new ColumnHeader[] { olvColumn1, Att1, olvColumnMessageType, olvColumnFrom, olvColumnSubject, olvColumnDate });
            fastObjectListView1.Cursor = Cursors.Default;
            fastObjectListView1.Dock = DockStyle.Fill;
            fastObjectListView1.FullRowSelect = true;
            fastObjectListView1.GridLines = true;
            fastObjectListView1.HeaderWordWrap = true;
            fastObjectListView1.HideSelection = false;
            fastObjectListView1.IncludeColumnHeadersInCopy = true;
            fastObjectListView1.LargeImageList = imageList2;
            fastObjectListView1.Location = new Point(0, 0);
            fastObjectListView1.Name = "fastObjectListView1";
            fastObjectListView1.RowHeight = 20;
            fastObjectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            fastObjectListView1.ShowGroups = false;
            fastObjectListView1.ShowImagesOnSubItems = true;
            fastObjectListView1.Size = new Size(772, 251);
            fastObjectListView1.SmallImageList = imageList2;
            fastObjectListView1.StateImageList = imageList2;
            fastObjectListView1.TabIndex = 0;
            fastObjectListView1.UseCompatibleStateImageBehavior = false;
            fastObjectListView1.UseSubItemCheckBoxes = true;
            fastObjectListView1.View = View.Details;
            fastObjectListView1.VirtualMode = true;
            fastObjectListView1.SelectedIndexChanged += new EventHandler(fastObjectListView1_SelectedIndexChanged);
            // 
            // olvColumn1
            // 
            olvColumn1.AspectName = "";
            olvColumn1.MaximumWidth = 1;
            olvColumn1.Text = " ";
            olvColumn1.Width = 1;
            // 
            // Att1
            // 
            Att1.AspectName = "";
            Att1.HeaderImageKey = "Attachment";
            Att1.ImageAspectName = "";
            Att1.MaximumWidth = 80;
            Att1.Text = "";
            Att1.ToolTipText = "Attachment";
            Att1.Width = 80;
            // 
            // olvColumnMessageType
            // 
            olvColumnMessageType.AspectName = "";
            olvColumnMessageType.HeaderImageKey = "Unread";
            olvColumnMessageType.MaximumWidth = 90;
            olvColumnMessageType.Text = "";
            olvColumnMessageType.Width = 90;
            // 
            // olvColumnFrom
            // 
            olvColumnFrom.AspectName = "szFrom";
            olvColumnFrom.Text = "From";
            olvColumnFrom.Width = 209;
            // 
            // olvColumnSubject
            // 
            olvColumnSubject.AspectName = "szSubject";
            olvColumnSubject.FillsFreeSpace = true;
            olvColumnSubject.Text = "Subject";
            olvColumnSubject.Width = 277;
            // 
            // olvColumnDate
            // 
            olvColumnDate.AspectName = "szDate";
            olvColumnDate.Text = "Date";
            olvColumnDate.Width = 200;
            // 
            // imageList2
            // 
            imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
            imageList2.TransparentColor = Color.Transparent;
            imageList2.Images.SetKeyName(0, "UnRead");
            imageList2.Images.SetKeyName(1, "Read");
            imageList2.Images.SetKeyName(2, "Attachment");
            imageList2.Images.SetKeyName(3, "cal");
            imageList2.Images.SetKeyName(4, "con");
            imageList2.Images.SetKeyName(5, "jou");
            imageList2.Images.SetKeyName(6, "not");
            imageList2.Images.SetKeyName(7, "task");
            // 
            // tabControl1
            // 
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(tabPageMailPreview);
            tabControl1.Controls.Add(tabPageMailAttachment);
            tabControl1.Location = new Point(-1, 77);
            tabControl1.Name = "tabControl1";
            tabControl1.Padding = new Point(12, 5);
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(773, 230);
            tabControl1.TabIndex = 17;
            // 
            // tabPageMailPreview
            // 
            tabPageMailPreview.Controls.Add(webBrowser1);
            tabPageMailPreview.Location = new Point(4, 26);
            tabPageMailPreview.Name = "tabPageMailPreview";
            tabPageMailPreview.Padding = new Padding(2);
            tabPageMailPreview.Size = new Size(765, 200);
            tabPageMailPreview.TabIndex = 0;
            tabPageMailPreview.Text = "             Mail Preview           ";
            tabPageMailPreview.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new Point(2, 2);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new Size(761, 196);
            webBrowser1.TabIndex = 2;
            // 
            // tabPageMailAttachment
            // 
            tabPageMailAttachment.Controls.Add(listView1);
            tabPageMailAttachment.Location = new Point(4, 26);
            tabPageMailAttachment.Name = "tabPageMailAttachment";
            tabPageMailAttachment.Padding = new Padding(3);
            tabPageMailAttachment.Size = new Size(713, 200);
            tabPageMailAttachment.TabIndex = 1;
            tabPageMailAttachment.Text = "          Attachments            ";
            tabPageMailAttachment.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            listView1.BackColor = Color.White;
            listView1.BorderStyle = BorderStyle.None;
            listView1.Dock = DockStyle.Fill;
            listView1.HideSelection = false;
            listView1.Location = new Point(3, 3);
            listView1.Name = "listView1";
            listView1.Size = new Size(707, 194);
            listView1.TabIndex = 9;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
            // 
            // panel5
            // 
            panel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel5.BackColor = SystemColors.ActiveCaption;
            panel5.Location = new Point(0, 76);
            panel5.Name = "panel5";
            panel5.Size = new Size(772, 1);
            panel5.TabIndex = 16;
            // 
            // textBoxszDate
            // 
            textBoxszDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            textBoxszDate.BackColor = SystemColors.ButtonFace;
            textBoxszDate.BorderStyle = BorderStyle.None;
            textBoxszDate.Enabled = false;
            textBoxszDate.Location = new Point(457, 9);
            textBoxszDate.Name = "textBoxszDate";
            textBoxszDate.Size = new Size(309, 13);
            textBoxszDate.TabIndex = 14;
            textBoxszDate.Text = "---------------";
            // 
            // textBoxszCc
            // 
            textBoxszCc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            textBoxszCc.BackColor = SystemColors.ButtonFace;
            textBoxszCc.BorderStyle = BorderStyle.None;
            textBoxszCc.Enabled = false;
            textBoxszCc.Location = new Point(454, 32);
            textBoxszCc.Name = "textBoxszCc";
            textBoxszCc.Size = new Size(312, 13);
            textBoxszCc.TabIndex = 13;
            textBoxszCc.Text = "---------------";
            // 
            // textBoxszTo
            // 
            textBoxszTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxszTo.BackColor = SystemColors.ButtonFace;
            textBoxszTo.BorderStyle = BorderStyle.None;
            textBoxszTo.Enabled = false;
            textBoxszTo.Location = new Point(56, 52);
            textBoxszTo.Name = "textBoxszTo";
            textBoxszTo.Size = new Size(337, 13);
            textBoxszTo.TabIndex = 12;
            textBoxszTo.Text = "---------------";
            // 
            // textBoxszSubject
            // 
            textBoxszSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxszSubject.BackColor = SystemColors.ButtonFace;
            textBoxszSubject.BorderStyle = BorderStyle.None;
            textBoxszSubject.Enabled = false;
            textBoxszSubject.Location = new Point(56, 26);
            textBoxszSubject.Name = "textBoxszSubject";
            textBoxszSubject.Size = new Size(315, 13);
            textBoxszSubject.TabIndex = 11;
            textBoxszSubject.Text = "---------------";
            // 
            // textBoxszFrom
            // 
            textBoxszFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxszFrom.BackColor = SystemColors.ButtonFace;
            textBoxszFrom.BorderStyle = BorderStyle.None;
            textBoxszFrom.Enabled = false;
            textBoxszFrom.Location = new Point(56, 6);
            textBoxszFrom.Name = "textBoxszFrom";
            textBoxszFrom.Size = new Size(313, 13);
            textBoxszFrom.TabIndex = 10;
            textBoxszFrom.Text = "---------------";
            // 
            // MailDate
            // 
            MailDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MailDate.AutoSize = true;
            MailDate.Location = new Point(412, 8);
            MailDate.Name = "MailDate";
            MailDate.Size = new Size(39, 13);
            MailDate.TabIndex = 8;
            MailDate.Text = "Date : ";
            // 
            // MailCc
            // 
            MailCc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MailCc.AutoSize = true;
            MailCc.Location = new Point(412, 32);
            MailCc.Name = "MailCc";
            MailCc.Size = new Size(29, 13);
            MailCc.TabIndex = 7;
            MailCc.Text = "Cc : ";
            // 
            // MailTo
            // 
            MailTo.AutoSize = true;
            MailTo.Location = new Point(5, 52);
            MailTo.Name = "MailTo";
            MailTo.Size = new Size(29, 13);
            MailTo.TabIndex = 6;
            MailTo.Text = "To : ";
            // 
            // MailSubject
            // 
            MailSubject.AutoSize = true;
            MailSubject.Location = new Point(4, 26);
            MailSubject.Name = "MailSubject";
            MailSubject.Size = new Size(52, 13);
            MailSubject.TabIndex = 5;
            MailSubject.Text = "Subject : ";
            // 
            // MailFrom
            // 
            MailFrom.AutoSize = true;
            MailFrom.Location = new Point(5, 4);
            MailFrom.Name = "MailFrom";
            MailFrom.Size = new Size(39, 13);
            MailFrom.TabIndex = 4;
            MailFrom.Text = "From : ";
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(822, 33);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(214, 55);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            // 
            // GarneVex
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1049, 699);
            Controls.Add(pictureBox1);
            Controls.Add(splitContainer1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            ForeColor = Color.Black;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            Name = "GarneVex";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ELBETIX PST to MBOX Converter";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(GarneVex_Load);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)naviBar1).EndInit();
            naviBar1.ResumeLayout(false);
            naviBandMail.ClientArea.ResumeLayout(false);
            naviBandMail.ResumeLayout(false);
            naviBandJournal.ClientArea.ResumeLayout(false);
            naviBandJournal.ResumeLayout(false);
            naviBandCalendar.ClientArea.ResumeLayout(false);
            naviBandCalendar.ResumeLayout(false);
            naviBandFolder.ClientArea.ResumeLayout(false);
            naviBandFolder.ResumeLayout(false);
            naviBandTask.ClientArea.ResumeLayout(false);
            naviBandTask.ResumeLayout(false);
            naviBandContact.ClientArea.ResumeLayout(false);
            naviBandContact.ResumeLayout(false);
            naviBandNotes.ClientArea.ResumeLayout(false);
            naviBandNotes.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fastObjectListView1).EndInit();
            tabControl1.ResumeLayout(false);
            tabPageMailPreview.ResumeLayout(false);
            tabPageMailAttachment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Along with the designer's components, this disposes the open PST store, which the form
        /// owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && pst != null)
            {
                pst.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container for the image lists and navigation bar parts built with components as their
        /// owner; Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal MenuStrip menuStrip1;
        internal ToolStripMenuItem MainMenuFile;
        internal ToolStripMenuItem MainMenuOpen;
        internal ToolStripMenuItem MainExportMailbox;
        internal ToolStripMenuItem MainExit;
        internal ToolStripMenuItem MainHelp;
        internal ToolStripMenuItem MainAboutUs;
        internal ToolStrip toolStrip1;
        internal ToolStripButton toolStripOpen;
        internal ToolStripSeparator toolStripSeparator1;
        internal ToolStripButton toolStripConvert;
        internal ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton toolStripOffice365;
        internal ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// This is the Gmail upload button; the handler named toolStripButton1_Click belongs to
        /// toolStripOpen.
        /// </summary>
        internal ToolStripButton toolStripButton1;
        internal ToolStripSeparator toolStripSeparator6;
        internal ToolStripButton toolStripSupport;
        internal ToolStripSeparator toolStripSeparator3;
        internal ToolStripButton toolStripAboutUs;
        internal ToolStripSeparator toolStripSeparator4;
        internal ToolStripButton toolStripExit;
        internal StatusStrip statusStrip1;
        /// <summary>
        /// Shared by loading, export and upload; each one resets Value before it starts.
        /// </summary>
        internal ToolStripProgressBar progressBar1;
        internal ToolStripStatusLabel toolStripStatusL1;
        internal SplitContainer splitContainer1;
        internal Guifreaks.NavigationBar.NaviBar naviBar1;
        internal Guifreaks.NavigationBar.NaviBand naviBandMail;
        internal TreeView treeViewMails;
        internal ImageList imageList1;
        internal Guifreaks.NavigationBar.NaviBand naviBandJournal;
        internal TreeView treeViewJournal;
        internal Guifreaks.NavigationBar.NaviBand naviBandCalendar;
        internal TreeView treeViewCalendar;
        internal Guifreaks.NavigationBar.NaviBand naviBandFolder;
        internal TreeView treeView1;
        internal Guifreaks.NavigationBar.NaviBand naviBandTask;
        internal TreeView treeViewTask;
        internal Guifreaks.NavigationBar.NaviBand naviBandContact;
        internal TreeView treeViewContact;
        internal Guifreaks.NavigationBar.NaviBand naviBandNotes;
        internal TreeView treeViewNotes;
        internal SplitContainer splitContainer2;
        /// <summary>
        /// A virtual list of MailItem rows. The From, Subject and Date columns read szFrom,
        /// szSubject and szDate.
        /// </summary>
        internal FastObjectListView fastObjectListView1;
        /// <summary>
        /// Width and MaximumWidth of 1 keep this column all but invisible.
        /// </summary>
        internal OLVColumn olvColumn1;
        internal OLVColumn Att1;
        internal OLVColumn olvColumnMessageType;
        internal OLVColumn olvColumnFrom;
        internal OLVColumn olvColumnSubject;
        internal OLVColumn olvColumnDate;
        internal ImageList imageList2;
        internal TabControl tabControl1;
        internal TabPage tabPageMailPreview;
        internal WebBrowser webBrowser1;
        internal TabPage tabPageMailAttachment;
        internal ListView listView1;
        internal Panel panel5;
        internal TextBox textBoxszDate;
        internal TextBox textBoxszCc;
        internal TextBox textBoxszTo;
        internal TextBox textBoxszSubject;
        internal TextBox textBoxszFrom;
        internal Label MailDate;
        internal Label MailCc;
        internal Label MailTo;
        internal Label MailSubject;
        internal Label MailFrom;
        internal PictureBox pictureBox1;
    }
}
