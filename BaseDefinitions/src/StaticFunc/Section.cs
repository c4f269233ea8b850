using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Serialization;

using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

using Genel;
using static GenelKesit.Mukavemet;
using SectionDesigner;

namespace StaticFunc
{
	public static partial class Section
	{
		/// <summary>
		/// This field is public, static and not readonly, so a write from any caller changes it for
		/// every later reader in the process.
		/// </summary>
		public static float UNKNOWN = 1 / 1000f;

		#region Yorumlanabilirlik fonksiyonları, quavivel karşılığı
		/// <summary>
		/// NoInlining keeps this method as its own call frame. Every member marked this way here
		/// stays a separate, replaceable call and is not folded into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string TranslateText(string tr, string en) => null;
		#endregion

		/// <summary>
		/// Kesit alanını hesaplar, cm2
		/// e cinsden</summary>
		/// <param name="P0P1DirLenT_EK">Verilmesi durumunda, donatılı kesit alanı hesabında performansı artırmaya yardımcı olmak için kullanılabilir, gerekli olmayan bilgiler döndürülmeyecektir.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2f KesmeAlani(SectionContainer SectUse, List<Vec2[]> P0P1DirLenT_EK = null)
		{
			// This returns the zero vector for every input, including a null SectUse, and it never
			// reads P0P1DirLenT_EK.
			return default;
		}
		#region Welastik23
		/// <summary>
		/// Welastik2, Welastik3
		/// cm3
		/// e cinsden
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public static Vec2 Welastik23(SectionContainer SectUse) => default;
		/// <summary>
		/// This is the overload without the out flag. It returns null and does not call the
		/// four-argument version.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static List<KesitParcalari> KesitDortgenKarsilikShp(GeometricSection SectUse, bool ForSurfaceUse, bool ForFEMesh)
		{
			return null;
		}

		/// <param name="DoluKesit">Artık kesit boş değerler döndürmeyecektir.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static List<KesitParcalari> KesitDortgenKarsilikShp(GeometricSection SectUse, bool ForSurfaceUse, bool ForFEMesh, out bool DoluKesit)
		{
			// An out parameter must be assigned on every path, so DoluKesit is always false here,
			// whatever ForSurfaceUse and ForFEMesh are.
			DoluKesit = false;
			return null;
		}
		/// <summary>
		/// The result is null for all arguments, so a caller that iterates it without a null check
		/// will throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<KesitParcalari> KesitDortgenKarsilik(SectionContainer SectUse, bool ForSurfaceUse, bool ForFEMesh) => null;
		/// <summary>
		/// This has an empty body: the list passed in is neither read nor reordered, and FlipY has
		/// no effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void Flip(List<KesitParcalari> All, bool FlipY) { }

		/// <param name="DoluKesit">Artık kesit boş değerler döndürmeyecektir.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<KesitParcalari> KesitDortgenKarsilik(SectionContainer SectUse, bool ForSurfaceUse, bool ForFEMesh,out bool DoluKesit)
		{
			// DoluKesit is always false and the list is always null, so callers cannot tell a
			// solid section from a missing one by these values.
			DoluKesit = false;
			return null;
		}
		#endregion Welastik23
		#region Genişlik / Yüksekliği
		/// <summary>Genişlik / Yükseklik, Needs Flip</summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public static Vec2f GenisYuksek(SectionContainer sec) => default;
		/// <summary>Genişlik / Yükseklik, Needs Flip</summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public static Vec2f GenisYuksekShp(GeometricSection sec) => default;
		#endregion Genişlik / Yüksekliği
		#region ET / Kalınlık
		/// <summary>
		/// T, Kalınlık
		/// Flip
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2f EtKalin(SectionContainer SectionContainer) => default;
		/// <summary>
		/// T, Kalınlık
		/// Flip
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2f EtKalin(SectionContainer SectionContainer, out bool KolGovCiftV2,out bool KolGovCiftV3)
		{
			// Both column flags are cleared before the return. Callers always get false for
			// KolGovCiftV2 and KolGovCiftV3 together with a zero thickness vector.
			KolGovCiftV2 = false;
			KolGovCiftV3 = false;
			return default;
		}
		/// <summary>
		/// T, Kalınlık
		/// Flip
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2f EtKalinShp(GeometricSection ShapeSection) => default;
		/// <summary>
		/// T, Kalınlık
		/// Flip
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2f EtKalinShp(GeometricSection ShapeSection, out bool KolGovCiftV2, out bool KolGovCiftV3)
		{
			// This matches the SectionContainer overload: both flags are false and the vector is
			// zero for any ShapeSection.
			KolGovCiftV2 = false;
			KolGovCiftV3 = false;
			return default;
		}
		#endregion ET / Kalınlık
		/// <summary>
		/// This returns null for every frame and polygon type, not an empty list of outlines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public static List<List<Vec2>> KesitCevre(Frame frame, SectionDesigner.ModelingInfo.SectionPolygonPointsType tip) => null;

		#region Peteklenmiş
		#region OrtaKesimGP
		/// <param name="AddFilledAsNegative">Eğer yuvarlak doğal profil peteklenmemiş ise delikleri negatif alan kabul ederek hesap yapmak için.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<double> PetekOrtaNokGP(CastellatedSection CastellatedSection, Frame frm, out double e, bool AddFilledAsNegative = false)
		{
			// e is zeroed because it is an out parameter. The returned list is null even when
			// AddFilledAsNegative is true.
			e = 0;
			return null;
		}

		/// <summary>
		/// Kesilen kısmın ağırlık merkezini bulur. İki karenin aynı aralığı kestiğini düşünür. tau_w2'nin sıfır olduğu nokta.
		/// PetDelMer adı altında local ax3 ekseninde, PetekBastan koordinat çevrimlerine dahil edilebilir. Önemli değil.
		/// Tau_w2_Pet_BirYerden(double DelYon, List&lt;double&gt; UAxAy, out double PetEkle)
		/// </summary>
		/// <param name="HPetek">Delik yarımdan başlıyerer. Delik dikeyse üstten başlanır, yatayssa soldan başlanır.</param>
		/// <param name="DelikYuksYarim">Kama püskü daha hesaba katılmıyor.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Vec2> PetekBasKesimMinAlanHalf(CastellatedSection CastellatedSection, Vec2f twtf, float ProfGenis, double HPetek, double DelikYuksYarim) => null;
		#endregion OrtaKesimGP
		#region Petek
		/// <summary>Petek yarım, Half HER ZAMAN Sol porda kamalı delik, kırılmaya karşı koyan halidir. Deliğin üstten başlıyorsa içini kesici punta yarı doldur.
		/// X: Kesitte en küçük X, Y: Kesitte en küçük Y, Z: PetekHPet</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2[] PetekDelikYarim(CastellatedSection CastellatedSection) { return null; }
		#endregion Petek
		#endregion Peteklenmiş
		#region Kesit şekil cevre bilgileri
		#region Profil ve Kutu Kıyaslama
		/// <summary>
		/// This always reports the two frames as the same section. It does not compare their
		/// sections, and it does not check for null frames.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AyniKesit(Frame frame1, Frame frame2) => true;
		#endregion Profil ve Kutu Kıyaslama
		#region SectLines
		/// <summary>
		/// The four CalculateSectLines overloads differ only by an optional Up vector and by single
		/// or per-group result arrays. Every one of them sets all outputs to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalculateSectLines(Frame frame, Vec3 LookDir, double zeroval, out List<double> Line, out List<bool> Visible, out List<Vec2> SectPnt)
		{
			// All three outputs are null, so callers must null-check before indexing Line, Visible
			// or SectPnt.
			Line = null;
			Visible = null;
			SectPnt = null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalculateSectLines(Frame frame, Vec3 LookDir, Vec3 Up, double zeroval, out List<double> Line, out List<bool> Visible, out List<Vec2> SectPnt)
		{
			Line = null;
			Visible = null;
			SectPnt = null;
		}
		/// <summary>
		/// The array form returns null arrays, not arrays of empty lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalculateSectLines(Frame frame, Vec3 LookDir, double zeroval, out List<double>[] LineAll, out List<bool>[] VisibleAll, out List<Vec2> SectPnt)
		{
			LineAll = null;
			VisibleAll = null;
			SectPnt = null;
		}
		/// <summary>
		/// Cevre bilgisi</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalculateSectLines(Frame frame, Vec3 LookDir, Vec3 Up, double zeroval, out List<double>[] LineAll, out List<bool>[] VisibleAll, out List<Vec2> SectPnt)
		{
			LineAll = null;
			VisibleAll = null;
			SectPnt = null;
		}
		#endregion SectLines
		#region Tam Cevre Hesabı, Kaynak İçin
		/// <summary>
		/// Kaynak hesaplarında u mesafe noktaları (dinamik) ile birlikte güncel bilgiler de kontrolden geçirilir.
		/// TwTF: Tıpkı bir profile sahipmiş gibi davranmak için gerekli bilgi, eğer 0 ise yoksayılır.
		/// ProfGenis: Tıpkı bir profile sahipmiş gibi davranmak için gerekli bilgi, eğer 0 ise yoksayılır. Eğer negatif ise genişlik kullanılacak tw fark etmeyecek.
		/// Bu ikisi verildiğinde güç / kesit değerlerine göre daha iyi hesap yapacak.
		/// Bir güç sabitine çevir
		/// Kesit genişliğine, yüksekliğine ve kaynakların uGenis ve uYuksek değerlerine göre yoğun hesap yapar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GerilmeAnaliz KesitCevre(SectionContainer SectUse, Vec2f TwTf = default, float ProfGenis = 0)
		{
			// TwTf and ProfGenis are not read. The result is null whether or not they are zero or
			// negative.
			return null;
		}
		#region GerilmeAnalizRegions
		/// <summary>
		/// Kaynak hesaplarında u ölçüm noktaları (dinamik) ile birlikte güncel bilgiler de kontrolden geçirilir.
		/// Bir güç sabitine çevir
		/// Kesit genişliğine, yüksekliğine ve kaynakların uGenis ve uYuksek değerlerine göre yoğun hesap yapar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GerilmeAnaliz KesitCevre(RegionData[] Regions)
        {
			// This returns null whatever the Regions array holds, including when it is null or
			// empty.
			return null;
        }
        #endregion GerilmeAnalizRegions
        #endregion Tam Cevre Hesabı
        #region FrameYuzey
        /// <param name="KolAx1">Yani frame ekseni.</param>
        /// <param name="RightVector">Yani merkezindeki plakanın X ekseni yüzeyde sağa bakan.</param>
        /// <param name="Ax1Gp0Izd">İzdüşümde Ax1'in Grup.P0'da elde ettiği uzaklık.</param>
        /// <param name="Ax1Gp1Izd">İzdüşümde Ax1'in Grup.P1'de elde ettiği uzaklık. Eğer kama püskü varsa bu değerler değişebiliyor.</param>
        /// <param name="FrmThickness">Teorik olarak çizgi üstündeki plaka positiveX * ztol</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FrameYuzey(Frame Frame, PartPlate Alinlevha, out ZENTEZO.Graphics.Vector3d KolAx1, out ZENTEZO.Graphics.Vector3d RightVector,
			out double Ax1Gp0Izd, out double Ax1Gp1Izd, out double IzdFrmSag, out double IzdFrmSol, out double FrmThickness)
		{
			// All outputs are default or zero, and the method still returns true. A true result
			// therefore does not mean that KolAx1, RightVector or the projected distances are
			// usable.
			KolAx1 = default;
			RightVector = default;
			Ax1Gp0Izd = 0;
			Ax1Gp1Izd = 0;
			IzdFrmSag = 0;
			IzdFrmSol = 0;
			FrmThickness = 0;
			return true;
		}

		/// <param name="PlakMerkezYuzeyKenarlar">Plakanın merkezinden yüzeyine kadar uzanan çizgi. Bu sayede o teoride plakanın bulunduğu alanı bulmak için grubun tüm plakaları için geçerli bir değer atanıyor.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FrameYuzey(Frame Frame, List<ZENTEZO.Graphics.Vector3d> PlakMerkezYuzeyKenarlar, ZENTEZO.Graphics.Vector3d Normal, ZENTEZO.Graphics.Vector3d BaseMidPlanePosition, double PlaneDerinTol,
			out ZENTEZO.Graphics.Vector3d KolAx1, out ZENTEZO.Graphics.Vector3d RightVector, out double Ax1Gp0Izd, out double Ax1Gp1Izd, out double IzdFrmSag, out double IzdFrmSol, out double FrmThickness)
		{
			// As in the PartPlate overload, this returns true with zero vectors, and PlaneDerinTol
			// does not affect the outcome.
			KolAx1 = default;
			RightVector = default;
			Ax1Gp0Izd = 0;
			Ax1Gp1Izd = 0;
			IzdFrmSag = 0;
			IzdFrmSol = 0;
			FrmThickness = 0;
			return true;
		}
		#endregion FrameYuzey
		#endregion Kesit şekil cevre bilgileri
	}
    #region Torsion
    public static partial class Section
    {
		#region Torsion
		/// <summary>
		/// Torsion is nested inside the static partial class Section, so it is reached as
		/// Section.Torsion.
		/// </summary>
		public static class Torsion
		{
			/// <summary>
			/// The result is always the zero vector. A caller that divides by It or Iw from this
			/// value divides by zero.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static Vec2f IwIt(SectionContainer SectUse) { return default; }

			/// <summary>
			/// Kapalı bile olsa plaka sayılıyorsa It değerini, kesit girilmişse grid detaylarından yola çıkılarak kesit It değerini bulur. Plaka değeri, bulma işinden bağımsız geri döner.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static float ItKesitKullan(SectionContainer sec) => 0;
			/// <summary>
			/// This reports every section as closed, including a null one.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool KapaliKesit(SectionContainer sec) => true;
			/// <summary>
			/// Kapalı bile olsa plaka sayılıyorsa It değerini, kesit girilmişse grid detaylarından yola çıkılarak kesit It değerini bulur.
			/// ThoMaxV2V3Mt -> Vmax_Tho2 + Vmax_Tho3 -> Tho2: ξVmax_Tho1* (C_2t2)^3 + ξVmax_Tho2* (Bt2 - t21(Ct2))^3
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static float ItHesap(SectionContainer sec, ref Vec3f ThoMaxV2V3Mt, nDocument.DocBase dbase = null) => 0;

			/// <summary>
			/// Only Coefficient is public. GIt and LTop are private and are not assigned by the
			/// constructor shown.
			/// </summary>
			public class KirisBurFonk
			{
				public float Coefficient;
				private float GIt;
				private float LTop;
				[MethodImpl(MethodImplOptions.NoInlining)]
				public KirisBurFonk(Frame Frame, Vec2f IwIt, double LTop) { }
				[MethodImpl(MethodImplOptions.NoInlining)]
				public DonmeFnk TekilBurTutWrapSerb(float T, double YukLGercek) => null;
				[MethodImpl(MethodImplOptions.NoInlining)]
				public DonmeFnkMult TekilBurTutWrapSerb(IList<float> T, IList<double> YukLGercek) => null;
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static float PhiSuperpoze(float LocOnMapFrm, DonmeFnkMult Fonk, float PhiTurev1Konsol) => 0;

				/// <summary>
				/// The fields are internal, so they can be set only from inside this assembly. Phi
				/// and PhiTurev2 return zero without reading them.
				/// </summary>
				public class DonmeFnk
				{
					internal KirisBurFonk OwnerBeam;
					internal float AlphaL;
					internal float OneMinusAlpha;
					internal float SinhTimesCoshAlpha;
					internal float sHalfL_a;
					internal float cHalfL_a;
					internal float TanhHalfLAlpha;
					internal float TorsionAlphaOverGIt;
					internal float TorsionOverGIt;
					internal float AlphaCoefficient;

					/// <summary>
					/// The rotation and its second derivative are both zero at every design
					/// position.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public float Phi(double TasarimNokGercekYer) => 0;
					[MethodImpl(MethodImplOptions.NoInlining)]
					public float PhiTurev2(double TasarimNokGercekYer) => 0;
				}

				/// <summary>
				/// Funcs is never created here. It stays null unless code in the same assembly
				/// assigns it.
				/// </summary>
				public class DonmeFnkMult
				{
					internal List<DonmeFnk> Funcs;
					[MethodImpl(MethodImplOptions.NoInlining)]
					public float Phi(double TasarimNokGercekYer) => 0;
					[MethodImpl(MethodImplOptions.NoInlining)]
					public float PhiTurev2(double TasarimNokGercekYer) => 0;
				}
			}
		}
		#endregion Torsion
	}
    #endregion Torsion
    #region KesitParcalari
    public static partial class Section
    {
		/// <summary>
		/// StartNeighbor and EndNeighbor are plain references, so two parts can point at each
		/// other. Code that walks them must stop on its own.
		/// </summary>
		public class KesitParcalari
		{
			/// <summary>
			/// The enum members have explicit values, so the numeric order is Diger &lt; Govde &lt;
			/// Baslik &lt; Yuzey. Casts and comparisons rely on these numbers.
			/// </summary>
			public enum ParTip
			{
				Yuzey = 3,
				Baslik = 2,
				Govde = 1,
				Diger = 0
			}

			public ParTip Tip;
			/// <summary>
			/// 0 Yatay/? 1 Dikey/X
			/// Eğer Plaka belli bir eksen doğrultsuna yerleştirilmiyorsa Hızaya ayrılabilir!
			/// Yatay, dikey yada açısal konumuna ayrılır.
			/// (BucklingBendings nedeniyle yazıldı.)
			/// </summary>
			public byte HizaYon;
			public KesitParcalari StartNeighbor;
			public KesitParcalari EndNeighbor;

			/// <summary>
			/// A negative inner diameter marks "not given", so any IcCap below zero must be treated
			/// as unset, not as a size.
			/// </summary>
			public const float IcCapNotSpec = -1f;
			/// <summary>
			/// Yuvarlak kesitli profil için iç çap verilebilir.
			/// </summary>
			public float IcCap;

			/// <summary>
			/// Yatay and Dikey both return true for every part, so they cannot tell a horizontal
			/// part from a vertical one.
			/// </summary>
			public bool Yatay { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
			public bool Dikey { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
			/// <summary>
			/// The constructor stores none of its arguments. Tip, HizaYon and IcCap keep their
			/// defaults: Diger, 0 and 0, not IcCapNotSpec.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public KesitParcalari(Vec2 tH, Vec2 Mer, Vec2 Yon, ParTip Tip, byte HizaYon = 0)
			{
				
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void P0P1(out Vec2f p0, out Vec2f p1) { p0 = default; p1 = default; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void P0P1(out Vec2 p0, out Vec2 p1) { p0 = default; p1 = default; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2[] P0P1() => null;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2[] P0P1MerTan() => null;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2 HizaYonVec() => default;

			#region Fiziksel
			/// <summary>
			/// The three-axis overload builds the end-cut normal from Ax2 and Ax3 and passes it on.
			/// Changing this changes the end cut for every caller that gives no explicit normal.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ZENTEZO.Graphics.Vector3d[] P0P1(ZENTEZO.Graphics.Vector3d GrpPnt, ZENTEZO.Graphics.Vector3d Ax2, ZENTEZO.Graphics.Vector3d Ax3)
				=> P0P1(GrpPnt, Ax2, Ax3, ZENTEZO.Graphics.Vector3d.Cross(Ax2, Ax3).Normalized);
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ZENTEZO.Graphics.Vector3d[] P0P1(ZENTEZO.Graphics.Vector3d GrpPnt, ZENTEZO.Graphics.Vector3d Ax2, ZENTEZO.Graphics.Vector3d Ax3, ZENTEZO.Graphics.Vector3d UcKesimNorm) => null;
			#endregion Fiziksel

			/// <summary>
			/// The area is always zero, so a sum of parts from this method is zero too.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public double Alan() => 0;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString() => null;

			/// <summary>
			/// The body is empty: the list is not rotated and Look is not read.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void ParcaCevir(List<KesitParcalari> Parcali, Frame frm, ZENTEZO.Graphics.Vector3d Look) { }
		}
	}
    #endregion ParcaVektor
	#region SurekTemKesKabul
	public static partial class Section
	{
		/// <summary>
		/// This derives from Savable, so field changes here may affect how it is serialized.
		/// </summary>
		public class SurekTemKesKabul : Savable
		{
			/// <summary>
			/// Ağırlık merkezine göre bilgi. Aşağıdan merkeze karar nokta. Kesit sınırı ile bu mesafe arasında boşluk bulunmuyor!
			/// </summary>
			public double AltNok;
			/// <summary>
			/// Ağırlık merkezine göre sol nokta. 0 merkeze kadar yarı çizgi mesafesi.
			/// </summary>
			public double SolNok;
			public double BAKirBasSol;
			/// <summary>
			/// The constructor does not read surek. AltNok, SolNok and BAKirBasSol stay zero.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public  SurekTemKesKabul(FoundationContinuous surek) { }

			/// <summary>
			/// Alt donatının üstten yerleşme miktarını bulur yukarıdan aşağıya.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public double DonatiYerlesimUzun(double PasPayi) => 0;

			/// <summary>
			/// Both bar-placement methods return zero for any cover value, including negative ones.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public double AltDonYer(double PasPayi) => 0;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public double UstDonYer(double PasPayi) => 0;

			/// <summary>
			/// Çift V_V harfi biçiminde. Dıştan içe doğru olan çizgi kesit
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2[] BAKirisCevre() => null;
			/// <summary>
			/// This returns the zero vector, so a width or height taken from it is zero.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static Vec2f BAkirisTasarBH(FoundationContinuous surek) => default;
		}
	}
	#endregion SurekTemKesKabul
	#region KesitGuse
	public static partial class Section
	{
		public class KesitGuseHesap
		{
			/// <summary>
			/// Implementers must expose OrjStrtGpUzak as both readable and writable. GuseDuzelt can
			/// take them as a list.
			/// </summary>
			public interface IGuseBasSonDuzelt
			{
				double Kars { get; }
				double OrjStrtGpUzak { get; set; }
				bool EkPArcaVar { get; }
			}

			public Frame Frm;

			/// <summary>
			/// Bu kesit hesabında kullanılan kesit
			/// </summary>
			private SectionContainer SecUse;
			private GeometricSection BaseSection;
			private List<KesimGpUzak> UzakHeps;

			/// <summary>
			/// The constructor leaves Frm, SecUse, BaseSection and UzakHeps unset. UzakHeps stays
			/// null, not empty.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public KesitGuseHesap(Frame Frm, SectionContainer SecUse) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString() => null;

			/// <summary>
			/// This takes a list of IGuseBasSonDuzelt and a frame, but the body is empty: neither
			/// is changed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void GuseDuzelt(IList<IGuseBasSonDuzelt> DuzHeps, Frame frm) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public KesimGpUzak KesimGPUzk(double StrtGpUzak) => null;
            
			/// <summary>
			/// Eğer Nullsa mevcut if içine koy;
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static KesitGuseHesap GuseHesapHazirla(List<KesitGuseHesap> mevcut, Frame Frm, SectionContainer SecUse) => null;

			/// <summary>
			/// Bunu hareket edebilir kesitler giriyor içine.
			/// </summary>
			/// <param name="StrtGpUzak">Bunu mevcut uzakta bir yerde mi denetliyoruz? İzdüşüm sadece başta ve sonda oluyor</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static Vec3 GuseliW2W3A(List<KesitGuseHesap> mevcut, Frame Frm, SectionContainer SecUse, double StrtGpUzak, out KesimGpUzak EkParcalar)
			{
				// EkParcalar is always null and the result is the zero vector, for any StrtGpUzak.
				EkParcalar = null;
				return default;
			}

			/// <param name="StrtGpUzak">Bunu mevcut uzakta bir yerde mi denetliyoruz? İzdüşüm sadece başta ve sonda oluyor</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec3 GuseliW2W3A(double StrtGpUzak, out KesimGpUzak EkParcalar)
			{
				EkParcalar = null;
				return default;
			}
			/// <summary>
			/// This is private and, like the public overloads, returns zero and null. None of the
			/// overloads calls it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			Vec3 CalcGuseliW2W3A(double StrtGpUzak, out KesimGpUzak EkParcalar)
			{
				EkParcalar = null;
				return default;
			}

			/// <param name="KesPln">Kesit Düzlemi. Norm olarak Ax1'i içermesine gerek yok.</param>
			/// <param name="ZeroPntForPln">Genel düzlem aşağı indiğinde sıfır noktasından mesafe alma işlemi. Genelde Frm.PosDA[0]</param>
			/// <param name="Ax2">Yani Frm.LocAx2</param>
			/// <param name="Ax3">Yani Frm.LocAx3</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static bool PlateKesim(PartPlate plate, Plane KesPln, Vec3 ZeroPntForPln, Vec3 Ax2, Vec3 Ax3,
				double KesTol,out Vec2 KesMin,out Vec2 KesMax,out Vec2 KesDir)
			{
				// This returns true while all three cut vectors are zero. A true result does not
				// mean the plate met KesPln.
				KesMin = default;
				KesMax = default;
				KesDir = default;
				return true;
			}
			#region LevhaKesit
			public class LevhaKesit
			{
				/// <summary>
				/// Because the parameterless constructor is protected, only derived types such as
				/// KesimGpUzak can use it.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected LevhaKesit()
				{
				}
				/// <param name="CubugaBagliLevhalar">Frm için levhalar.</param>
				/// <param name="MassPntFrm">Noktaların etkili olduğu düzlem, Livha Kesimleri.</param>
				/// <param name="FrmAx2">Tuzaklar olabilir, dikkatli ol.</param>
				/// <param name="FrmAx3">Tuzaklar olabilir, dikkatli ol.</param>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public LevhaKesit(List<PartPlate> CubugaBagliLevhalar, Plane KesPln, Vec3 MassPntFrm, Vec3 FrmAx2, Vec3 FrmAx3, double KesTol = 0) { }

				/// <param name="KesitEkPArca">Kesit tipi belirler. Eğer:
				/// false: Şekil için belli blirli eksenlerdeki girişleri tam boyalarına çıkaracak şekilde hareket eder. Bunlar için hiç ek parça bulunmaz.;
				/// true: Orta nokta belirtiliyorsa o merkeze göre en uygun halini bulur (ek parçaları kullanarak.</param>
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected static void KesimBul(out List<Vec2[]> P0P1DirLenT,out List<PartPlate> KesitEkPArca, 
					List<PartPlate> CubugaBagliLevhalar, Plane KesPln, Vec3 MassPntFrm, 
					Vec3 FrmAx2, Vec3 FrmAx3,
					double KesTol = 0)
				{
					// Both out lists are null, not empty, for every input, including KesTol of
					// zero.
					KesitEkPArca = null;
					P0P1DirLenT = null;
				}
			} 
			#endregion LevhaKesit
			/// <summary>
			/// Grup P0 ve grup P1 noktaları arasında hareket edebilen bir uzaklık.
			/// </summary>
			public class KesimGpUzak : LevhaKesit
			{
				internal double StrtGpUzak;

				/// <summary>
				/// This constructor is internal, so only this assembly can create a KesimGpUzak.
				/// Its body does not store StrtGpUzak.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal KesimGpUzak(Frame Frm, double StrtGpUzak, List<PartPlate> CubugaBagliLevhalar, Vec2 Gp2MassPnt)
				{
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override string ToString() => null;
			}
		}
	}
	#endregion KesitGuse
}
