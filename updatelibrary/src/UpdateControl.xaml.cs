/*
 * Runs the update inside a WPF user control. After a delay, startupdate checks that none of the
 * processes in ApplicationControlname are running. It then downloads each archive whose local copy
 * differs from the server and extracts every archive recorded in the persisted downloadedfiles
 * setting. Names are added to that setting before their download starts and are cleared only after
 * every archive is extracted, so an interrupted run leaves them to be extracted on the next run.
 * Extraction runs on a worker thread, and every UI change from there goes through the Dispatcher.
 * When it finishes, the application shuts down and optionally starts OpenApplicationAfterUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;



namespace updatelibrary
{
    /// <summary>
    /// Interaction logic for UpdateControl.xaml
    /// </summary>
    public partial class UpdateControl : UserControl
    {
        /// <summary>
        /// Moves from Download to Install after a successful download, or to DownloadError when the
        /// download throws.
        /// </summary>
        public StepType CurrentStep = StepType.Download;

        private downloadcontrol currentprogcontrol;

        /// <summary>
        /// When true, one mkl archive is added to the download list.
        /// </summary>
        public bool isdownloadmkl = true;

        /// <summary>
        /// Paths deleted before any archive is extracted; null skips deletion.
        /// </summary>
        public string[] DeleteFileList;

        public string webfolder = "https://updates.example/app/update46/";

        /// <summary>
        /// Process names that must not be running for the update to proceed.
        /// </summary>
        public string[] ApplicationControlname = new string[] { "stasteel"};

        /// <summary>
        /// Program started after extraction; when null, the application only shuts down.
        /// </summary>
        public string OpenApplicationAfterUpdate;

        /// <summary>
        /// Set by ControlUpdateProblem: false while a listed process is running, otherwise true.
        /// </summary>
        public bool iscontinue = true;

        public UpdateControl()
        {
            InitializeComponent();



        }


        /// <summary>
        /// async void, so callers cannot await completion. Download and install each sit behind
        /// their own process check, and install is reached only when CurrentStep has become
        /// Install.
        /// </summary>
        public async void startupdate()
        {
            // Waits four seconds before the first process check.
            await Task.Delay(4000);

            if (!ControlUpdateProblem())
               
            {
                if (CurrentStep == StepType.Download)
                {

                    CurrentStep = StepType.Download;

                    bool downloadResult;

                    try
                    {
                         // download returns true whenever it finishes normally. Any network or
                         // file error reaches the catch below instead.
                         downloadResult = await download();
                    }
                    catch (Exception)
                    {

                        currentprogcontrol.infotext.Text = "İndirmede sırasında hata oluştu..";
                        // Returning here means install is never attempted. The restart button is
                        // shown so the user can try again.
                        CurrentStep = StepType.DownloadError;

                        currentprogcontrol.button_restart.Visibility = System.Windows.Visibility.Visible;
                        return;
                    }
                    

                    if (downloadResult == true)
                    {

                        CurrentStep = StepType.Install;

                    }


                }

            }

            // The process scan runs again before install. If a process was found the first time,
            // this check still runs and rebuilds the error control.
            if (!ControlUpdateProblem())
            {

                if (CurrentStep == StepType.Install)
                {
                    // Not awaited, so startupdate returns while extraction is still running on a
                    // worker thread.
                    installasync();


                }


            }




        }


        /// <summary>
        /// Builds the list in a fixed order: database, images, devexpress, the optional mkl
        /// archive, components, maincomponents. That gives 5 entries, or 6 when isdownloadmkl is
        /// true.
        /// </summary>
        private WebFileInfo[] getdownloadfileslist()
        {
            List<WebFileInfo> fileList = new List<WebFileInfo>();

            WebFileInfo databasezip = WebFileInfo.CreateFromRoot(webfolder, "database.zip");

            fileList.Add(databasezip);


            WebFileInfo imagezip = WebFileInfo.CreateFromRoot(webfolder, "images.zip");

            fileList.Add(imagezip);

            WebFileInfo devexzip = WebFileInfo.CreateFromRoot(webfolder, "devexpress.zip");

            fileList.Add(devexzip);

            if (isdownloadmkl == true)
            {

           
                // The archive is chosen by whether the operating system is 64-bit, not by the
                // bitness of the current process.
                if (Environment.Is64BitOperatingSystem == true)
                {

                    WebFileInfo mklzip = WebFileInfo.CreateFromRoot(webfolder, "mkl64.zip");

                    fileList.Add(mklzip);



                }
                else
                {
                    WebFileInfo mklzip = WebFileInfo.CreateFromRoot(webfolder, "mkl32.zip");

                    fileList.Add(mklzip);

                }


            }







            WebFileInfo componentsZip = WebFileInfo.CreateFromRoot(webfolder, "components.zip");

            fileList.Add(componentsZip);

            WebFileInfo maincomponentsZip = WebFileInfo.CreateFromRoot(webfolder, "maincomponents.zip");

            fileList.Add(maincomponentsZip);

            return fileList.ToArray();
        }
        private async Task<bool> download()
        {
            // The setting can be null when it has never been saved, so it is created before use.
            if (Properties.Settings.Default.downloadedfiles == null)
            {
                Properties.Settings.Default.downloadedfiles = new System.Collections.Specialized.StringCollection();
            }


            currentprogcontrol = new downloadcontrol(this);

            this.contentcontrol.Content = currentprogcontrol;



            WebFileInfo[] downloadfiles = getdownloadfileslist();

            List<WebFileInfo> neededupdatefiles = new List<WebFileInfo>();


            foreach (WebFileInfo webfile in downloadfiles)
            {

                // Each check makes its own HTTP request, one file after another, before any
                // download begins.
                if (webfile.IsrequireUpdate())
                {
                    neededupdatefiles.Add(webfile);
                    // The name is recorded and saved before the download begins, so an interrupted
                    // run still lists the archive for install. The same name can be added again on
                    // later runs, which is why install removes duplicates.
                    Properties.Settings.Default.downloadedfiles.Add(webfile.LocalFileName);
                    Properties.Settings.Default.Save();

                }


            }


            WebFileInfo[] downloadlist = neededupdatefiles.ToArray();

            for (int i = 0; i < downloadlist.Length; i++)
            {
                // Shows, for example, "2/3". If no file needs updating, the loop does not run,
                // download still returns true, and install extracts whatever the setting already
                // holds.
                currentprogcontrol.infotext.Text = "İndirme paket " + (i + 1).ToString() + "/" + downloadlist.Length.ToString();

                System.Net.WebClient client = new System.Net.WebClient();

                client.DownloadFileCompleted += Client_DownloadFileCompleted;

                client.DownloadProgressChanged += Client_DownloadProgressChanged;

                try
                {
                    // Awaiting each file in turn keeps downloads sequential. An exception
                    // propagates to startupdate's catch after the client is disposed.
                    await client.DownloadFileTaskAsync(new Uri(downloadlist[i].WebAdress), downloadlist[i].LocalFileName);
                }
                finally
                {
                    client.Dispose();
                }

            }

            return true;





        }

        private void Client_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // The bar shows the current file's percentage and starts again for each file.
            currentprogcontrol.progress.Value = e.ProgressPercentage;
        }

        private void Client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
        }


      

        /// <summary>
        /// Runs install on the thread pool so the UI stays responsive. Any exception from it,
        /// including a failed delete or a corrupt archive, ends here with an error message and no
        /// shutdown.
        /// </summary>
        private async void installasync()
        {
            try
            {
                await Task.Run(() =>
                {
                    install();
                });
            }
            catch (Exception)
            {
                if (currentprogcontrol != null)
                {
                    currentprogcontrol.progress.IsIndeterminate = false;
                    currentprogcontrol.infotext.Text = "Dosyalar açılırken hata oluştu..";
                }
            }





        }

        private void install()
        {
            if (Properties.Settings.Default.downloadedfiles == null)
            {
                // With no recorded list, nothing is extracted and the application is not shut
                // down.
                return;

            }

            if (DeleteFileList != null)
            {

                foreach (string item in DeleteFileList)
                {

                    // A failure here throws out of install before any extraction.
                    System.IO.File.Delete(item);

                }
                 
            }


            System.Collections.Specialized.StringCollection filesection = Properties.Settings.Default.downloadedfiles;

            // Removes repeated names with an ordinal, case-sensitive comparison, so "images.zip"
            // recorded in two runs is extracted once.
            HashSet<string> installhas = new HashSet<string>();

            foreach (string item in filesection)
            {
                installhas.Add(item);

            }

            string[] installist = installhas.ToArray();


            // install runs off the UI thread, so the control is created and shown through the
            // Dispatcher.
            this.Dispatcher.Invoke(new Action(() =>
            {

                currentprogcontrol = new downloadcontrol(this);

                this.contentcontrol.Content = currentprogcontrol;

            }));

          




            for (int i = 0; i < installist.Length; i++)
            {
                // Invoke is synchronous, so the captured i is read before the loop advances. The
                // first pass shows "1/4" when there are four archives.
                this.Dispatcher.Invoke(new Action(() =>
                {

                    currentprogcontrol.infotext.Text = "Dosyalar açılıyor " + (i + 1).ToString() + "/" + installist.Length.ToString();
                    currentprogcontrol.progress.IsIndeterminate = true;

                }));

           
            



                // Recorded names are relative and are opened from the current directory, the same
                // root that GetEntryPath resolves against.
                using (System.IO.Compression.ZipArchive zipArchive = System.IO.Compression.ZipFile.Open(installist[i], System.IO.Compression.ZipArchiveMode.Read))
                {
                    foreach (System.IO.Compression.ZipArchiveEntry zipArchiveEntry in zipArchive.Entries)
                    {

                        if (!zipArchiveEntry.Name.EndsWith("Thumbs.db"))
                        {
                            string entryPath = GetEntryPath(zipArchiveEntry.FullName);
                            if (entryPath == null)
                            {
                                continue;
                            }
                            if (string.IsNullOrEmpty(zipArchiveEntry.Name))
                            {
                                System.IO.Directory.CreateDirectory(entryPath);
                                continue;
                            }
                            zipArchiveEntry.ExtractToFile(entryPath, true);
                        }
                    }

                }
            }

            // Reached only after every archive is extracted. An earlier exception leaves the list
            // saved for the next run.
            Properties.Settings.Default.downloadedfiles.Clear();
            Properties.Settings.Default.Save();


            if (OpenApplicationAfterUpdate != null)
            {
                Action action = new Action(() =>
                {

                    // Shutdown and Process.Start run in the same dispatcher call, so the new
                    // program is started after shutdown is requested.
                    System.Windows.Application.Current.Shutdown();

                    System.Diagnostics.Process.Start(OpenApplicationAfterUpdate);


                });

                this.Dispatcher.Invoke(action);
               
            }
            else
            {

            
            this.Dispatcher.Invoke(new Action(() =>
            {
                System.Windows.Application.Current.Shutdown();
            }));

            }



        }




        /// <summary>
        /// Same root check as in Downloader: null for entries that resolve outside the current
        /// directory, such as "../x.dll".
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
        /// Returns true when any listed process is running. In that case it sets iscontinue to
        /// false and replaces the content with an ErrorControl listing those processes; otherwise
        /// it sets iscontinue to true.
        /// </summary>
        private bool ControlUpdateProblem()
        {

            bool ret = false;

            List<System.Diagnostics.Process> processlist = new List<System.Diagnostics.Process>();

            foreach (string procesname in ApplicationControlname)
            {

                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(procesname);

                if (processes.Count() > 0)
                {

                    // Only the first matching process for each name is passed to the error
                    // control.
                    processlist.Add(processes[0]);

                    ret = true;
                }


            }

            if (ret == true)
            {
                iscontinue = false;

                ErrorControl error = new ErrorControl(this);

                error.adderrorprocess(processlist.ToArray());

                this.contentcontrol.Content = error;



            }
            else
            {
                iscontinue = true;
            }


            return ret;
        }







    } // class end

    /// <summary>
    /// Steps of startupdate; DownloadError is set only when download throws.
    /// </summary>
    public enum StepType
    {

        Download, Install,DownloadError
    }
}
