/*
 * Holds the types for several steel connection checks, two of which carry worked computations. One
 * reads the α factor from a fixed 11 by 8 table by bilinear interpolation. The other takes an
 * anchor's diameter, yield strength, concrete strength and embedded length and turns them into a
 * needed bond length, a pass flag and a pull capacity. The table class fills its arrays in its
 * static constructor, so they are ready before the first Calc call, which only reads them. The
 * bond class does its work in its constructor through the static length routine; its report method
 * then reads the stored kN/m² and m values and prints them back as MPa and mm.
 */
using Genel;
using Genel.Arayuz;
using KesitHesap.Conn.FEModels;
using nDocument;
using SonluEleman;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Namings;
using System;
using System.Collections.Generic;
using System.Text;

namespace KesitHesap.Conn.FEModels
{
	/// <summary>
	/// A FESablon subclass that keeps its column and beam frames, end plate, weld list, bolt
	/// strength and a ModelHatalari value as instance state, next to its overrides of BuildModel,
	/// AssignLoadsToFE, Tahkik and PrepFELink.
	/// </summary>
	public class KolonKirisFESAB : FESablon
	{
		public ZENTEZO.Structures.StructureElements.Frames.Frame Kolon;

		public ZENTEZO.Structures.StructureElements.Frames.Frame Kiris;

		internal ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle AlinLevSta;

		internal List<KaynakTanim> AlinKaynakYer;

		public double ProfElas;

		public double BulonElas;

		public double BulanDisKesitOran;

		public bool KolonIciKirisSureklilikLevhasiVar;

		private double Tol;

		internal KesitHesap.Conn.Temp.BulonDayanim BulDay;

		internal ModelHatalari ModelHata;

		/// <summary>
		/// These three static strings are set once, when the class is first initialized, and all
		/// instances share them.
		/// </summary>
		internal static string MatPro_Name = Bootstrap.RuntimeInitializer.GetString(193032);

		internal static string MatLink_Name = Bootstrap.RuntimeInitializer.GetString(193048);

		internal static string MatBul_Name = Bootstrap.RuntimeInitializer.GetString(193066);

		private List<TemelFESAB.LinkBilgisi> LinkBil;

		public bool KolonUstuLevhaVar
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void YerAta(List<Vec3> yerler, List<double> diziX, List<double> diziY, double Tol)
		{
		}

		/// <summary>
		/// C# requires every out parameter to be assigned before return. Here ModelHata comes back
		/// as ModelHatalari.None, KolAxYan as the default vector, and all the others as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BuildKolKir(FEModel mm, BuildModelInfo mi, double ProfElas, double BulonElas, Vec3 UstLevha, ZENTEZO.Structures.StructureElements.Frames.Frame Kolon, ZENTEZO.Structures.StructureElements.Frames.Frame Kiris, ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle AlinLevSta, double Tol, bool UstLevhaVar, bool BeamStart, out ShellSect SecAlLev, out SonluEleman.Material MatLink, out SectCirc KirisKes, out Vector3d KolAxYan, out List2<ShellSect> KolonSec, out List2<SectCirc> BulonSect, out List2<SectRect> UstLEvhSect, out Dictionary<Shell, Vec3[]> DonmeKesit, out List2<ShellSect> KirisSec, out List2<ShellSect> GuseSec, out Dictionary<ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate, Vec2[]> Guseler, out Dictionary<IDrawingPart, List<Shell>> Sta2Shell, out ModelHatalari ModelHata, out List<TemelFESAB.LinkBilgisi> LinkBil)
		{
			SecAlLev = null;
			MatLink = null;
			KirisKes = null;
			KolAxYan = default(Vector3d);
			KolonSec = null;
			BulonSect = null;
			UstLEvhSect = null;
			DonmeKesit = null;
			KirisSec = null;
			GuseSec = null;
			Guseler = null;
			Sta2Shell = null;
			ModelHata = ModelHatalari.None;
			LinkBil = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ModelHatalariStr(ModelHatalari mh)
		{
			return default(string);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void BuildModel(DocBase dbase, BuildModelInfo mi)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void AssignLoadsToFE(List<AyniTasarimBase.KuvvetGrup> LComb, DocBase dbase)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AssignLoadsToFE2(FEModel MyMod, FrameSection KirisKes, List<AyniTasarimBase.KuvvetGrup> LCombUsed, double IsiYuk, List<SonluEleman.Frame> BulonFrame, List2<AnalSoilSpring> SolvAnal)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double[] BirimMomentTekilYuk(IList<double> NoktaYer, out double Merkez)
		{
			Merkez = 0;
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Tahkik(DocBase dbase)
		{
			return default(bool);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override FESablon.FELinkGoster PrepFELink()
		{
			return default(FESablon.FELinkGoster);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private FESablon.FELinkGoster PrepFELink(KaynakTanim kay)
		{
			return default(FESablon.FELinkGoster);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string CheckVars()
		{
			return default(string);
		}

		/// <summary>
		/// Derives from FESablon.SablonSonuc and overrides its GuvenlikKats and Shortfall
		/// properties. The double fields hold one value per result quantity, and KesmeKuvvetiSifir
		/// is the single flag.
		/// </summary>
		internal class SonucKolKir : FESablon.SablonSonuc
		{
			public double FMaxBulonAlin;

			public double FKesBulonAlin;

			public double AlinEzilGer;

			public double SigMaxAlin;

			public double SigMaxProfil;

			public double UstLevGer;

			public double OngerLinkSurtKuv;

			public double OngerSurtKesmeKuv;

			public double SigKay;

			public double ThoKay;

			public bool KesmeKuvvetiSifir;

			internal override double GuvenlikKats
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return 0;
				}
			}

			internal override ConnectionGeneral.Yetersiz Shortfall
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return default(ConnectionGeneral.Yetersiz);
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public double MomKapasite()
			{
				return 0;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SonucKolKir()
			{
			}
		}

		internal class KaynakTanim
		{
			internal KesitHesap.Conn.Temp.KaynakGerilmeDayanim kayday;

			internal Weld weld;

			internal double Kal;

			internal double Uzun;

			internal double DikIzd;

			internal double YonIzd0KAbul;

			internal double YonIzd1Kabul;

			internal double GerilmeCarpani;

			internal TemelFESAB.KaynakTanim.Baglanti[] Parcalar;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal KaynakTanim(Vec2 p0, Vec2 p1, Vec2 Yon, double Kal, double Uzun, KesitHesap.Conn.Temp.KaynakGerilmeDayanim kayday, Weld weld)
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool Kabul(Vec3 jnt, double TolDik, out double IzdYon)
			{
				IzdYon = 0;
				return true;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				return null;
			}
		}

		/// <summary>
		/// Has the same name as its base FESablon.FELinkGoster, so inside KolonKirisFESAB the bare
		/// name FELinkGoster means this nested class. The base type is reached only through the
		/// qualified name, as both PrepFELink signatures use it.
		/// </summary>
		private class FELinkGoster : FESablon.FELinkGoster
		{
			private KaynakTanim kay;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal FELinkGoster(FEModel f, KaynakTanim kay)
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override void RunCommand(DocObject.LinkInfo lnk, int PartClick, DocBase doc, object dview, object formdoc)
			{
			}
		}

		/// <summary>
		/// A [Flags] set whose values are distinct powers of two, so several problems can be
		/// combined in one value with | and tested with &amp;. None (0) means no bit is set.
		/// </summary>
		[Flags]
		internal enum ModelHatalari
		{
			None = 0,
			EksenDonmus = 1,
			BulonCapiAlinamadi = 2,
			LevhaEklenemedi = 4,
			GuseMeshAyarlanamadi = 8
		}
	}
	/// <summary>
	/// Derives from AyniTasarimBase and overrides its AyniGrupKullan, BirlesimCoz and
	/// AssignLoadsToDesign members. The static AssignLoadsToFE takes a KolonKirisFESAB, which links
	/// this class to the template above.
	/// </summary>
	public class ConnectionAlin2AB : AyniTasarimBase
	{
		private ConnectionGeneral.Yetersiz yet;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ConnectionAlin2AB(ConnectionAlin2OngermeliAT OngerConn, KesitHesap.Conn.Temp.BulonDayanim BulDay, KesitHesap.Conn.Temp.ForceTransFrame ft)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BirlesOlus(ConnectionAlin2OngermeliAT OngerConn, KesitHesap.Conn.Temp.BulonDayanim BulDay, KesitHesap.Conn.Temp.ForceTransFrame ft, DocBase dbase)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override bool AyniGrupKullan(IConnectionAyniTasar karsilastir)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override FESablon.SablonSonuc BirlesimCoz()
		{
			return default(FESablon.SablonSonuc);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AssignLoadsToDesign()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AssignLoadsToFE(KolonKirisFESAB birles, ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAlın2 alin2, List<KuvvetGrup> KuvvetAta, DocBase dbase)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CiktiHazirla(DocBase dbase, ConnectionAlin2OngermeliAT OngerConn, KesitHesap.Conn.Temp.BulonDayanim BulDay, KesitHesap.Conn.Temp.ForceTransFrame ft)
		{
		}
	}
}
namespace KesitHesap.Conn.Temp
{
	internal class CompMethod
	{
		private class YuzeyParca
		{
			internal double Offset3D0;

			internal double Offset3D1;

			internal double Len;

			internal double Izd0;

			internal double Izd1;

			internal double Kalin;

			internal ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartGusset ElmGus;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal YuzeyParca(Vec3 p03D, Vec3 p13D, Vec3 ForcePnt, Vec3 DirX, Vec3 DirY, double Kalin)
			{
			}
		}

		private class Component
		{
			internal double zLevArm;

			internal double StffColFlBend;

			internal double StffAlinPltBend;

			internal double[] StffColWbSh;

			internal double[] StffColWbCmpr;

			internal double[] StffColWbTens;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Component()
			{
			}
		}

		internal static class Alpha_Fig6_11
		{
			/// <summary>
			/// λ1 values that label the columns of Alpha, evenly spaced 0.1 apart from 0.2 to 0.9.
			/// Yer finds a cell from the first step alone, so a new value with a different spacing
			/// would index the wrong cell.
			/// </summary>
			private static double[] LamX;

			/// <summary>
			/// λ2 values that label the rows of Alpha, 0.0 to 1.0 in steps of 0.1. They must stay
			/// evenly spaced for the same reason as LamX.
			/// </summary>
			private static double[] LamY;

			/// <summary>
			/// Indexed [row by LamY, column by LamX], so its sizes must match LamY.Length by
			/// LamX.Length.
			/// </summary>
			private static double[,] Alpha;

			/// <summary>
			/// The last valid index of LamX and of LamY; Yer clamps to these and keeps i + 1 at or
			/// below them.
			/// </summary>
			private static int XSon;

			private static int YSon;

			/// <summary>
			/// α of EN 1993-1-8 Figure 6.11 for a bolt row beside a stiffener or flange: λ1 = m /
			/// (m + e) along LamX, λ2 = m2 / (m + e) along LamY, read linearly between the
			/// table's curves (held at its edges beyond them).
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static double Calc(double m, double m2, double e)
			{
				// Returns the fraction 0 to 1 of lam between grid values i and i + 1, with i set
				// through the out parameter. It assumes ascending, evenly spaced values.
				double Yer(double[] Lam, int Son, double lam, out int i)
				{
					// Clamps lam to the grid's range, so a ratio outside the table reads the edge
					// curve instead of running past the arrays.
					lam = Math.Max(Lam[0], Math.Min(Lam[Son], lam));
					// Divides by the first step to find the cell. The Min keeps i at Son − 1 when
					// lam sits on the last grid value, so that end gives t = 1 in the last cell,
					// not i = Son. A quotient that falls just below a whole number lands in the
					// lower cell with t near 1. Because the interpolation is continuous, the
					// result is the same.
					i = Math.Min(Son - 1, (int)((lam - Lam[0]) / (Lam[1] - Lam[0])));
					return (lam - Lam[i]) / (Lam[i + 1] - Lam[i]);
				}
				// m + e must not be zero, since both ratios divide by it. Example: m = 45, m2 =
				// 25, e = 55 give λ1 = 0.45 (x = 2, tx = 0.5) and λ2 = 0.25 (y = 2, ty = 0.5).
				double tx = Yer(LamX, XSon, m / (m + e), out int x), ty = Yer(LamY, YSon, m2 / (m + e), out int y);
				// Blends along LamX within rows y and y + 1, then blends those two along LamY. In
				// the example, row 2 gives 0.5·7.8 + 0.5·7.0 = 7.4 and row 3 gives 0.5·7.0 +
				// 0.5·6.3 = 6.65, so α = 0.5·7.4 + 0.5·6.65 = 7.025. A λ1 below 0.2 clamps to
				// column 0, which holds 8.0 in every row.
				return (1 - ty) * ((1 - tx) * Alpha[y, x] + tx * Alpha[y, x + 1]) + ty * ((1 - tx) * Alpha[y + 1, x] + tx * Alpha[y + 1, x + 1]);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static Alpha_Fig6_11()
			{
				LamX = new double[8] { 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9 };
				LamY = new double[11]
				{
					0.0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9,
					1.0
				};
				// Row 0 (λ2 = 0) and column 0 (λ1 = 0.2) are all 8.0, and the last two rows are
				// equal. Each row falls or stays level from left to right.
				Alpha = new double[11, 8]
				{
					{
						8.0, 8.0, 8.0, 8.0, 8.0, 8.0, 8.0, 8.0
					},
					{
						8.0, 8.0, 8.0, 8.0, 7.7, 6.8, 6.1, 4.9
					},
					{
						8.0, 8.0, 7.8, 7.0, 6.3, 5.7, 5.0, 4.5
					},
					{
						8.0, 7.9, 7.0, 6.3, 5.8, 5.25, 4.7, 4.45
					},
					{
						8.0, 7.4, 6.7, 6.1, 5.4, 4.8, 4.6, 4.45
					},
					{
						8.0, 7.0, 6.2, 5.75, 5.2, 4.8, 4.47, 4.45
					},
					{
						8.0, 6.9, 6.15, 5.5, 5.1, 4.7, 4.45, 4.45
					},
					{
						8.0, 6.9, 6.0, 5.4, 4.9, 4.65, 4.45, 4.45
					},
					{
						8.0, 6.9, 5.9, 5.3, 4.85, 4.62, 4.45, 4.45
					},
					{
						8.0, 6.9, 5.9, 5.3, 4.82, 4.6, 4.45, 4.45
					},
					{
						8.0, 6.9, 5.9, 5.3, 4.82, 4.6, 4.45, 4.45
					}
				};
				// Taken from the array lengths, so resizing LamX or LamY moves the clamp limits
				// with them.
				XSon = LamX.Length - 1;
				YSon = LamY.Length - 1;
			}
		}

		internal static class BaBlok
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static double c_formül_6_5(double tLevhaTaban, double malztabanlevh_Akma, double fjd)
			{
				return 0;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static double fjd_formül_6_6(double Frdu, double Ac0)
			{
				return 0;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void Ac0Ac1(double beff, double leff, double hBeton, out double Ac0, out double Ac1)
			{
				Ac0 = 0;
				Ac1 = 0;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void Ac0Ac1(double lGuse, double tGuse, double c, double hBeton, out double Ac0, out double Ac1)
			{
				Ac0 = 0;
				Ac1 = 0;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void Ac0Ac1(double rEff, double hBeton, out double Ac0, out double Ac1)
			{
				Ac0 = 0;
				Ac1 = 0;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ForceRd(double Ac0, double Ac1, double fcd, out double ForceRdu_1, out double ForceRdu_2, out double ForceRdu)
			{
				ForceRdu_1 = 0;
				ForceRdu_2 = 0;
				ForceRdu = 0;
			}
		}

		private struct GeometrilBilgi
		{
			internal double ParamM;

			internal double Eccentricity;

			internal double MomentXUpper;

			internal double MomentXActual;

			internal double EccXUpper;

			internal double EccXActual;

			internal double Width;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CompMethod(ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionHaunchCornerWelded conn, DocBase dbase)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool wRedFacTable6_3(double Beta, double b_eff_c_wc, double COLtw, double Avc, out double w)
		{
			w = 0;
			return default(bool);
		}
	}
	/// <summary>
	/// Its first constructor takes bolt connectors with per-bolt lists and any number of floats
	/// through params. The second takes anchor bolts only, so either kind of fastener can start the
	/// same shear check.
	/// </summary>
	internal class BulKesme : TempBirlBase
	{
		private List<float> BulCapTam;

		private List<float> KuvOr;

		private List<BulonDayanim> BulDay;

		private List<int> BulSa;

		private object[] HesapDetay;

		private CombEk mCmb;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal BulKesme(bool SetBoldDesign, IList<BoltConnector> bolts, IList<float> tEtKalin, IList<int> nTesir, params float[] LevhProFu)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal BulKesme(bool SetBoldDesign, IList<ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBolt> bolts)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OranBul()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RunChecks(CombHolder Comb)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CiktiOlus(Bir b, DocBase dbase)
		{
		}
	}
	/// <summary>
	/// The shfrm argument may be left out, in which case it is null. RunChecks likewise treats
	/// omitted plate thickness and width as 0.
	/// </summary>
	internal class AnkKesme : TempBirlBase
	{
		internal double AnkrajCap;

		internal double AnkrajUzun;

		internal double EBeton;

		internal double EAnkraj;

		internal double Fcd;

		internal double CelikKayEmn;

		internal int AnkSa;

		internal bool BetonSurtunmeKatki;

		private float[] shfrmWHLAI2I3;

		internal int GKLCase;

		private double AnkAta;

		private double GKLCaseN;

		internal double AnkHesKapHep;

		internal double KaymaProfilDay;

		internal double AlinLevhaDayanim;

		internal double AnkVeLevhTopDay;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal AnkKesme(int AnkSa, double AnkrajCap, double AnkrajUzun, double EAnkraj, double EBeton, double Fcd, double CelikKayEmn, bool BetonSurtunmeKatki, ZENTEZO.Structures.Connections.ConnectionParts.Others.FoundationShearFrame shfrm = null)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RunChecks(List<Vec2> NVCheck, float tAlinLevhaBeton = 0f, float BAlinLevhaBeton = 0f)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CiktiOlus(Bir b, DocBase dbase, string CaseName)
		{
		}
	}
	internal class LevhaDuzlemYukleme : TempBirlBase
	{
		/// <summary>
		/// Adds its strength values and the AlfaD and StiffnessK1 properties to
		/// BoltAraChck.BoltBilgi. Its constructor passes the point straight to the base.
		/// </summary>
		internal class BldData : FuncConn.BoltAraChck.BoltBilgi
		{
			internal BldData(Vec2 nok) : base(nok) { }
			internal double Abulon;

			internal double FbRd1;

			internal double AlfaB;

			internal double AlfaD
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return 0;
				}
			}

			internal double StiffnessK1
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return 0;
				}
			}
		}

		private List<BldData> HesapBul;

		private double ProfileParalelKaynakAlani;

		private double tEzil;

		private float tFrmGovde;

		private bool BirlesimVasitasiYok;

		private double fub;

		private double fu;

		internal double FvRd1;

		internal double FvRdAll;

		internal double FbRdAll;

		private double FrBulSis;

		private FuncConn.BoltAraChck bltAraChk;

		private bool CiftTesir;

		private KaynakGerilmeDayanim kayhes;

		private CombEk mCmb;

		private Weld Weld;

		private object[] HesapDetay;

		private TesirIslem Islem;

		private byte TesitNo0_5;

		private bool BulonluBirlesim
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal LevhaDuzlemYukleme(List<GovdeLevhasi.BagliAktarim> Aktar, ZENTEZO.Structures.StructureElements.Frames.Frame frame4Connector, Vector3d KuvvetYon)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RunChecks(CombHolder OutComb, TesirIslem Islem, byte TesitNo0_5)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CiktiOlus(Bir b, DocBase dbase)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CiktiOlus(Bir b, DocBase dbase, string Baslik, string BaslikEN)
		{
		}
	}
	/// <summary>
	/// An anchor's bond in its concrete by TS 500 (kN, m): fyd = fyb / γms of its grade, fctd =
	/// 0.35 √fck / γmc of its connection's concrete; it needs lb = 0.12 fyd / fctd Ø, at least
	/// 20 Ø (9.1.2), and its shape's length L holds Nb = As fyd L / lb (the bond over lb holding
	/// its yield), As of its diameter Ø: KenetYeterli where L ≥ lb. UcuLevhali: its end has a plate.
	/// </summary>
	internal class AnkKenetTS500
	{
		/// <summary>
		/// Stored in kN/m²: the material's fck is multiplied by 1000, so an fck of 30 MPa becomes
		/// 30000.
		/// </summary>
		internal double Fck;

		/// <summary>
		/// fctd in kN/m², the material table's value for this concrete times 1000. It is the
		/// divisor in the lb ratio.
		/// </summary>
		internal double Fctd;

		/// <summary>
		/// fyd in kN/m²: fyb from BulonDayanimEN90 times 1000, divided by the steel safety factor
		/// of the shared material data.
		/// </summary>
		internal double AnkAkmaGer;

		/// <summary>
		/// True when the shape's length is at least the needed lb; a tie counts as enough.
		/// </summary>
		internal bool KenetYeterli;

		/// <summary>
		/// Set from the shape's type alone. It does not change lb or Nb here.
		/// </summary>
		internal bool UcuLevhali;

		/// <summary>
		/// lb needed (X) and L had (Y), m; Nb, kN; Nb over the most pulled anchor.
		/// </summary>
		internal Vec2 Lb;

		/// <summary>
		/// Nb in kN: area in m² times fyd in kN/m², scaled by L / lb.
		/// </summary>
		internal double CekmeKap;

		/// <summary>
		/// Starts at positive infinity. The constructor leaves it unchanged, and CiktiOlus prints
		/// whatever value it holds.
		/// </summary>
		internal float GuvenlikKats = float.PositiveInfinity;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal AnkKenetTS500(ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBolt ank)
		{
			// Looks for the concrete on a foundation connection's anchor concrete element first,
			// then on a steel-beam-to-concrete end plate's concrete element. It falls back to the
			// default concrete material when either cast fails or any link in the chain is null.
			var beton = (ank.ParentConnection as ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase)?.AnchorConcreteElement?.Material ?? (ank.ParentConnection as ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteEndPlateBase)?.ConcreteElement?.Material ?? ZENTEZO.Structures.DefaultMaterials.defaultconcretematerial;
			// Read from global design data, so fctd and the steel safety factor follow the
			// project's current settings, not the anchor.
			var malz = BaseDefinitions.MainData.mdata.OptDesign.BetonarmeMalzemeBilgi;
			Fck = beton.fck * 1000;
			Fctd = malz.Fctd(beton.fck) * 1000;
			AnkAkmaGer = new EC_Func.BulonDayanimEN90(ank, false).fyb * 1000 / malz.CELIKGUVENLIKFAKTORU;
			UcuLevhali = ank.Shape is ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes.AnchorShapeFlootBolt;
			// KenetUzunLbTS500 must run after AnkAkmaGer and Fctd are set, since it takes both as
			// arguments.
			Lb = KenetUzunLbTS500(ank, AnkAkmaGer, Fctd);
			KenetYeterli = Lb.Y >= Lb.X;
			// The diameter comes in mm and is turned into m, matching Lb.
			double d = EC_Func.BulonDayanimEN90.AnkrajCap(ank) / 1000;
			// Example with d = 20 mm, fyd = 365217 kN/m² and lb = 0.7304 m: As = 3.1416e-4 m² and
			// As·fyd = 114.74 kN. With L = 0.6 m this gives 114.74 × 0.6 / 0.7304 ≈ 94.26 kN. The
			// value grows linearly with L / lb, and an anchor with no shape has L = 0 and so Nb =
			// 0.
			CekmeKap = Math.PI * d * d / 4 * AnkAkmaGer * Lb.Y / Lb.X;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CiktiOlus(Bir b, DocBase dbase)
		{
			// Sends a Turkish and an English format string with one argument list, so both must
			// keep placeholders {0} to {7} in the same order. Stresses are divided by 1000 to
			// print MPa and lengths multiplied by 1000 to print mm. {3} shows ≥ or < from
			// KenetYeterli, and {5} adds the end-plate note when UcuLevhali is set.
			dbase.Add(DesignMap.Localize("Kenetlenme (TS 500 9.1.2): fyd = {0:0.#} MPa, fctd = {1:0.###} MPa, L = {2:0.#} mm {3} lb = {4:0.#} mm{5}, Nb = {6:0.##} kN, güvenlik {7:0.###}",
				"Anchorage (TS 500 9.1.2): fyd = {0:0.#} MPa, fctd = {1:0.###} MPa, L = {2:0.#} mm {3} lb = {4:0.#} mm{5}, Nb = {6:0.##} kN, safety {7:0.###}",
				AnkAkmaGer / 1000, Fctd / 1000, Lb.Y * 1000, KenetYeterli ? "≥" : "<", Lb.X * 1000, UcuLevhali ? DesignMap.Localize(" (ucu levhalı)", " (end plate)") : "", CekmeKap, GuvenlikKats));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Vec2 KenetUzunLbTS500(ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBolt anch, double AnkAkmaGer, double Fctd)
		{
			// Static and free of instance state, so it can be called apart from the constructor,
			// with fyd and fctd in the same units.
			double d = EC_Func.BulonDayanimEN90.AnkrajCap(anch) / 1000;
			// X is the larger of 20 and 0.12·fyd/fctd, times d. Y is the shape's length in m, or 0
			// when the shape is null. Example: fyb = 420 MPa, factor 1.15 and fctd = 1.2 MPa give
			// 0.12 × 365217 / 1200 = 36.52, so lb = 36.52 × 0.02 = 0.7304 m. With fctd = 3 MPa the
			// ratio is 14.6 and the floor of 20 gives lb = 0.4 m.
			return new Vec2(Math.Max(20, 0.12 * AnkAkmaGer / Fctd) * d, (anch.Shape?.L ?? 0) / 1000);
		}
	}
	internal class CelBaUstuBulonAnkraj : TempBirlBase
	{
		/// <summary>
		/// Derives from TempBirlBase.OnemliBilgiler under the same name, so inside
		/// CelBaUstuBulonAnkraj the bare name means this nested class. It overrides GovdeBuff and
		/// adds static header, body and description helpers that take a character count.
		/// </summary>
		internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
		{
			internal float GuvenlikKats;

			internal string Komb;

			internal float BoltForce;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal OnemliBilgiler(CelBaUstuBulonAnkraj baank)
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static List<string> Aciklama(Bir b, int EkKarakterNo)
			{
				return default(List<string>);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static string[] BaslikBuff(int EkKarakterNo)
			{
				return null;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal override string[] GovdeBuff(Bir b)
			{
				return null;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static string[] GovdeBuffEmpty()
			{
				return null;
			}
		}

		private BulonDayanim mat;

		private bool CekmePozitif;

		private CombEk mCmb;

		private object[] HesapDetay;

		private bool DestekNoktasiDisi;

		/// <summary>
		/// Of type AnkKenetTS500, so an instance can hold the TS 500 bond result built from one
		/// anchor.
		/// </summary>
		private AnkKenetTS500 kenetlen;

		private int Mom2negBulSa;

		private float Mom2negKol;

		private int Mom2pozBulSa;

		private float Mom2pozKol;

		private int Mom3negBulSa;

		private float Mom3negKol;

		private int Mom3pozBulSa;

		private float Mom3pozKol;

		private int TopBulSa;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CelBaUstuBulonAnkraj(bool SetBoldDesign, AlinBulon2B.BulonDizilim bdiz, Vec2f[] DestekNokBnds, ZENTEZO.Structures.Connections.Connectors.BoltAnchorBase bltank, bool CekmePozitif, bool AnaYonY)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RunChecks(CombHolder OutComb)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CiktiOlus(Bir b, DocBase dbase, ZENTEZO.Structures.Connections.Connectors.BoltAnchorBase bltank, Vector3d PlateX, Vector3d PlateY)
		{
		}
	}
}
