using System.Collections.Generic;

using ZENTEZO.Serialization;
using ZENTEZO.Structures;


namespace StaticFunc
{
    public static class FuncArayuz
    {
        #region Constants

        /// <summary>
        /// Kept as a constant so every report prints the same symbol, and a change of mark applies
        /// everywhere at once.
        /// </summary>
        public const string ZetaMark = "ζ";
        
        #region Güvenlik Katsayısı Tanımları ve Limitleri

        /// <summary>
        /// The double and float limits must stay equal. 100 is exactly representable in both types,
        /// so comparing across them gives no rounding mismatch.
        /// </summary>
        public const double GuvenlikKatsMax = 100;
        public const float GuvenlikKatsMaxF = 100;

        /// <summary>
        /// Close to the float maximum (about 3.4e38) and ten times SOLVEDMAX_GK. Any factor above
        /// SOLVEDMAX_GK can therefore be read as "not solved" rather than as a large solved result.
        /// Keep NOTSOLVED_GK &gt; SOLVEDMAX_GK if either changes.
        /// </summary>
        public const float NOTSOLVED_GK = 1e38f;
        /// <summary>
        /// Upper bound for a solved factor. It sits one order of magnitude below NOTSOLVED_GK so
        /// the two never overlap.
        /// </summary>
        public const float SOLVEDMAX_GK = 1e37f;
        /// <summary>
        /// A fixed float marker for a construction error. Compare it as a float constant; it does
        /// not come from an arithmetic result.
        /// </summary>
        public const float KONSTHATA_GK = 0.9001895f;

        #endregion

        #region Detay Metinleri - Tr/En

        /// <summary>
        /// The Turkish and English labels are a pair. Change both together so the two report
        /// languages stay matched.
        /// </summary>
        public const string GuvenlikKatsTR = "Güvenlik katsayısı";
        public const string GuvenlikKatsEN = "Safety factor";

        #endregion

        #endregion

        #region CL Translation Core

        /// <summary>
        /// NoInlining keeps this method as its own frame in stack traces and reflection. The
        /// attribute is repeated on every member below for the same effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en) //Çeviri Yapar
        {
            return null;
        }

        /// <summary>
        /// Kısayol Çeviri
        /// </summary>
        /// <param name="tr">Tr Metin</param>
        /// <returns>Çevrilmiş Hedef Metin</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Localize(string tr)
        {
            return null;
        }
        
        #endregion

        #region Sta Komponent Kontrol

        /// <summary>
        /// The overloads differ only by the extra info text. The long argument is passed through as
        /// given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CheckStaComp(long isaret)
        { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CheckStaComp(long isaret, string bilgi)
        { }

        #endregion

        #region Güvenlik Katsayıları

        /// <summary>
        /// 100'ü Aşmamak Şartıyla Dönüştürür
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static float GuvKat(float GuvenlikKats)
        {
            return 0;
        }

        /// <summary>
        /// 100'ü Aşmamak Şartıyla Dönüştürür
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GuvKat(double GuvenlikKats)
        {
            return 0;
        }

        /// <summary>
        /// Metot Türkçe Güvenlik Katsayısı Sonucu
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GuvKatT(double GuvenlikKats)
        {
            return null;
        }
        
        /// <summary>
        /// Genel Güvenlik Katsayı Sonucu
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GuvKatS(double GuvenlikKats)
        {
            return null;
        }

        /// <summary>
        /// The byte flag selects among result texts. Callers pass raw values, so any new meaning
        /// needs a value not already in use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GuvKatS(double GuvenlikKats, byte flag)
        {
            return null;
        }

        /// <summary>
        /// The bool selects whether an error message accompanies the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GuvKatS(double GuvenlikKats, bool HataMesajıVer)
        {
            return null;
        }


        /// <summary>
        /// Read-only property. There is no setter, so callers cannot replace the shared label.
        /// </summary>
        public static string GuvenlikKatsStr
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }
        /// <summary>
        /// Genel Güvenlik Katsayı Sonucu
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GuvKatS(nDocument.DocObject.EquationSystem.Main eq, double GuvenlikKats)
        { }

        /// <summary>
        /// Genel Güvenlik Katsayı Sonucu
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GuvKatS(double GuvenlikKats, string OlumluMesaj, string OlumsuzMesaj, string OlumluMesajEN, string OlumsuzMesajEN)
        {
            return null;
        }

        /// <summary>
        /// Same as the overload above, with a leading definition text. The positive and negative
        /// messages are ordered Turkish first, then English, in both overloads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GuvKatS(string TANIM, double GuvenlikKats, string OlumluMesaj, string OlumsuzMesaj, string OlumluMesajEN, string OlumsuzMesajEN)
        {
            return null;
        }

    
        #endregion

        #region Red Document - [ Book|Chapt|Page|Art] Metinleri

        /// <summary>
        /// Bölüm,Başlık,Paragraf hiyerarşisi bilgi üretimi
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildLabel(string sKuv, string sKuvEN, string sSUBkuv, double vKuv, string sDay, string sDayEN, string sSUBDay, double vDay, Genel.Bir b, Genel.Bir.Buyuk buy)
        {
            return "";
        }

        /// <summary>
        /// Bölüm,Başlık,Paragraf hiyerarşisi bilgi üretimi
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildLabel(string sKuv, string sSUBkuv, double vKuv, string sDay, string sSUBDay, double vDay, Genel.Bir b, Genel.Bir.Buyuk buy)
        {
            return "";
        }

        /// <summary> Bölüm,Başlık,Paragraf hiyerarşisi bilgi üretimi </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildLabel(string sKuv, double vKuv, string sDay, double vDay, Genel.Bir b, Genel.Bir.Buyuk buy)
        {
            return "";
        }

        /// <summary> Bölüm,Başlık,Paragraf hiyerarşisi bilgi üretimi </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildLabel(string sKuv, double vKuv, string sDay, double vDay, int flag, Genel.Bir b, Genel.Bir.Buyuk buy)
        {
            return "";
        }


        #endregion

        #region Kesit - Kutu - Çubuk ID - Name

        /// <summary>
        /// The overloads take one frame or a list. Keep their label formats in step so single and
        /// batch output read the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FrameNameID(ZENTEZO.Structures.StructureElements.Frames.Frame frm)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FrameNameID(System.Collections.Generic.IList<ZENTEZO.Structures.StructureElements.Frames.Frame> Frames)
        {
            return null;
        }
        #endregion

        #region Çıktı Metinleri

        /// <summary>
        /// Genel Çıkı Adı Sayfaları
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string CiktiAcik2(string kisaltma, string tr, string en)
        {
            return null;
        }

        /// <summary>
        /// Genel Çıkı Adı Sayfaları
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string CiktiAcik2(string kisaltma, string tr, string en, System.Collections.Generic.List<string> Ret)
        {
            return null;
        }

        /// <summary>
        /// Genel Çıkı Adı Sayfaları
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string CiktiAcik2(string kisaltma, string birim, string tr, string en, System.Collections.Generic.List<string> Ret)
        {
            return null;
        }

        /// <summary>
        /// Genel Çıkı Adı Sayfaları
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string CiktiAcik2(string kisaltma, string birim, string tr, string en)
        {
            return null;
        }

        /// <summary>
        /// HeadNo is a byte, so heading levels range from 0 to 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddHead(nDocument.DocBase dbase, byte HeadNo, string tr, string en)
        { }

        #endregion

        #region Hata Yazma Toplama Bilgi Üretimi

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            // Counts are passed as count/label pairs followed by the total HataHepsi. Per the
            // existing note, the last item's count is not passed but derived from the total.
            // Example: with Hata0 = 2 and HataHepsi = 5, the remaining share is 3. dbase and the
            // optional SifirUyarisi must stay last in every overload, because an optional
            // parameter must follow all required ones.
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            // Two-pair form. The pair order matters: the item after the last pair gets the
            // remainder of HataHepsi.
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }


        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int Hata5, string h5, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }


        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int Hata5, string h5, int Hata6, string h6, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int Hata5, string h5, int Hata6, string h6, int Hata7, string h7, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int Hata5, string h5, int Hata6, string h6, int Hata7, string h7, int Hata8, string h8, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int Hata5, string h5, int Hata6, string h6, int Hata7, string h7,
            int Hata8, string h8, int Hata9, string h9, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int Hata5, string h5, int Hata6, string h6, int Hata7, string h7, int Hata8, string h8,
            int Hata9, string h9, int Hata10, string h10, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int Hata5, string h5, int Hata6, string h6, int Hata7, string h7, int Hata8, string h8,
            int Hata9, string h9, int Hata10, string h10, int Hata11, string h11, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            return 0;
        }

        /// <summary> Hata Mesajı Analizi - Metin Üretilmez - Mesaj Üretmez - Sayısal İşlem Yapar 
        /// Not: Son sıradaki nesnenin hata miktarı giriş olarak verilmez ve çıktı dönüşünde otomatik hesaplanır</summary>
        /// <returns>Hata Sayısı</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int HataGos(int Hata0, string h0, int Hata1, string h1, int Hata2, string h2, int Hata3, string h3,
            int Hata4, string h4, int Hata5, string h5, int Hata6, string h6, int Hata7, string h7, int Hata8, string h8,
            int Hata9, string h9, int Hata10, string h10, int Hata11, string h11, int Hata12, string h12, int HataHepsi, nDocument.DocBase dbase, bool SifirUyarisi = true)
        {
            // Largest form, with thirteen pairs. More items would need another overload with the
            // same trailing parameters.
            return 0;
        }

        #endregion

        #region GuvenlikKatsMek and Sabit Nesne Tipi

        /// <summary>
        /// Implementers expose a read-only float factor. It can be compared against
        /// GuvenlikKatsMaxF and the sentinel constants above.
        /// </summary>
        public interface IGuvenlikKatsMek
        {
            float GuvenlikKatsMek { get; }
        }

        #endregion

    }
}
