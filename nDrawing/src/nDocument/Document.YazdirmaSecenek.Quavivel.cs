/*
 * Holds YazdirmaSecenek's two message texts as fixed Turkish literals, with the owning form passed
 * to the base.
 */
using Genel.Arayuz;

namespace nDocument
{
    public partial class YazdirmaSecenek
    {
        private class Quavivel : QuavivelGenel
        {
            internal string HataliAralik => "Hatalı Aralık";

            internal string Yazici => "Yazıcı Seçimi";

            internal Quavivel(YazdirmaSecenek Ana) : base(Ana) { }
        }
    }
} 
