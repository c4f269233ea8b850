/*
 * Holds SelectFonts' message text, and InvalidFont is a fixed English literal rather than a
 * looked-up entry.
 */
using Genel.Arayuz;

namespace nDocument
{
    public partial class SelectFonts
    {
        private class Quavivel : QuavivelGenel
        {
            internal string InvalidFont => "You must select a symbol font!";

            internal Quavivel(SelectFonts Ana) : base(Ana) { }
        }
    }
}
