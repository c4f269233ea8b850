using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections;

using Genel;

using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;



namespace StaticFunc
{
    public static partial class STAStrGeneric
    {
        /// <summary> Structure Unload Event </summary>
        public static UnloadEventSender2 UnloadEvent2 = new UnloadEventSender2();

        /// <summary> Yapı Boşaltılırken Bu Fonksiyon Çağırılmalı </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StructureUnloading(ZENTEZO.Structures.Structure structure)
        { }

        /// <summary>
        /// Çubuk Kesim Yüzeyleri
        /// KaynaklaYuk transfor master = FrameExt.ToGlobalMaster
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CubukKesimYuzey(ZENTEZO.Structures.StructureElements.Frames.Frame Frm, double StrtGpUzak,
            out Vector3d KesimNokta, out Vector3d KesNor, out Vector3d FrmAx2, out Vector3d FrmAx3)
        { KesimNokta = FrmAx2 = FrmAx3 = default; KesNor = default; }

        /// <summary>
        /// Sürekli Temel Çevresi - P0 ve P1 Sol Alt ve Sol Üst Köşe, Dik Kat Sayısı P1, P0 Farkı
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SurekliTemelCevre(FoundationContinuous surek, out Vec2 p0, out Vec2 p1, out Vec2 DikGenis)
        { p0 = p1 = DikGenis = default; }

        /// <summary>
        /// Mesnette Kabul Yetkisi 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool MesnetKabul(ZENTEZO.Structures.NodeSt nodeSt)
        { return true; }

        /// <summary>
        /// nodeSt için başlangıç ve bitiş sırasıyla mafsal var mı
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool MomMafsalKabul(Frame Frame, bool Basl, int Axis)
        { return true; }

        /// <summary> Bağlantıda [GEÇER ve BAŞLANGIÇ] NodeSt lerin hesabı. Optimizastonsuzda son eklenen nodeSt not edilmesede olur.
        /// SolveLocOptimization içindedir strFrame.strNodeStList.LastComputeCheckIndex ile uyumlu
        /// MonoColumn gibi TekSoluklu ilgili boğum seçili özel durum için kullanılmalı. 
        /// QGeneric ile alınır Not: Optimizasyondan gelmesi gerekir. Setter ile oluşturulması halinde kontrol yapılmalıdır.</summary>
        /// <param name="stafrm">STA Frame özlelliği üretilmiş olması lazım, FPartsLibrary var ise bulunur yok ise SA modelde arama yapılır</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static NodeSt[] FindNodesInConnection(Frame stafrm, DetailBase cnn)
        { return null; }


        /// <summary>
        /// Koordinatlar Dönüşüm Sistemi Frame.Koordinate - Global Master
        /// Normal olarak en uygun noktada stStart[0] ile StartGP alınır
        /// </summary>
        /// <param name="frm">Çubuk</param>
        /// <param name="StartGPUzREL">0-1 Relatif Uzunluk (Relatif için Narin Eleman için ilk ve son bağlantı uz. dikkat ediniz)</param>
        /// <param name="frmLEN">frm.getLength</param>
        /// <param name="StartGraphicsPoint">frm.Stations[0].StartGraphicsPoint</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CalcAxisInPoint(Frame frm,
            double StartGPUzREL, double frmLEN, Vector3d StartGraphicsPoint,
            out Vector3d KolAx1,out Vector3d KolAx2,out Vector3d KolAx3, out Vector3d point)
        { KolAx1 = KolAx2 = KolAx3 = point = default; }

        /// <summary> Çubuk Üzerinde Hat Koordinatı Bulur </summary>
        /// <param name="StartGPUzak">Relatif değil Gerçek Uzaklık</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector3d PointOnFrame(Frame frm, double StartGPUzak)
        { return default; }

        /// <summary> Çubuk Üzerinde Hat Koordinatı Bulur </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Vector3d> PointOnFrame(Frame frm, IList<double> RelatifUzakliklar)
        { return null; }


        #region Kaynak - Parça

        /// <summary>
        /// Parçaya Bağlı Kaynaklar 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Weld> PartWelds(ConnectionElement part)
        { return null; }

        /// <summary>
        /// Çubuğa Bağlı Kaynaklar
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Weld> FrameWelds(Frame Connected)
        { return null; }

        /// <summary>
        /// Kaynaklıya ve Bağlı Bulonlu Liste
        /// Çubuğa Bağlı Parçalar. P2P Parçaları Alma Seçeneği
        /// </summary>
        /// <param name="ChchPart2Part">P2P de Kullanalacak mı</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Part> PartsAll(Frame ConnectedToF, bool ChchPart2Part = true)
        { return null; }

        /// <summary>
        /// Çubuğu Bağlı Kaynaklanmış Parçaları
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Part> PartsWelded(Frame ConnectedToF)
        { return null; }


        /// <summary> Çubuğa Bağlı Parçalar ConnectedFrame kapsama. P2P </summary>
        /// <param name="ConnectedToF">Bağlantıda Yer Alması Gereken Çubuk</param>
        /// <param name="check">Parça</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PartsAll(Frame ConnectedToF, Part check)
        { return true; }

        /// <summary> Çubuğa Bağlı Parçalar ConnectedFrame kapsama. P2P </summary>
        /// <param name="ConnectedToF">Bağlantıda Yer Alması Gereken Çubuk</param>
        /// <param name="check">Parça</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PartsWelded(Frame ConnectedToF, Part check)
        { return true; }

        #endregion

        #region Parça - Bulon

        /// <summary> Parçanın V1V2 Levhalarının Max Değerlerini Bul (en,boy) </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2f LevhaV1V2BH(Part part)
        { return default; }

        #endregion

        #region Bulon - Cependeki Kesitler

        /// <summary> Bulon Karşılığı Gelecek Genişletilmiş Gövde[1] Çevresi </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vec2[] BulonGenisletilmisCevre(CutBolts blnct)
        { return null; }

        #endregion

        #region Tesir Okuma - Yayımlanmış son ilgili Vektör.

        /// <summary>
        /// Başlangıçtan itibaren uzak düzlemler hakkında okuma
        /// Dependencies: 
        /// - Düzlem yayımlanmalı - Hesap sonrası
        /// - frm StrtPars hazırlanmalı - MetData hesaplanması yeterli
        /// </summary>
        /// <param name="StrtGpUzak">Başlangıç Noktasından Uzaklık</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector TesirOku(FrameResult frameResult, double StrtGpUzak)
        { return null; }

        #endregion

        #region Eğri Yarıçap

        /// <summary>
        /// Returns a point, not a radius. The region name describes the purpose of the group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Vector3d ArcCenter(Frame frm)
        { return default; }

        #endregion

        #region Düğüm - NodeSt - NodeFE Kontrolleri

        /// <summary> Düğüm statik analiz için uygun mu? </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IncludeInStatic(NodeSt nodeSt)
        { return true; }

        /// <summary> Düğüm grubuna bağlı node fe lerin bulunup, nodeFE, kendi dahil çıkartılması </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<NodeFE> LinkYumakFENodes(NodeFE nodeFE)
        { return null; }

        #endregion

        #region Sabit - Statis Tasarım Uygun Kontrol

        /// <summary> Tam Penetrasyon Kontrol </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TamPenetrasyonluKutKaynak(IList<Weld> welds)
        { return true; }

        /// <summary> Tam Penetrasyon Kontrol </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TamPenetrasyonluKutKaynak(Weld wld)
        { return true; }

        #endregion

        #region UnloadEventSender2

        public partial class UnloadEventSender2
        {
            /// <summary>
            /// The custom add/remove accessors decide how handlers are stored. A subscription has
            /// effect only through these accessors.
            /// </summary>
            public event UnloadingDelegate Unloading
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                add { }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                remove { }
            }

            /// <summary>
            /// Internal, so only this assembly can raise the unload notification. Outside code can
            /// only subscribe.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void SendEvent(ZENTEZO.Structures.Structure structure)
            { }

            /// <summary>
            /// A single instance is created in the static field UnloadEvent2, so every subscriber
            /// shares it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public UnloadEventSender2()
            { }
        }

        #endregion

        #region FrameGeoIslem

        /// <summary>
        /// Holds a frame and its length per instance. The static overloads do the same work without
        /// keeping state.
        /// </summary>
        public class FrameGeoIslem
        {
            /// <summary>
            /// Set once per instance through the constructor. Nothing shown reassigns it.
            /// </summary>
            Frame frm;
            double Length;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FrameGeoIslem(Frame frm)
            { }

            /// <summary>
            /// Çubuk Üzerindeki En yakın noktayı bulur
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Vector3d Nearest(Vector3d point)
            { return default; }

            /// <summary>
            /// Çubuk Üzerindeki En yakın noktayı bulur
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Vector3d Nearest(Frame frm, Vector3d point)
            { return default; }

            /// <summary>
            /// Uzaklıktaki Noktalara Çubuk Eksenleri Etki Eden Kolon Tesirler
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void CalcAxisInPoint(Vector3d point, out Vector3d KolAx1, out Vector3d KolAx2, out Vector3d KolAx3)
            { KolAx1 = KolAx2 = KolAx3 = default; }

            /// <summary>
            /// The C# language requires every out parameter to be assigned on all paths, which is
            /// why each out axis is set before returning.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void CalcAxisInPoint(Frame frm, DetailBase conn, out Vector3d KolAx1, out Vector3d KolAx2, out Vector3d KolAx3)
            { KolAx1 = KolAx2 = KolAx3 = default; }

            /// <summary>
            /// Sağlam noktalara Çubuk Eksenleri Etki Eden Kolon Tesirler
            /// </summary>
            /// <param name="KolAx1">Kolon' da Baseload0:OutGUY,KolAxis1:, KolAxis2:</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void CalcAxisInPoint(Frame frm, Vector3d point, out Vector3d KolAx1, out Vector3d KolAx2, out Vector3d KolAx3)
            { KolAx1 = KolAx2 = KolAx3 = default; }


            /// <summary>
            /// Correct0AndLen is a flag on the distance from the frame start. The instance and
            /// static forms take it in different positions, so check the argument order when
            /// switching between them.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public double LenFromStartGP(Vector3d point, bool Correct0AndLen)
            { return 0; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static double LenFromStartGP(Frame frm, Vector3d point, bool Correct0AndLen)
            { return 0; }

            /// <summary>
            /// The params array allows zero locations. An empty call passes an empty array, not
            /// null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static double[] LenFromStartGP(Frame frm, bool Correct0AndLen, params Vector3d[] locs)
            { return null; }
        }

        #endregion
    }
}
