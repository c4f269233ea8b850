/*
 * Supplies DocView's display strings, each looked up by its own property name through base-class
 * helpers. Most fall back to a built-in Turkish literal when the Metin lookup gives null.
 */
using Genel.Arayuz;
using System.Diagnostics.CodeAnalysis;

namespace nDocument
{
    public partial class DocView
    {
        [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
        internal partial class Quavivel : QuavivelGenel
        {
            internal string CiktiKisitlamasi => Metin(nameof(CiktiKisitlamasi)) ?? @"Çıktı alımı kısıtlanmıştır!";

            internal string YaziciYukluDegil => Metin(nameof(YaziciYukluDegil)) ?? @"Tanımlı yazıcı yok!";

            internal string PDFYaziciYukluDegil => Metin(nameof(PDFYaziciYukluDegil)) ?? @"PDF yazıcı bulunamadı!";

            /// <summary>
            /// Unlike the Metin-based entries, there is no literal fallback here, so the result is
            /// whatever OnayMetni returns for this name.
            /// </summary>
            internal string PDFProgramOnay => OnayMetni(nameof(PDFProgramOnay));

            /// <summary>
            /// Joins four parts with a blank line between each, and the caller's adres comes third,
            /// giving heading, explanation, adres, closing part.
            /// </summary>
            internal string PDFProgramYok(string adres) => PDFProgramYokBaslik(nameof(PDFProgramYok)) + "\n\n" + PDFProgramYokAciklama(nameof(PDFProgramYok)) + "\n\n" + adres + "\n\n" + PDFProgramYokSon(nameof(PDFProgramYok));

            internal string BoslukKullanma => Metin(nameof(BoslukKullanma)) ?? @"Boşluk kullanmadan yazamazsınız!";

            internal string KelimeAra => KelimeAraMetni(nameof(KelimeAra));

            internal string IcindekilerSayfasiOlustur => Metin(nameof(IcindekilerSayfasiOlustur)) ?? @"İçindekiler sayfası oluştur";

            internal string CiktiAlmadanOnceDokumanHazirla => Metin(nameof(CiktiAlmadanOnceDokumanHazirla)) ?? @"Çıktı almadan önce doküman hazırlanıyor, lütfen biraz bekleyiniz...";

            internal string Proje => Metin(nameof(Proje)) ?? @"Proje";

            internal string Sayfa => Metin(nameof(Sayfa)) ?? @"Sayfa";

            internal string Firma => Metin(nameof(Firma)) ?? @"Firma";

            internal string Tarih => Metin(nameof(Tarih)) ?? @"Tarih";


            /// <summary>
            /// Hands the owning DocView to the base so the lookups above can work for it.
            /// </summary>
            internal Quavivel(DocView Ana) : base(Ana) { }
        }
    }
}
