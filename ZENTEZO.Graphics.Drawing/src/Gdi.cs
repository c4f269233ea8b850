namespace ZENTEZO.Graphics.Drawing
{
    /// <summary>
    /// Win32 GDI interop types the text entities name.
    /// </summary>
    internal static class Gdi
    {
        /// <summary>
        /// Outline metrics of one glyph, as wglUseFontOutlines returns them.
        /// </summary>
        internal struct GLYPHMETRICSFLOAT
        {
        }
    }
}
