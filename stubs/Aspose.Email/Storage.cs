// Stand-in for the paid Aspose.Email library's PST reading: Debian's pffexport exports the file to a temp
// folder, and the folders and items are read from its output. Only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        private static readonly string[] SystemFolders = { "Search Root", "IPM_COMMON_VIEWS", "SPAM Search Folder 2" };
        private string exportFolder;

        public FolderInfo RootFolder { get; private set; }

        public static PersonalStorage FromFile(string path)
        {
            string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            ProcessStartInfo info = new ProcessStartInfo("pffexport", "-q -f all -t \"" + target + "\" \"" + path + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            PersonalStorage storage = new PersonalStorage();
            storage.exportFolder = target + ".export";
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    storage.Dispose();
                    throw new InvalidDataException(path + " can't be read as a PST file." + Environment.NewLine + output.Trim());
                }
            }
            storage.RootFolder = new FolderInfo(Directory.GetDirectories(storage.exportFolder).First(d => !SystemFolders.Contains(Path.GetFileName(d))));
            return storage;
        }

        public void Dispose()
        {
            if (Directory.Exists(exportFolder))
            {
                Directory.Delete(exportFolder, true);
            }
        }
    }

    public class FolderInfo
    {
        private readonly string path;

        internal FolderInfo(string path)
        {
            this.path = path;
        }

        public string DisplayName
        {
            get { return Path.GetFileName(path); }
        }

        public string ContainerClass
        {
            get
            {
                MapiMessage first = EnumerateMapiMessages().FirstOrDefault();
                // The class is guessed from the first item, and an empty folder gives IPF.Note.
                // Aspose.Email reads the folder's own container class instead.
                return first == null ? "IPF.Note" : "IPF" + first.MessageClass.Substring(3).Replace("Activity", "Journal");
            }
        }

        public List<FolderInfo> GetSubFolders()
        {
            return Directory.GetDirectories(path).Where(d => !MapiMessage.IsItem(d)).OrderBy(d => d).Select(d => new FolderInfo(d)).ToList();
        }

        public IEnumerable<MapiMessage> EnumerateMapiMessages()
        {
            return Directory.GetDirectories(path).Where(MapiMessage.IsItem).OrderBy(d => d).Select(d => new MapiMessage(d));
        }
    }
}
