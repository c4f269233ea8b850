/*
 * Checks a server folder for newer versions of listed program files and installs them.
 * UpdateWorker turns name/file triples into Package records, asks the server for each file's ETag,
 * Last-Modified and length, and compares the ETag with the one saved in a tag file beside the
 * installed file. Call only queues a command; a 100 ms UI timer runs it, after which Status holds
 * the outcome and Finished fires. On UpdateMainProgram the worker shows the Updater form, whose
 * Update button starts a thread that downloads the packages and records their ETags in eTags.txt.
 * A one-second timer waits for that thread, then writes and runs a batch file that copies the
 * downloads into place, restarts the main program and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.Threading;

using System.Linq;

using Shell32;
using Timer = System.Windows.Forms.Timer;
using System.Runtime.CompilerServices;

namespace Genel
{

    public class Updater: Form
    {
        /// <summary>
        /// WebClient whose requests use a timeout given in seconds; the value is read each time a
        /// request is built, so raising it between retries affects the next attempt.
        /// </summary>
        public class WebClientWithTimeout: WebClient
        {
            /// <summary>
            /// Seconds, not milliseconds; StartDownload increases it before each attempt.
            /// </summary>
            public int Timeout;

            public WebClientWithTimeout( int Timeout )
            {
                this.Timeout = Timeout;
            }

            /// <summary>
            /// Converts Timeout from seconds to the milliseconds WebRequest expects, e.g. 31
            /// becomes 31000.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            protected override WebRequest GetWebRequest( Uri address )
            {
                WebRequest w = base.GetWebRequest( address );
                w.Timeout = Timeout * 1000;
                return w;
            }
        }

        /// <summary>
        /// Holds the package list for one update check and runs commands on it through a WinForms
        /// timer, so results arrive on the thread that owns the message loop.
        /// </summary>
        public class UpdateWorker
        {
            /// <summary>
            /// Used both as the request passed to Call and as the result left in Status; Check,
            /// UpdateMainProgram and anything else are handled differently by RunCommand.
            /// </summary>
            public enum Commands
            {
                NoActionNeed = 0,
                Check,
                WaitingResult,
                OperationComplete,
                CloseMainProgram4Update,
                UpdateMainProgram,
                AutoSelect,
                ServerError,
                IdleTimer,
                UpdateSkipped

            }

            /// <summary>
            /// Address of the update server, from the setting Genel/Updater/WebDomain.
            /// </summary>
            public static string WebDomain => GenelMain.Ayar( "Updater", "WebDomain", "https://www.tortevo.example/" );

            /// <summary>
            /// Both folders are built on WebDomain, so changing that setting moves package
            /// downloads and document uploads together.
            /// </summary>
            public static string UpdaterFolderWeb => WebDomain + @"lantavia/ekuygulamalar/";
            public static string DocumentFolderWeb => WebDomain + @"lantavia/dokuman/";

            public const string UpdaterExeName = "Updater.exe";
            public const string UpdaterZipName = "updater.zip";

            /// <summary>
            /// Relative path: joined with MainProgramDir in the constructor, but used bare in
            /// Package.LocalFile and in the batch script, where it resolves against the current or
            /// batch working directory.
            /// </summary>
            internal static string UpdateFolder = @"UpdateFiles\";

            internal static string DllName = "Genel.dll";

            internal static string UpdaterPathWeb => UpdaterFolderWeb + UpdaterExeName;

            internal static string UpdaterZipPathWeb => UpdaterFolderWeb + UpdaterZipName;

            internal static string GenelPathWeb => UpdaterFolderWeb + DllName;

            const int UseZip4Update = 2;

            /// <summary>
            /// Filled by the constructor from the executable's folder; the form reads them through
            /// its own properties.
            /// </summary>
            internal string LocalUpdateDir;
            internal string MainProgramDir;
            internal string LocalUpdateZipFile;
            internal string LocalUpdateProgram;
            internal string LocalGenelDll;
            internal string UpdaterID;

            public delegate void FinishDel( UpdateWorker upwrker );

            public event FinishDel Finished;

            FinishDel dg;

            /// <summary>
            /// Null when the server could not be reached while reading file properties; RunCommand
            /// then reports ServerError.
            /// </summary>
            internal List<Package> Packages;

            public string LastError = "";
            public string ErrorLog = "";

            /// <summary>
            /// Set once by the static constructor, before any instance constructor reads it.
            /// </summary>
            static string ExecutablePathUse;

            const string CommandCheckUpdates = "CheckUpdates";

            const string RunUpdates = "RunUpdates";

            public string StatusStr
            {
                [MethodImpl( MethodImplOptions.NoInlining )]
                get
                {
                    return Status.ToString();
                }
            }

            /// <summary>
            /// Written only through SetStatus; after a command runs it holds the outcome the caller
            /// should read in its Finished handler.
            /// </summary>
            public Commands Status = Commands.NoActionNeed;

            Timer usetimer;

            /// <summary>
            /// Reads as true; the setter ignores its value.
            /// </summary>
            public bool UseTimer4SameThread
            {
                [MethodImpl( MethodImplOptions.NoInlining )]
                get
                {
                    return true;
                }
                [MethodImpl( MethodImplOptions.NoInlining )]
                set
                {
                }
            }

            /// <summary>
            /// Runs once per Call: the timer is stopped and disposed first so the command is not
            /// repeated, then the queued Status is executed and Finished is raised with the new
            /// Status.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            private void UseTimer_Tick( object sender, EventArgs e )
            {
                usetimer.Stop();
                usetimer.Dispose();

                // Status must be captured here because RunCommand overwrites it with WaitingResult
                // before looking at its argument.
                timermessage = Status;

                RunCommand( new object[] { timermessage } );

                Finished?.Invoke( this );
            }

            Commands timermessage;

            /// <summary>
            /// PackNames is read in groups of three by Package.CreatePackages, which also contacts
            /// the server, so constructing a worker performs network requests.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            public UpdateWorker( params string[] PackNames )
            {
                MainProgramDir = Path.GetDirectoryName( ExecutablePathUse );
                LocalUpdateDir = Path.Combine( MainProgramDir, UpdateFolder );
                // Creates the UpdateFiles folder next to the executable so later downloads, logs
                // and eTags.txt have somewhere to go.
                Directory.CreateDirectory( LocalUpdateDir );

                Packages = Package.CreatePackages( PackNames, UpdaterID );

                // A null list means a WebException occurred while reading server file properties;
                // the message is copied to ErrorLog by RunCommand.
                if( Packages == null )
                    LastError = "Update Server Connection Error";
                else
                    LastError = "";
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            void SetStatus(Commands c)
            {
                Status = c;
            }

            /// <summary>
            /// Returns AutoSelect at once; the real result is only known in the Finished handler,
            /// after the 100 ms timer has ticked on this thread's message loop. Example:
            /// Call(Check) returns AutoSelect, then Status becomes UpdateMainProgram if any package
            /// needs an update, or NoActionNeed if none does.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            public Commands Call( Commands c )
            {
                SetStatus(c); 

                // A new timer is made per call; it is disposed in UseTimer_Tick.
                usetimer = new Timer();
                usetimer.Interval = 100;
                usetimer.Tick += UseTimer_Tick;
                usetimer.Enabled = true;
                usetimer.Start();

                return Commands.AutoSelect;
            }

            /// <summary>
            /// Throws when the form or its package list is missing.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            static void CheckUpdater( Updater a )
            {
                if( a == null || a.Packages == null )
                    throw new NotSupportedException( "Set Select Command" );
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            static UpdateWorker()
            {
                ExecutablePathUse = Application.ExecutablePath;
            }

            /// <summary>
            /// Decides in order: no package list gives ServerError, no package with NeedUpdate
            /// gives NoActionNeed, otherwise the command chooses between reporting, showing the
            /// form or skipping.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            void RunCommand( object[] obj )
            {
                SetStatus( Commands.WaitingResult );

                ErrorLog = "";

                if( Packages == null )
                {
                    ErrorLog = LastError;
                    SetStatus( Commands.ServerError );
                    return;
                }

                // NeedUpdate normalises the ETag fields as a side effect, so later comparisons see
                // hyphens instead of underscores.
                var need = Packages.Where( q => q.NeedUpdate ).ToArray();

                if( need.Length == 0 )
                {
                    SetStatus( Commands.NoActionNeed );
                    return;
                }

                // obj[0] is the Status captured by the timer tick, not the current Status.
                switch( (Commands)obj[ 0 ] )
                {
                    case Commands.Check:
                        // newer files are on the server
                        SetStatus( Commands.UpdateMainProgram );
                        break;
                    case Commands.UpdateMainProgram:
                        // the updater form downloads and installs them once the user confirms
                        new Updater( this, true, need ).Show();
                        SetStatus( Commands.OperationComplete );
                        break;
                    default:
                        SetStatus( Commands.UpdateSkipped );
                        break;
                }
            }
        }

        /// <summary>
        ///ETags
        /// </summary>
        internal class Package
        {
            /// <summary>
            /// Matched against LastUpdateInfo.PackName with underscores read as hyphens.
            /// </summary>
            internal string Name;

            /// <summary>
            /// True when either ETag is missing; otherwise compares server and saved ETags after
            /// turning underscores into hyphens, so "a_1" and "a-1" count as equal. When no tag
            /// file exists LastUpdateETag is empty, so any server ETag differs and an update is
            /// reported.
            /// </summary>
            internal bool NeedUpdate
            {
                [MethodImpl( MethodImplOptions.NoInlining )]
                get
                {
                    if( NewUpdateETag == null || LastUpdateETag == null )
                        return true;

                    LastUpdateETag = LastUpdateETag.Replace( '_', '-' );

                    NewUpdateETag = NewUpdateETag.Replace( '_', '-' );

                    return NewUpdateETag != LastUpdateETag;
                }
            }

            /// <summary>
            /// LocalFile is where the download is stored, RemoteFile the installed file it
            /// replaces, WebFile the server address.
            /// </summary>
            internal string LocalFile;
            internal string RemoteFile;
            internal string WebFile;

            internal List<string> Aciklama;

            /// <summary>
            /// Content length reported by the server; -1 when the response gives none.
            /// </summary>
            internal long CurrWebLen;

            internal long CurrDiscLen;
 
            /// <summary>
            /// NewUpdateETag comes from the server in CreatePackages; LastUpdateETag comes from the
            /// first line of RemoteFile.updateTag.
            /// </summary>
            internal string NewUpdateETag;

            internal string LastUpdateETag;
            internal string WebLastModified;

            internal string LastUpdateCrc;

            internal string CurrDiscCrc;

            /// <summary>
            /// Afile is a path relative to the update folder on the server, e.g. "plugins\x.dll"
            /// becomes WebFile ".../plugins/x.dll".
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal Package( string name, string Afile )
            {
                this.Name = name;

                WebFile = UpdateWorker.UpdaterFolderWeb + Afile.Replace( '\\', '/' );

                string[] sel = { ".exe", ".cs", ".cpp", ".dll", ".c", ".h", ".lsp", ".scr", ".pdf", ".txt", ".doc" };

                // Substring test on the lower-cased name, so ".c" also matches names containing
                // ".cs", ".cpp" or ".config". A match gives RemoteFile "<startup>\plugins\x.dll"
                // and LocalFile "<startup>\plugins\x.dll.update".
                if( sel.Any( q => Afile.ToLower().Contains( q ) ) )
                {
                    RemoteFile = Application.StartupPath + @"\" + Afile;

                    LocalFile = RemoteFile + ".update";
                }
                else
                {
                    // For names without a listed extension the download goes under the relative
                    // UpdateFiles folder, using only the file name from DosyaAdi.
                    RemoteFile = Program.DosyaYolu( Afile );

                    LocalFile = Updater.UpdateWorker.UpdateFolder + Program.DosyaAdi( Afile ) + ".update";
                }

                // The change list shown after installing comes from Changes.txt under ExeDocDir,
                // read once here.
                if( Afile.Contains( "Genel.dll" ) )
                {
                    Genel.GenelMain.LoadAtInits();

                    Aciklama = File.ReadAllLines(GenelMain.ExeDocDir + @"\UpdaterDocs\Changes.txt").ToList();
                }

                {

                    // The tag file sits beside the installed file and is expected to hold at least
                    // two lines: the ETag, then a CRC.
                    string lastfile = RemoteFile + ".updateTag";

                    // yukleme tarihini ogren
                    if( File.Exists( lastfile ) )
                    {
                        string[] sel2 = File.ReadAllLines( lastfile );

                        LastUpdateETag = sel2[ 0 ];
                        LastUpdateCrc = sel2[ 1 ];

                        // CRC of the file now on disk, computed only when a tag file exists.
                        CurrDiscCrc = Ext.CalcCRC32FromFile( RemoteFile );
                    }
                    else
                    {
                        LastUpdateETag = "";
                        WebLastModified = "";
                        LastUpdateCrc = "";
                    }
                }
            }
 
            /// <summary>
            /// pack is read in triples (flag, package name, file path), so its count should be a
            /// multiple of three. Example: {"", "core", "Genel.dll", "x", "docs", "a.pdf"} gives
            /// two packages.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal static List<Package> CreatePackages( IList<string> pack, string id )
            {
                List<Package> Packages = new List<Package>();

                // c0c1c2 ust pack, 1+ alt pack
                for( int i = 0; i < pack.Count; i += 3 )
                {
                    Package pk;

                    pk = new Package( pack[ i + 1 ], pack[ i + 2 ] );

                    // A package is kept when its flag entry is empty or NeedUpdate is true.
                    if( pack[ i ] == "" || pk.NeedUpdate )
                        Packages.Add( pk );
                }

                try
                {
                    foreach( var pp in Packages )
                    {
                        // Two-second timeout per file; one request per kept package, made in list
                        // order.
                        WebFilePropRes wfr = WebFilePropRes.GetFromWeb( pp.WebFile, 2 );

                        pp.NewUpdateETag = wfr.ETag;
                        pp.WebLastModified = wfr.LastModified;

                        pp.CurrWebLen = wfr.bytes_total;
                    }
                }
                catch( WebException )
                {
                    // Any WebException discards the whole list, which callers treat as a server
                    // connection error.
                    return null;
                }

                return Packages;
            }
        }

        /// <summary>
        /// eTag
        /// </summary>
        internal class LastUpdateInfo
        {
            /// <summary>
            /// False when a parsed line had fewer than four ';' fields.
            /// </summary>
            internal bool Valid;

            internal string PackName;
            internal string ETag;
            internal string Crc;

            internal string Info;

            /// <summary>
            /// The last-modified text is stored, trimmed, in the Crc field; a null value leaves Crc
            /// null.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal LastUpdateInfo( string packname, string eTag, string lastmodified, string info )
            {
                this.PackName = packname;

                this.ETag = eTag;
                this.Info = info;

                if( lastmodified != null )
                    Crc = lastmodified.Trim();

                Valid = true;
            }

            /// <summary>
            /// Parses "PackName;ETag;Crc;Info"; fields beyond the fourth are ignored, and a missing
            /// field makes the record invalid instead of throwing. A single word such as
            /// "thisisnotvalid" therefore gives Valid false.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal LastUpdateInfo( string file )
            {
                var parser = file.Split( ';' );

                try
                {
                    PackName = parser[ 0 ];
                    ETag = parser[ 1 ];
                    Crc = parser[ 2 ].Trim();

                    Info = parser[ 3 ];

                    Valid = true;
                }
                catch
                {
                    Valid = false;
                }
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            public override string ToString()
            {
                return Serialize();
            }

            /// <summary>
            /// Null fields are written as empty text, so an invalid record named "x" is written as
            /// "x;;;".
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal string Serialize()
            {
                return string.Join( ";", this.PackName, this.ETag, this.Crc, this.Info );
            }

            /// <summary>
            /// Lines that do not parse are dropped without error.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal static List<LastUpdateInfo> Parse( string l )
            {
                List<LastUpdateInfo> res = new List<LastUpdateInfo>();

                var lines = l.SplitNewLine();

                foreach( var hh in lines )
                {
                    var klst = new LastUpdateInfo( hh );

                    if( klst.Valid )
                    {
                        res.Add( klst );
                    }
                }

                return res;
            }

            /// <summary>
            /// Records are separated by a carriage return; Trim removes the trailing one and any
            /// whitespace at both ends of the text.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal static string Join( List<LastUpdateInfo> lst )
            {
                string res = "";

                foreach( var hh in lst )
                {
                    res += hh.ToString() + "\r";
                }


                return res.Trim();
            }

            /// <summary>
            /// Names are compared with underscores read as hyphens; null is returned both when
            /// nothing matches and when more than one record matches.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal static LastUpdateInfo FindByPackage( List<LastUpdateInfo> lst, Package pp )
            {
                var qq = pp.Name.Replace( "_", "-" );

                var kk = lst.Where( q => q.PackName.Replace( "_", "-" ) == qq );

                if( kk.Count() != 1 )
                    return null;

                return kk.First();
            }

            /// <summary>
            /// Same rule as FindByPackage but for a plain name: exactly one match is required.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal static LastUpdateInfo FindByName( List<LastUpdateInfo> lst, string name )
            {
                var qq = name.Replace( "_", "-" );

                var kk = lst.Where( q => q.PackName.Replace( "_", "-" ) == qq );

                if( kk.Count() != 1 )
                    return null;

                return kk.First();
            }

            /// <summary>
            /// Merges records into the file: each new record replaces the one existing record with
            /// the same name, others are kept. If the file already holds duplicates of a name,
            /// FindByName finds none and the new record is added beside them.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            internal static void SaveETagFile( string LocalETagFileForUpdater, params LastUpdateInfo[] SaveETags )
            {
                List<LastUpdateInfo> old;

                if( File.Exists( LocalETagFileForUpdater ) )
                {
                    var contents = File.ReadAllText( LocalETagFileForUpdater );

                    old = LastUpdateInfo.Parse( contents );
                }
                else
                    old = new List<LastUpdateInfo>();

                foreach( var sd in SaveETags )
                {
                    var pt = LastUpdateInfo.FindByName( old, sd.PackName );

                    if( pt != null )
                        old.Remove( pt );

                    old.Add( sd );
                }

                // The whole file is rewritten, so the merge result replaces the previous contents.
                File.WriteAllText( LocalETagFileForUpdater, LastUpdateInfo.Join( old ) );
            }
        }

        /// <summary>
        /// Server properties of one file, read from response headers without downloading the body.
        /// </summary>
        public class WebFilePropRes
        {
            public string ETag;
            public string LastModified;
            public string WebFileName;

            public long bytes_total;

            public UpdateWorker.Commands Result;

            /// <summary>
            /// Timeout is in seconds; a failed request throws WebException, which CreatePackages
            /// catches.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            public static WebFilePropRes GetFromWeb( string webfile, int Timeout )
            {
                var webRequest = WebRequest.Create( webfile );

                webRequest.Timeout = Timeout * 1000;

                // The response is disposed without reading its content; only the headers and
                // length are used.
                using( var response = (HttpWebResponse)webRequest.GetResponse() )
                {
                    WebFilePropRes res = new WebFilePropRes();

                    res.ETag = response.Headers.Get( "ETag" );

                    // HttpWebResponse reports -1 when the server sends no Content-Length.
                    res.bytes_total = response.ContentLength;
                    res.LastModified = response.Headers.Get( "Last-Modified" );

                    // A missing Last-Modified header becomes empty text; a missing ETag stays
                    // null, which makes NeedUpdate true.
                    if( res.LastModified == null )
                        res.LastModified = "";

                    return res;
                }
            }
        }

        /// <summary>
        /// The packages this form installs, in the order they are downloaded.
        /// </summary>
        Package[] Packages;

        public bool NeedUpdates = false, UpdateConfirmed = false;

        /// <summary>
        /// Records read from eTags.txt by CheckUpdateInfo.
        /// </summary>
        List<LastUpdateInfo> SaveETags;

        bool FActivated = false, AskUpdate;

        /// <summary>
        /// -1 when no download is running, 0 at the start of one, then the progress percentage.
        /// </summary>
        int DownloadPack;

        FileStream LogFileStream;
        StreamWriter LogStreamWriter;

        string LocalUpdateDir
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get => upwrker.LocalUpdateDir;
        }
        string MainProgramDir
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get => upwrker.MainProgramDir;
        }

        string LocalUpdateProgram
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get => upwrker.LocalUpdateProgram;
        }

        string LocalGenelDll
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get => upwrker.LocalGenelDll;
        }
        UpdateWorker upwrker;

        /// <summary>
        /// Cancel also decides whether the form may close: FormClosing refuses while it is false.
        /// InstallPackages sets it when done, and the Cancel button and FormClosed set it too.
        /// </summary>
        bool Cancel, Finished;

        const long WebRequesBuff = 4096;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labUyar;
        private System.Windows.Forms.Button butYes;
        private System.Windows.Forms.Button butNo;
        private System.Windows.Forms.TextBox txtInfo;

        /// <summary>
        /// upwrker must be set before LoadUpdateInfo, which reads the update folder through it, and
        /// InitializeComponent must run first because LoadUpdateInfo enables butYes.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal Updater( UpdateWorker upwrker, bool AskUpdate, params Package[] Packages )
        {
            this.Text = "Updating";

            this.CenterScreen();
 

            this.FormClosing += Updater_FormClosing;

            this.FormClosed += Updater_FormClosed;

            this.upwrker = upwrker;

            this.Packages = Packages;

            this.InitializeComponent();

            LoadUpdateInfo();

            this.AskUpdate = AskUpdate;
        }

        /// <summary>
        /// Enables the Update button only when at least one package reports NeedUpdate.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void LoadUpdateInfo()
        {
            //PackName; ETag; LastModified; Info;
            //PackName; ETag; LastModified; Info;
            var file = Path.Combine( LocalUpdateDir, "eTags.txt" );

            NeedUpdates = Updater.CheckUpdateInfo( file, Packages, out SaveETags );

            if( NeedUpdates )
                butYes.Enabled = true;
        }

        /// <summary>
        /// The result depends only on NeedUpdate of the packages; the records in the file, if any,
        /// are only copied into SaveETags. A missing file gives an empty SaveETags.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static bool CheckUpdateInfo( string file, IList<Package> packs, out List<LastUpdateInfo> SaveETags )
        {
            var servereTags = packs;

            List<LastUpdateInfo> Locallists;

            bool needupdate;

            SaveETags = new List<LastUpdateInfo>();

            if( File.Exists( file ) )
            {
                var contents = File.ReadAllText( file );

                Locallists = LastUpdateInfo.Parse( contents );

                SaveETags.AddRange( Locallists );
            }
            else
                Locallists = null;
            bool yesupdate = false;

            needupdate = servereTags.Where( q => q.NeedUpdate ).Any();

            if( needupdate )
                yesupdate = true;

            return yesupdate;

        }

        /// <summary>
        /// Starts the install: InstallPackages runs on its own thread, and a UI timer polls once a
        /// second until it ends, then finishes the update through a batch file. Both buttons stay
        /// disabled while this runs.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void butYes_Click( object sender, EventArgs e )
        {
            butYes.Enabled = false;
            butNo.Enabled = false;

            DownloadPack = -1;

            Cancel = false;
            Finished = false;

            WebClientWithTimeout[] wcs = new WebClientWithTimeout[ Packages.Length ];
            BackgroundWorker[] bws = new BackgroundWorker[ Packages.Length ];


            int TotalError = 0;

            // Runs on a background thread so the form keeps processing messages during downloads.
            Thread mainwrk = new Thread( InstallPackages );

            // Disposed with the form; once the packages are installed it puts them in place.
            System.Windows.Forms.Timer tmrClose = new System.Windows.Forms.Timer( components );

            tmrClose.Interval = 1000;
            // Runs on the UI thread; nothing happens until the install thread has ended.
            tmrClose.Tick += ( ( sender2, e2 ) =>
             {
                 if( mainwrk.IsAlive )
                     return;

                 if( TotalError > 0 )
                 {
                     txtInfo.Lines = txtInfo.Lines.Add( "All updates complete, " + TotalError.ToString() + " error occured \r\n" );
                 }

                 // On errors the timer is disposed and only Cancel is re-enabled; no batch file is
                 // written and the downloads stay where they are.
                 if( TotalError > 0 )
                 {
                     butNo.Enabled = true;

                     tmrClose.Dispose();

                     return;
                 }

                 txtInfo.Lines = txtInfo.Lines.Add( "Closing Updater!" );

                 // update main program

                 string tmpfile = Path.Combine( upwrker.MainProgramDir, "tmp.bat" );

                 List<string> srccmd = new List<string>();

                 string time = "\r\ntimeout /t 1\r\n";

                 // Each package gets a copy of its download over the installed file, a delete of
                 // the download, and a one-second pause.
                 foreach( var it in Packages )
                 {
                     srccmd.Add( "copy /Y \"" + it.LocalFile + "\" \"" + it.RemoteFile + "\"" + "\r\ndel \"" + it.LocalFile + "\"" + time );
                 }

                 // Removes eTags.txt by a path relative to the batch file's working directory.
                 srccmd.AddRange( "DEL /f /q \"%File2Remove%\"".Split( '\r', '\n' ) );

                 // tasklist piped to find sets ERRORLEVEL to 0 only when the main program is
                 // running, which the next line uses to decide whether to end it with taskkill.
                 srccmd.Add( "tasklist /NH /FI \"IMAGENAME eq \"%MainFileUse%\"\" | find /I \"%MainFileUse%\"" );

                 srccmd.Add( "IF %ERRORLEVEL% EQU 0 (\r\n \ttaskkill /IM %MainFileUse% /F \r\n)" );

                 // Restarts the main program from its start-up folder after the files are in
                 // place.
                 srccmd.Add( "START \"\" /D \"%MainProgDir%\" %MainFileUse%" );

                 var mainprogdir = Application.StartupPath + @"\";

                 // Fills the placeholders: %File2Remove% with UpdateFiles\eTags.txt, %MainProgDir%
                 // with the start-up folder plus a backslash, %MainFileUse% with the executable's
                 // file name.
                 File.WriteAllText( tmpfile, string.Join( Environment.NewLine, srccmd ).Replace( "%File2Remove%", Path.Combine( UpdateWorker.UpdateFolder, "eTags.txt" ) ).Replace( "%MainProgDir%", mainprogdir ).Replace( "%MainFileUse%", Path.GetFileName( Application.ExecutablePath ) ) );

                 software_p2p.BatBat.RunBat( tmpfile, false, true );

                 // The short pause gives the batch process time to start before the form closes.
                 Thread.Sleep( 500 );

                 Finished = true;

                 txtInfo.Lines = txtInfo.Lines.Add( "Completed all updates..." );

                 tmrClose.Dispose();

                 // Succeeds because InstallPackages set Cancel at its end; otherwise FormClosing
                 // would block it.
                 Close();
             } );

            // FileMode.Create empties an existing log.
            var fln = LocalUpdateDir + "\\Updates.log";

            try
            {
                LogFileStream = new FileStream( fln, FileMode.Create );
            }
            catch
            {
                // Falls back to a name with the current millisecond (0 to 999) when the usual log
                // file cannot be opened.
                fln = LocalUpdateDir + "\\Updates (" + DateTime.Now.Millisecond + ").log";

                LogFileStream = new FileStream( fln, FileMode.Create );
            }

            LogStreamWriter = new StreamWriter( LogFileStream );


            txtInfo.Lines = txtInfo.Lines.Add( "Started at " + DateTime.Now.ToLongTimeString() + " - " + DateTime.Now.ToLongDateString() );
            txtInfo.Lines = txtInfo.Lines.Add( "Logged File: " + fln );

            txtInfo.Lines = txtInfo.Lines.Add( "Software File: " + Application.ExecutablePath );

            var wrks = new List<Thread>();

            // The thread starts before the timer so the first tick normally finds it running.
            mainwrk.Start();
            tmrClose.Start();

            for( int i = 0; i < Packages.Length; i++ )
            {
                var j = i;

                var pack = Packages[ j ];
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void CancelClicked( object sender, EventArgs e )
        {
            Cancel = true;
        }


        /// <summary>
        /// Runs on the install thread, one package at a time: download, optional unzip, record the
        /// new ETag, copy into place. Cancel is checked before each package. At the end eTags.txt
        /// is updated and Cancel is set so the form can close.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void InstallPackages()
        {
            var lst = new List<LastUpdateInfo>();

            int SelErrorCnt = 0;

            int TotalError = 0;

            for( int i = 0; i < Packages.Length; i++ )
            {
                if( Cancel )
                {
                    txtInfo.Lines = txtInfo.Lines.Add( "Update canceled" + TotalError.ToString() + " error occured \r\n" );

                    return;
                }

                var j = i;

                var pack = Packages[ j ];

                var pk = pack.LocalFile;

                // Blocks until the download finishes or fails three times; on failure the previous
                // LocalFile is left as it was.
                DownloadFile( pack.WebFile, pk, pack.WebLastModified, ref TotalError, ref DownloadPack );

                if( pk.ToLower().EndsWith( ".zip" ) )
                {
                    string extrract_folder1 = pack.RemoteFile;

                    string extrract_folder;

                    // The archive is extracted into the first folder below StartUpDir on
                    // RemoteFile's path. Example: StartUpDir "C:\App" and RemoteFile
                    // "C:\App\plugins\tools\a.zip" give "C:\App\plugins".
                    if( !extrract_folder1.StartsWith( GenelMain.StartUpDir + "\\" ) )
                    {
                        extrract_folder1 = Path.GetDirectoryName( pack.RemoteFile );
                    }

                    string generaltmp = extrract_folder1.Replace( GenelMain.StartUpDir, "" ).Trim( '\\' ).Split( '\\' )[ 0 ];

                    extrract_folder = Path.Combine( GenelMain.StartUpDir, generaltmp );

                    int ret = UnZip( pk, extrract_folder );

                    // UnZip returns 0 when nothing could be extracted; when every package fails
                    // this way the whole update is reported as cancelled.
                    if( ret == 0 )
                    {
                        SelErrorCnt++;

                        if( SelErrorCnt == Packages.Length )
                            txtInfo.Lines = txtInfo.Lines.Add( pk + " not unziped, update cancelled, is any software executing?" );
                        else
                        {
                            txtInfo.Lines = txtInfo.Lines.Add( pk + " not unziped, may be errors occured. update canceled " );

                            // Adds a record with Valid false; it is still written to eTags.txt by
                            // SaveETagFile.
                            lst.Add( new LastUpdateInfo( "thisisnotvalid" ) );
                        }

                    }
                    else
                    {
                        txtInfo.Lines = txtInfo.Lines.Add( pack.LocalFile + " unziped with " + ret.ToString() + " files..." );

                        var aciklamalar = this.Packages.Where( q => q.Name == pack.Name ).FirstOrDefault();

                        var xxx = Program.DosyaAdi( pack.RemoteFile ).ToLower();

                        // For these four library names the version is read from the extracted
                        // Genel.dll, whichever of them was unpacked.
                        if( xxx == "genel.dll" || xxx == "pxplugin.dll" || xxx == "dconnect.dll" || xxx == "commands.dll" )
                        {
                            txtInfo.Lines = txtInfo.Lines.Add( "Current version " + Application.ProductVersion );

                            var loc = Path.Combine( extrract_folder, Updater.UpdateWorker.DllName );

                            var v = System.Diagnostics.FileVersionInfo.GetVersionInfo( loc );       // or any other file in the assembly

                            txtInfo.Lines = txtInfo.Lines.Add( "Last version " + v.ProductVersion );

                            txtInfo.Lines = txtInfo.Lines.Add( "" );

                            txtInfo.Lines = txtInfo.Lines.Add( "Changes : " );

                            if( aciklamalar != null && aciklamalar.Aciklama != null )
                            {
                                foreach( var k in aciklamalar.Aciklama )
                                {
                                    txtInfo.Lines = txtInfo.Lines.Add( k );
                                }
                            }

                            txtInfo.Lines = txtInfo.Lines.Add( "" );

                            var docfile = GenelMain.ExeDocDir + "\\UpdaterDocs\\" + Program.DosyaAdi( pack.RemoteFile );

                            Updater.UpdateWorker.DocumentFolderWeb.WebFileStore( Program.DosyaAdi( pack.RemoteFile ), docfile, upwrker.UpdaterID, true );
                        }

                        // The record keeps the server ETag and Last-Modified so the next check can
                        // compare against them.
                        lst.Add( new LastUpdateInfo( pack.Name, pack.NewUpdateETag, pack.WebLastModified, "Updated at " + DateTime.Now ) );
                    }
                }
                else
                    lst.Add( new LastUpdateInfo( pack.Name, pack.NewUpdateETag, pack.WebLastModified, "Updated at " + DateTime.Now ) );

                // Path.Combine returns LocalFile itself when it is already absolute, so only
                // relative LocalFiles under UpdateFiles can be copied; e.g. with the current
                // directory elsewhere, "UpdateFiles\x.update" is copied to
                // "<startup>\UpdateFiles\x.update".
                try
                {
                    // a download already in the program folder is not copied onto itself
                    if( Path.GetFullPath( pk ) != Path.GetFullPath( Path.Combine( Application.StartupPath, pack.LocalFile ) ) )
                        File.Copy( pk, Path.Combine( Application.StartupPath, pack.LocalFile ), true ); // yeni dosyaya tasi
                }
                catch
                {
                    // A failed copy is counted and logged, and the loop goes on to the next
                    // package.
                    TotalError++;

                    LogStreamWriter.WriteLine( "Cannot copy file" );

                    LogStreamWriter.WriteLine( pk );
                }
            }

            // When every unzip failed, eTags.txt gets one invalid record instead of the package
            // records.
            if( SelErrorCnt == Packages.Length )
                Updater.LastUpdateInfo.SaveETagFile( Path.Combine( LocalUpdateDir, "eTags.txt" ), new LastUpdateInfo( "eTag not valid" ) );
            else
            {
                Updater.LastUpdateInfo.SaveETagFile( Path.Combine( LocalUpdateDir, "eTags.txt" ), lst.ToArray() );
            }

            // Lets FormClosing accept the Close call made by the timer.
            Cancel = true;
        }


        /// <summary>
        /// Tries up to three times, stopping at the first success; only a third failure adds to
        /// TotalError. With a start of 30 s the attempts get timeouts of 31, 62 and 123 s (plus
        /// one, then plus i*30 each time). wait4webclient is cleared at the end whatever the
        /// result.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        static void StartDownload( WebClient SProj, string BatchFile, string OutFile, ref int TotalError, ref bool wait4webclient )
        {
            var dlg = (WebClientWithTimeout)SProj;

            for( int i = 0; i < 3; i++ ) // 3 kez dene
            {
                Trace.WriteLine( "Downloading file : " + Path.GetFileName( BatchFile ) + " T:" + ( ++dlg.Timeout ).ToString() );

                try
                {
                    // Adds nothing on the first attempt, 30 s on the second and 60 s on the third,
                    // on top of the increment above.
                    dlg.Timeout += i * 30; // 30 sn ekle

                    dlg.DownloadFile( new Uri( BatchFile ), OutFile );
                    break;
                }
                catch( Exception e )
                {
                    Trace.WriteLine( e.ToString() );

                    // Earlier failures are only traced, so a later success leaves no error
                    // counted.
                    if( i == 2 )
                        TotalError++;
                    else
                        Trace.WriteLine( "Restarted" );
                }
            }

            wait4webclient = false;
        }

        /// <summary>
        /// Downloads into a temporary file first and copies it to LocalFile only if no attempt
        /// failed, so a broken download never replaces an earlier file.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void DownloadFile( string batchFile, string LocalFile, string date, ref int TotalError, ref int DownloadPack )
        {
            var SProj = new WebClientWithTimeout( 30 ); // 30sn

            bool wait4webclient;

            int downloadErrors = 0;

            SProj.DownloadFileCompleted += WebClient_DownloadFileCompleted;

            SProj.DownloadProgressChanged += WebClient_DownloadProgressChanged;


            // GetTempFileName creates the empty temp file, which is deleted again at the end in
            // every case.
            var tempPath = Path.GetTempFileName();

            wait4webclient = true;
            DownloadPack = 0;

            // The lambda passes captured locals by ref, so the loop below sees wait4webclient
            // change and errors are read after it ends.
            Thread dwrk = new Thread( () =>
            {
                StartDownload( SProj, batchFile, tempPath, ref downloadErrors, ref wait4webclient );
            } );

            dwrk.Start();

            // Polls every 50 ms; the install thread waits here until StartDownload returns.
            while( wait4webclient )
                Thread.Sleep( 50 );

            TotalError += downloadErrors;

            SProj.Dispose();

            if( downloadErrors == 0 )
            {
                File.Copy( tempPath, LocalFile, true );
            }

            File.Delete( tempPath );
        }

        /// <summary>
        /// Extracts an archive with the Windows Shell and returns the number of top-level items in
        /// it, or 0 when the archive or target folder cannot be opened, the archive is empty, or
        /// the extraction does not show up in time.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static int UnZip( string zipFile, string folderPath )
        {
            var info = Program.VarangakSay( zipFile );

            var shellApplication = new Shell();

            var Source = shellApplication.NameSpace( Path.GetFullPath( zipFile ) );

            if( Source == null )
                return 0;

            var itmms = Source.Items();

            // Top-level item count of the archive; this is what the wait below compares against
            // and what is returned.
            int ilk = itmms.Count;

            if( !Directory.Exists( folderPath ) )
                Directory.CreateDirectory( folderPath );

            var Destination = shellApplication.NameSpace( Path.GetFullPath( folderPath ) );

            if( Destination == null )
                return 0;

            // The Shell copy may finish after the call returns, hence the waiting loop.
            Destination.CopyHere( itmms, 0x10 );

            Thread.Sleep( 1 );

            long ff = Program.VarangakSay( folderPath );

            // Checked after the copy, so an empty archive still creates the target folder.
            if( ilk == 0 )
                return 0;

            int ef = 0;

            // Rechecks VarangakSay of the folder every 500 ms while it stays below the item count;
            // after 11 waits (about 5.5 s) it gives up with 0. Errors while recounting are
            // ignored.
            while( ff < ilk )
            {
                if( ef > 10 )
                    return 0;

                Thread.Sleep( 500 );

                try
                {
                    ff = Program.VarangakSay( folderPath );
                }
                catch
                {

                }

                ef++;
            }

            // Copies each item once more by itself, ignoring errors from items that cannot be
            // copied.
            foreach( Shell32.FolderItem2 item in Source.Items() )
            {
                try
                {
                    Destination.CopyHere( item, 0x10 );
                }
                catch
                {
                    // don't care
                }
            }

            return ilk;
        }

        /// <summary>
        /// Only a successful completion resets DownloadPack to -1; cancelled or failed downloads
        /// leave it unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void WebClient_DownloadFileCompleted( object sender, AsyncCompletedEventArgs e )
        {
            if( e.Cancelled )
            {
            }
            else
            if( e.Error != null )
            {
            }
            else
            {
                DownloadPack = -1;
                Trace.WriteLine( "Downloaded Completed Successfully" );
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void WebClient_DownloadProgressChanged( object sender, DownloadProgressChangedEventArgs e )
        {
            DownloadPack = e.ProgressPercentage;
        }

        /// <summary>
        /// Moves the progress bar update onto the UI thread with Invoke.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void ShowProgress( int DownloadPack )
        {
            this.Invoke( (Action)( () =>
            {
                progressBar1.Value = DownloadPack;
            } ) );
        }

        /// <summary>
        /// Blocks the calling thread until Cancel becomes true, checking every 100 ms.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void WaitUntilCancelled()
        {
            while( !Cancel )
            {
                Thread.Sleep( 100 );
            }
        }

        /// <summary>
        /// Sets Cancel first so FormClosing lets the form close.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void butNo_Click( object sender, EventArgs e ) // cancel tusu
        {
            Cancel = true;

            this.Close();
        }

        /// <summary>
        /// Keeps the form open while Cancel is false, e.g. before Update or Cancel is clicked.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void Updater_FormClosing( object sender, FormClosingEventArgs e )
        {
            if( !Cancel )
                e.Cancel = true;
        }

        /// <summary>
        /// Sets Cancel so the install thread stops before its next package, then waits 300 ms
        /// before closing the log it writes to. The log is only open once Update was clicked.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void Updater_FormClosed( object sender, FormClosedEventArgs e )
        {
            Cancel = true;

            // Gives the install thread a short time to finish writing before the log is disposed.
            Thread.Sleep( 300 );

            if( LogFileStream != null )
            {
                LogStreamWriter.Dispose();
                LogFileStream.Dispose();
            }
        }

        /// <summary>
        /// components holds the close timer created in butYes_Click, so disposing the form also
        /// disposes that timer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls; the label text is chosen from AskUpdate as it stands when this
        /// method runs.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.butYes = new System.Windows.Forms.Button();
            this.butNo = new System.Windows.Forms.Button();
            this.labUyar = new Label();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.progressBar1.Location = new System.Drawing.Point( 8, 228 );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size( 274, 23 );
            this.progressBar1.TabIndex = 1;
            // 
            // butYes
            // 
            this.butYes.Enabled = false;
            this.butYes.Location = new System.Drawing.Point( 8, 257 );
            this.butYes.Name = "butYes";
            this.butYes.Size = new System.Drawing.Size( 131, 29 );
            this.butYes.TabIndex = 2;
            this.butYes.Text = "Update";
            this.butYes.UseVisualStyleBackColor = true;
            this.butYes.Click += new EventHandler( this.butYes_Click );
            // 
            // butNo
            // 
            this.butNo.Location = new System.Drawing.Point( 144, 257 );
            this.butNo.Name = "butNo";
            this.butNo.Size = new System.Drawing.Size( 138, 29 );
            this.butNo.TabIndex = 3;
            this.butNo.Text = "Cancel";
            this.butNo.UseVisualStyleBackColor = true;
            this.butNo.Click += new EventHandler( this.butNo_Click );
            // 
            // labUyar
            // 
            this.labUyar.AutoSize = true;
            this.labUyar.Location = new System.Drawing.Point( 9, 9 );
            this.labUyar.Name = "labUyar";
            this.labUyar.Size = new System.Drawing.Size(58, 16);
            if (AskUpdate)
            {
                this.labUyar.Text = "Do you want to update your software ((PxPlugin, Rail Track Mapping System)";
            }
            else
            {
                this.labUyar.Text = "New Software Version are available";
            }
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point( 8, 28 );
            this.txtInfo.Multiline = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size( 284, 184 );
            this.txtInfo.TabIndex = 0;

            // 
            // Updater
            // 
            this.ClientSize = new System.Drawing.Size( 298, 291 );
            this.Name = "Updater";
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.butNo);
            this.Controls.Add(this.butYes);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labUyar);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
