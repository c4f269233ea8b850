/*
 * Downloads one archive from a base address into the current directory and, if the download ends
 * without error, extracts its entries under that same directory. Start calls DownloadUpdateFiles,
 * which blocks until the WebClient finishes. The client's progress events are passed on as
 * percentages through ProgressEvent, and its completion event starts extraction. succeed is set
 * when the download has no error and is reset if extraction throws. A null progress value is
 * raised just before extraction begins, so listeners can switch away from a percentage display.
 */
using System;
using System.IO.Compression;

namespace updatelibrary
{
    public class Downloader
    {
      /// <summary>
      /// Holds the client most recently created by DownloadUpdateFiles.
      /// </summary>
      private System.Net.WebClient curretnclient;

        /// <summary>
        /// Receives a percentage from 0 to 100 while downloading, or null once extraction starts.
        /// </summary>
        public delegate void ProgressDelegate(int? yuzde);

        public event ProgressDelegate ProgressEvent;

        public bool succeed = false;
        /// <summary>
        /// Only stores the two values; nothing is downloaded until Start is called.
        /// </summary>
        public Downloader(string datafile,string updatedirectory)
        {

            DataFile = datafile;
            UpdateDirectory = updatedirectory;
        }
          
        public string DataFile { get; set; }

        public string UpdateDirectory { get; set; }

        private void WriteProgress(int? str)
        {
            // With no subscribers, raising is skipped, so progress reports are simply dropped.
            if (ProgressEvent != null)
            {
                ProgressEvent(str);
                
            }
        }

        public void Start()
        {

            DownloadUpdateFiles();

        }
        private void DownloadUpdateFiles()
        {
           
          string downloadingFile = DataFile;

            System.Net.WebClient client = new System.Net.WebClient();

            curretnclient = client;

            // Plain concatenation, so UpdateDirectory must end with "/", e.g. a base ending in "/"
            // plus "data.zip". DataFile is also the local target path, relative to the current
            // directory.
            string url = UpdateDirectory + downloadingFile;
            client.DownloadFileCompleted += Client_DownloadFileCompleted;

            client.DownloadProgressChanged += client_DownloadProgressChanged;
            try
            {
                // Wait blocks the caller until the transfer ends. A failure surfaces as an
                // AggregateException and is caught here, so callers learn of it only through
                // succeed and the message box shown by the completion handler.
                client.DownloadFileTaskAsync(new Uri(url), downloadingFile).Wait();
            }
            catch (AggregateException)
            {
            }
            finally
            {
                client.Dispose();
            }
        }

        void client_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            WriteProgress(e.ProgressPercentage);
        }

        void Client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        
        {
            // Extraction runs only when the transfer reported no error; otherwise a message box is
            // shown and succeed stays false.
            if (e.Error == null)
            {
                succeed = true;
                updateapplication_new();
               
             
            }
            else
            {
                System.Windows.MessageBox.Show("Dosyalar indirilemedi. Antivirüs programını kapatıp tekrar deneyin. Internet bağlantınızı kontrol edin. ");
             
            }
        }

        private void updateapplication_new()
        {

            WriteProgress(null);

            try
            {



                using (System.IO.Compression.ZipArchive zipArchive = System.IO.Compression.ZipFile.Open(DataFile, System.IO.Compression.ZipArchiveMode.Read))
                {
                    foreach (System.IO.Compression.ZipArchiveEntry zipArchiveEntry in zipArchive.Entries)
                    {

                        // Entries named Thumbs.db are never written.
                        if (!zipArchiveEntry.Name.EndsWith("Thumbs.db"))
                        {
                            string entryPath = GetEntryPath(zipArchiveEntry.FullName);
                            // A null path means the entry would land outside the current
                            // directory, so it is skipped.
                            if (entryPath == null)
                            {
                                continue;
                            }
                            // Directory entries have an empty Name, so they are created rather
                            // than extracted.
                            if (string.IsNullOrEmpty(zipArchiveEntry.Name))
                            {
                                System.IO.Directory.CreateDirectory(entryPath);
                                continue;
                            }
                            // Passing true overwrites any existing file of the same name.
                            zipArchiveEntry.ExtractToFile(entryPath, true);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
             // Any extraction failure clears succeed, even if some entries were already written,
             // and the full exception text is shown.
             succeed = false;
             System.Windows.MessageBox.Show(ex.ToString());  
            }

        }

        /// <summary>
        /// Resolves an entry name against the current directory, with a trailing separator added.
        /// It returns null when the result falls outside that directory. With root C:\app\,
        /// "lib/a.dll" gives C:\app\lib\a.dll, while "../a.dll" gives C:\a.dll, which does not
        /// start with the root and so returns null. The second test also accepts an entry that
        /// resolves to the root itself.
        /// </summary>
        private static string GetEntryPath(string entryName)
        {
            string root = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory());
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                root += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(root, entryName));
            if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) && !string.Equals(fullPath + System.IO.Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return fullPath;
        }

        /// <summary>
        /// Returns false only for names ending in Thumbs.db, matching the skip rule used during
        /// extraction.
        /// </summary>
        private bool üstüneyaz(string file)
        {

            if (file.EndsWith("Thumbs.db"))
            {

                return false;
            }

            return true;
        }



        void SetupEnd(IAsyncResult result)
        {

        }







    }
}
