using System;
using System.Collections.Generic;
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

        /// <summary>
        /// True when bit 0 of the byte is set.
        /// </summary>
        public static bool Bit00(this byte b)
        {
            return (b & 1) != 0;
        }

        /// <summary>
        /// True when the number lies within Tol of zero.
        /// </summary>
        public static bool IsZero(this double d, double Tol)
        {
            return Math.Abs(d) <= Tol;
        }

        /// <summary>
        /// The number written into Bicim in place of "[deg]", e.g. 12.5 with "[deg] kN" gives
        /// "12.5 kN".
        /// </summary>
        public static string ToString2(this double d, string Bicim)
        {
            return Bicim.Replace("[deg]", d.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static bool IsZero(this float d, double Tol)
        {
            return Math.Abs(d) <= Tol;
        }

        public static Vec2[] ConvArray(this Vec2[] Arr, Func<Vec2, Vec2> Cevir)
        {
            return Array.ConvertAll(Arr, p => Cevir(p));
        }

        public static Vec2[] CopyA(this Vec2[] Arr)
        {
            return (Vec2[])Arr.Clone();
        }

        /// <summary>
        /// The corners of a box (base, along the width, far corner, along the height) pushed out
        /// from its centre by Dx along the width and Dy along the height; with Kapat other than 0
        /// the first corner is repeated at the end, closing the outline.
        /// </summary>
        public static Vec2[] CloseBounds(this Vec2[] Kose, uint Dx, uint Dy, uint Kapat)
        {
            Vec2 u = (Kose[1] - Kose[0]).Normalized, v = (Kose[Kose.Length - 1] - Kose[0]).Normalized, m = Vec2.Vec0;
            foreach (var k in Kose) m += k / Kose.Length;
            var r = new List<Vec2>();
            foreach (var k in Kose)
                r.Add(k + u * (Math.Sign((k - m) % u) * (double)Dx) + v * (Math.Sign((k - m) % v) * (double)Dy));
            if (Kapat != 0) r.Add(r[0]);
            return r.ToArray();
        }

        /// <summary>
        /// Where the point lies against the polygon: null outside, true inside, false on an edge.
        /// </summary>
        public static bool? IsInside(this List<Vec2> Poly, Vec2 P)
        {
            bool ic = false;
            for (int i = 0, j = Poly.Count - 1; i < Poly.Count; j = i++)
            {
                Vec2 a = Poly[j], b = Poly[i];
                if (Math.Abs(Tools2D.AreaSin(a, b, P)) <= 1e-9 * (b - a).Length && (P - a) % (P - b) <= 0) return false;
                if ((a.Y > P.Y) != (b.Y > P.Y) && P.X < a.X + (P.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y)) ic = !ic;
            }
            return ic ? true : (bool?)null;
        }

        static bool Kesisir(Vec2 a0, Vec2 a1, Vec2 b0, Vec2 b1)
        {
            return Math.Sign(Tools2D.AreaSin(a0, a1, b0)) * Math.Sign(Tools2D.AreaSin(a0, a1, b1)) < 0
                && Math.Sign(Tools2D.AreaSin(b0, b1, a0)) * Math.Sign(Tools2D.AreaSin(b0, b1, a1)) < 0;
        }

        /// <summary>
        /// How each edge of the closed outline stands against the polygon: 1 when it crosses an
        /// edge of the polygon, 2 when it lies inside, 0 when outside.
        /// </summary>
        public static int[] LineStatus(this List<Vec2> Sekil, List<Vec2> Poly)
        {
            var d = new int[Sekil.Count];
            for (int i = 0; i < Sekil.Count; i++)
            {
                Vec2 a = Sekil[i], b = Sekil[(i + 1) % Sekil.Count];
                bool kes = false;
                for (int j = 0; j < Poly.Count && !kes; j++) kes = Kesisir(a, b, Poly[j], Poly[(j + 1) % Poly.Count]);
                d[i] = kes ? 1 : Poly.IsInside(a).HasValue && Poly.IsInside(b).HasValue ? 2 : 0;
            }
            return d;
        }

        /// <summary>
        /// With Kesisen, the number of crossings of the closed outline's edges with the polygon's;
        /// added to it, the number of the outline's points inside the polygon (on an edge counts
        /// as inside) when Icerde, else of those outside: (false, false) gives 0 for an outline
        /// wholly inside.
        /// </summary>
        public static int Crossing(this List<Vec2> Sekil, List<Vec2> Poly, bool Kesisen, bool Icerde)
        {
            int n = 0;
            if (Kesisen)
                for (int i = 0; i < Sekil.Count; i++)
                    for (int j = 0; j < Poly.Count; j++)
                        if (Kesisir(Sekil[i], Sekil[(i + 1) % Sekil.Count], Poly[j], Poly[(j + 1) % Poly.Count])) n++;
            foreach (var p in Sekil)
                if (Poly.IsInside(p).HasValue == Icerde) n++;
            return n;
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
