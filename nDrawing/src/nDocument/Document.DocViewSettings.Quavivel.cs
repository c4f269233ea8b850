/*
 * Gives DocViewSettings a nested text source whose KISAYOLLAR entry is fetched by its own property
 * name.
 */
using Genel.Arayuz;

namespace nDocument
{
    public partial class DocViewSettings
    {
        private partial class Quavivel : QuavivelGenel
        {
            internal string KISAYOLLAR => KisayolMetni(nameof(KISAYOLLAR));
            internal Quavivel(DocViewSettings Ana) : base(Ana) { }
        }
    }
}
