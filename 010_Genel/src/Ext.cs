using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace Genel
{
    /// <summary>
    /// Small helpers on strings, arrays, forms and files.
    /// </summary>
    public static class Ext
    {
        static readonly uint[] crcTablo = CrcTablo();

        static uint[] CrcTablo()
        {
            var t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[i] = c;
            }
            return t;
        }

        /// <summary>
        /// CRC-32 of the file's bytes as 8 hexadecimal digits; "" when the file is missing.
        /// </summary>
        public static string CalcCRC32FromFile(string FileName)
        {
            if (!File.Exists(FileName)) return "";
            uint crc = 0xFFFFFFFFu;
            using (var fs = File.OpenRead(FileName))
            {
                var buf = new byte[81920];
                int n;
                while ((n = fs.Read(buf, 0, buf.Length)) > 0)
                    for (int i = 0; i < n; i++)
                        crc = crcTablo[(crc ^ buf[i]) & 0xFF] ^ (crc >> 8);
            }
            return (crc ^ 0xFFFFFFFFu).ToString("X8");
        }

        /// <summary>
        /// The lines of the text, whichever of \r\n, \r or \n ends them; empty lines are dropped.
        /// </summary>
        public static string[] SplitNewLine(this string Text)
        {
            return Text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// A new array with the item after the given ones.
        /// </summary>
        public static string[] Add(this string[] Arr, string Item)
        {
            var yeni = new string[Arr.Length + 1];
            Arr.CopyTo(yeni, 0);
            yeni[Arr.Length] = Item;
            return yeni;
        }

        public static void CenterScreen(this Form f)
        {
            f.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Downloads FileName from the web folder into LocalFile; an existing file is kept unless
        /// OverWrite. The id is sent as the User-Agent. Returns false when the download fails.
        /// </summary>
        public static bool WebFileStore(this string WebFolder, string FileName, string LocalFile, string ID, bool OverWrite)
        {
            if (File.Exists(LocalFile) && !OverWrite) return true;
            try
            {
                var dir = Path.GetDirectoryName(LocalFile);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                using (var wc = new WebClient())
                {
                    if (ID != null) wc.Headers[HttpRequestHeader.UserAgent] = ID;
                    wc.DownloadFile(WebFolder + FileName, LocalFile);
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// File and folder names of the program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Full path of a file given under the program folder.
        /// </summary>
        public static string DosyaYolu(string Dosya)
        {
            return Path.GetFullPath(Path.Combine(GenelMain.StartUpDir, Dosya));
        }

        public static string DosyaAdi(string Dosya)
        {
            return Path.GetFileName(Dosya);
        }

        /// <summary>
        /// Number of entries in a folder (files and subfolders, all levels) or in a zip file.
        /// </summary>
        public static long VarangakSay(string Yol)
        {
            if (Directory.Exists(Yol))
                return Directory.GetFileSystemEntries(Yol, "*", SearchOption.AllDirectories).LongLength;
            if (File.Exists(Yol) && Yol.ToLowerInvariant().EndsWith(".zip"))
                using (var arc = ZipFile.OpenRead(Yol))
                    return arc.Entries.Count;
            return 0;
        }
    }

    /// <summary>
    /// Folders of the running program and its start-up settings.
    /// </summary>
    public static class GenelMain
    {
        public static string StartUpDir => Application.StartupPath;

        /// <summary>
        /// Documents that come with the program sit beside it.
        /// </summary>
        public static string ExeDocDir => StartUpDir;

        /// <summary>
        /// Reads the settings used from the start: the language of the interface.
        /// </summary>
        public static void LoadAtInits()
        {
            GnlSet.Quavivel = Ayar("Genel", "Quavivel", GnlSet.Quavivel.ToString()) == eQuavivel.EN.ToString() ? eQuavivel.EN : eQuavivel.TR;
        }

        /// <summary>
        /// Reads a setting of the program (Genel) where VB6.SaveSetting keeps it, or gives the
        /// default. It reads the registry itself because VB6.GetSetting also has overloads on WPF
        /// controls, which keep it from loading where WPF is missing (Mono).
        /// </summary>
        public static string Ayar(string Bolum, string Anahtar, string Varsayilan)
        {
            using (var reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(VB6.VB6SettingSave + "Genel\\" + Bolum))
                return reg?.GetValue(Anahtar) as string ?? Varsayilan;
        }
    }
}
