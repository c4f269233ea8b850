/*
 * Two unrelated conversions: bytes to lower-case hex text, and a GDI+ bitmap to a frozen WPF image
 * decoded from an in-memory PNG.
 */
namespace CoreApi.Extensions
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Windows.Media.Imaging;

    public static class Extensions
    {
        /// <summary>
        /// Two lower-case hex digits per byte.
        /// </summary>
        public static string BytesToHexString(this byte[] bytes)
        {
            // Exact capacity of two characters per byte: bytes {0x0A, 0xFF} give "0aff", and an
            // empty array gives an empty string.
            var text = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
            {
                text.Append(b.ToString("x2"));
            }
            return text.ToString();
        }

        /// <summary>
        /// The bitmap as a WPF image, through a PNG copy in memory.
        /// </summary>
        public static BitmapSource ConvertToImageSource(this Bitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                // Rewinds after saving; otherwise decoding would start at the stream's end.
                stream.Position = 0;
                var image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes the whole image during EndInit, so the stream can be disposed
                // when the using block ends.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
