using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Json;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Keeps large results (mode shapes) on disk as compressed JSON files while they are not needed.
    /// </summary>
    public static class MiscFunctions
    {
        public static void SaveJsonZip<T>(this T value, string filename)
        {
            using (var file = File.Create(filename))
            using (var zip = new GZipStream(file, CompressionMode.Compress))
                new DataContractJsonSerializer(typeof(T)).WriteObject(zip, value);
        }

        public static T LoadJsonZip<T>(string filename)
        {
            using (var file = File.OpenRead(filename))
            using (var zip = new GZipStream(file, CompressionMode.Decompress))
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(zip);
        }
    }

    public static class CUtility
    {
        public static void Swap<T>(ref T a, ref T b)
        {
            var t = a;
            a = b;
            b = t;
        }
    }
}

namespace ZENTEZO.FiniteElements
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text in a form that compares without regard to letter case.
        /// </summary>
        public static string Caseless(this string text)
        {
            return text?.ToUpperInvariant();
        }
    }
}
