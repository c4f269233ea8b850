using System;
using System.Collections.Generic;
using Genel;
using static SonluEleman.AnalizFonkPub;
using static SonluEleman.AnalizFonkPub.JointOptimiser;
using static Genel.Tools2D;
using System.Runtime.CompilerServices;
using System.Drawing;
namespace SonluEleman;
public static class FrameFuncs
{
	//Frame eleman kýsmý
	//Genelde ABAQUS'un methodlarý kullanýlmýþ bunda
	//global koordinatlarý bulmak için
	//lokal x koordinatýndan sapmanýn hesabý için
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double GlobalCoordinate(double a, double b, double c, double d, double f, double g)
	{
		return 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[] GlobalCoordinates(ref double a, ref double b, ref double c, ref double d)
	{
		return default(double[]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double LocalDeviation(double a, double b, double c, double d, double f, double g)
	{
		return 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[] LocalDeviations(ref double a, ref double b, ref double c, ref double d)
	{
		return default(double[]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[] Factors2(ref double a, ref double b)
	{
		return default(double[]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[] Factors1(ref double a)
	{
		return default(double[]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[] EndFactors(double a, byte b, double c, double d)
	{
		return default(double[]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[,] MatrixA(double a, double b, double c)
	{
		return default(double[,]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[,] MatrixB(double a, double b, double c)
	{
		return default(double[,]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[,] MatrixC(double a, double b, double c)
	{
		return default(double[,]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double[,] MatrixD(double a, double b, double c, out double d)
	{
		d = default(double);
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double TermA(double a, double b, double c, double d, double f, double g, double h, double[,] i)
	{
		return 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double TermB(double a, double b, double c, double d, double f, double g, double h, double[,] i)
	{
		return 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double TermC(double a, double b, double c, double d, double f, double g, double[,] h)
	{
		return 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double TermD(double a, double b, double c, double d, double f, double g, double h, double[,] i)
	{
		return 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double TermE(double a, double b, double c, double d, double f, double g, double h, double[,] i)
	{
		return 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double TermF(double a, double b, double c, double d, double f, double g, double h, double[,] i)
	{
		return 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void BuildMatrices(double a, double b, double c, out double[,] d, out double[,] f, out double[] g)
	{
		d = (f = default(double[,]));
		g = null;
	}
}
/// <summary>
/// A joint is a node. Its freedoms get analysis numbers through SerbNo and RestSerbNo, and it can
/// belong to at most one diaphragm through Dyf.
/// </summary>
[Serializable]
public partial class Joint : IReset, IOptimJoint, INamed
{//Düðüm noktasý
 //Yönsüz
	[Serializable]
	//Düðüme uygulanan YÜK
	public struct Load
	{
		//Yükün deðeri
		public double Value;
		//Yükü istismar etmek istediðimiz yüküm birimi
		//Mesela kiþi yükü = 75.Kiþi gibi
		//Her Lcase Bagýmsýz
		public LoadCase LCase;
		//Yükün düþtüðü yön
		public Restraint Dir;


		//Yükü Kullanýcý ekledi diye bir deðiþken
		internal byte User;


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Load(double Value, LoadCase LCase, Restraint Dir)
		{
			this.Value = Value;
			this.LCase = LCase;
			this.Dir = Dir;
			User = 1;
		}

		//Düðüm noktasýna uygulanan yüküm adý + Deðeri.Mesela Kiþi Yükü = 75
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return LCase + " = " + Value;
		}
	}
	[Serializable]
	//Ayný Hizadaki Noktalar
	public class Diyaf : IReset, INamed
	{
		private string name;

		//Ayný Hizadaki Noktalar
		internal List<Joint> joints;

		//Diyaframýn her yapýsý bir no
		public int[] SerbNo;

		//Diyafram,Diyaframý oluþturan joint'lerde uygulanan Loadlardýr.
		internal List<Load> Loads;

		//Z deðeri
		public double ZVal;
		internal int No;

		//Ýsim
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		//Ýsimle üret
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Diyaf(string Name)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Joint[] Joints()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Prepare()
		{
		}

		//Diyaframýn kütle varyasyonlarý
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] KutleVar()
		{
			return null;
		}

		//Diyaframý ada çevir
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset(FEModel fem)
		{
		}
	}
	[Serializable]
	//Animasyon Vs.. Ýþler için Load
	public class DispLoad
	{
		public Joint J;
		public int[] Serb;
		public double[] SerbYerd;
		public LoadCase LCase;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DispLoad(Joint J, LoadCase LCase, int[] Serb, double[] SerbYerd)
		{
		}
	}
	private string name;

	//Noktaya etki eden boþ=>0 Kar=1 Rüzgar yüklerinin belirlenmesi gerekli.
	//Default 0
	public byte SpecialJoint;

	//Uygulanan Loadlar bu koleksiyonda
	public List<Load> Loads;

	public double[] Kutle;

	internal double[] KutleHes;

	//Serbestlik derecleri
	public Restraint Rest;

	private double[,] diyafdonmat;

	//Spring Tipinde Eleman
	public List<Spring> Springs;
	private Diyaf jntdyf;

	//Bir joint birden fazla serbestlik derecesine sahip olabilir.
	public int[] SerbNo;
	public int[] RestSerbNo;

	//Tam Yapý Ortak Elemaný Bu
	public int AltBagDer;
	private List<IOptimJoint> connectedJoints;
	private int analNo;
	public object Tag;

	public string Name
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			name = value;
		}
	}

	public List<IOptimJoint> ConnectedJoints
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return connectedJoints ??= new List<IOptimJoint>();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			connectedJoints = value;
		}
	}

	public int AnalNo
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return analNo;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			analNo = value;
		}
	}

	//Serbest tip to vektör
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3 Rest2Vec(Restraint r)
	{
		int no = Rest2No(r) % 3;
		return no == 0 ? Vec3.VecX : no == 1 ? Vec3.VecY : Vec3.VecZ;
	}

	//Enum ise no: UX=0 ... RZ=5
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int Rest2No(Restraint restraint)
	{
		for (int i = 0; i < 6; i++)
			if ((int)restraint == 1 << i)
				return i;
		return -1;
	}

	//Bana no ver
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Restraint Rest2No(int no)
	{
		return (Restraint)(1 << no);
	}


	//Diyaféram Tipinde Joint'ler
	public Diyaf Dyf
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
		}
	}

	internal double[,] DiyafDonMat
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
		}
	}

	//Kütleleri bilinenleri bilinenlerle bilinmeyenleride bilinmeyenle topla
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void AddMass(double[] a)
	{
		Kutle ??= new double[6];
		for (int i = 0; i < a.Length; i++)
			Kutle[i] += a[i];
	}

	//Kütleler hesaplanýrken kullanýlýyor
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void AddCalcMass(double[] a)
	{
		KutleHes ??= new double[6];
		for (int i = 0; i < a.Length; i++)
			KutleHes[i] += a[i];
	}


	//Düðüm noktalarýn koordinatý
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Joint(Vec3 P) : this(P.X, P.Y, P.Z)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Joint(double X, double Y, double Z)
	{
		this.X = X;
		this.Y = Y;
		this.Z = Z;
		Loads = new List<Load>();
		Springs = new List<Spring>();
	}

	//Serbestlik derecesinin analize no atamasý
	[MethodImpl(MethodImplOptions.NoInlining)]
	public int AnalNoJ(FEModel model)
	{
		return 0;
	}

	//Konumlarý toplama
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3 operator +(Joint a, Joint b)
	{
		return new Vec3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
	}

	//Mesafeleri çýkarma
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vec3 operator -(Joint a, Joint b)
	{
		return new Vec3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddLinearSpr(double[] YaySbt, FEModel MyMod)
	{
	}

	//Eðer bir düðüm noktasý yaya baðlýysa yay üret
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Spring AddLinearSpr(double YaySbt, int SerbNo, FEModel MyMod)
	{
		var k = new double[6];
		k[SerbNo] = YaySbt;
		return MyMod.AddSpring(this, k);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddSingFoundSpring(double p1, Vec2 DirX, double b, double h, bool p2, FEModel fe)
	{
	}

	//Bir düðüm noktasýna Load uygula
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Load AddLoad(double Value, LoadCase LCase, Restraint Dir)
	{
		var load = new Load(Value, LCase, Dir);
		Loads.Add(load);
		return load;
	}

	//Shell Global Axes Stresses
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double ShellOrtGer(LoadCase lcase, Shell.Gerilme ger)
	{
		return 0.0;
	}

	//Düðüm noktasýný adlandýrma
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string ToString()
	{
		return Name;
	}

	//Serbestlik derecesini adlandýrma
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string YonToString(Restraint Yon)
	{
		return Yon.ToString();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Reset(FEModel fem)
	{
	}
}
//Üçgen ve Dörtgen Shell ve onlarýn Nonlinear gösterimlerini bu class üzerindeki methodlarla hesaplayacaðýz
public abstract partial class Shell : IReset, IJointed, INamed
{
	//Düzlem Elemanlarýn hangi gerilmesinin ne olduðu yazýlmýþ
	public enum Gerilme
	{
		/// <summary>
		/// YOK is the first member, so it is also default(Gerilme).
		/// </summary>
		YOK,
		N11,
		N22,
		N12,
		M11,
		M22,
		M12,
		Q31,
		Q32,
		ZemGer,
		SL11,
		SL22,
		SL33,
		SL12,
		SL13,
		SL23
	}

	public class ShellOrtGerHesap
	{
		//Bu class içinde elemanlarý sakla
		public List<Shell> Shells;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double[][] JointShellForces(FEModel MyMod, LoadCase lcase)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShellOrtGerHesap()
		{
		}
	}

	//Çizim için Renk
	public DrawinColors ColorOverWrite;

	public int AnalNo;

	//Rijitlik matrisi
	public double[,] Kijkl;

	public double[,] KijklOverWrite;
	private string name;
	public object Tag;
	protected double[,] DonMat6X6;
	public ShellSect Section;
	internal double _alan;
	internal Shell Benzer;

	public Color Color
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return default(Color);
		}
	}

	public double ALAN
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _alan;
		}
	}

	public string Name
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			name = value;
		}
	}

	/// <summary>Yerel eksenlerin global doğrultu kosinüsleri (satırlar DIR1, DIR2, DIR3); CalcVecs kurar.</summary>
	internal double[,] DonMat;

	//3 tane vektör DIR1 DIR2 DIR3
	public Vec3 DIR1
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new Vec3(DonMat[0, 0], DonMat[0, 1], DonMat[0, 2]);
		}
	}

	public Vec3 DIR2
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new Vec3(DonMat[1, 0], DonMat[1, 1], DonMat[1, 2]);
		}
	}

	public Vec3 DIR3
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new Vec3(DonMat[2, 0], DonMat[2, 1], DonMat[2, 2]);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void CalcVecs()
	{
	}

	//Alaný Hesapla
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual double CalcArea()
	{
		return 0.0;
	}

	//Hacmi Hesapla
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double CalcVolume()
	{
		return CalcArea() * Section.h;
	}

	//Rijitlik matrisini hesapla
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool CalcStiff()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual Joint[] AllJoints()
	{
		return null;
	}

	//Kütleyi oluþtur
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void KutleAta(ref byte UseMembMass)
	{
	}

	//Gerilme Hesabý
	[MethodImpl(MethodImplOptions.NoInlining)]
	public double[] CalcStress(LoadCase LCase, Gerilme Gerilme)
	{
		// Düğümlerdeki kesit kuvveti (N11..Q32, yerel eksenlerde, birim genişlikte); sonuç yoksa null.
		var res = FEModel.CurModel?.Solver2?.FindResult(LCase);
		int no = Gerilme - Gerilme.N11;
		if (res == null || AllJoints() == null || no < 0 || no > 7)
			return null;
		CalcVecs();
		var yerel = AllJoints().Select(j =>
		{
			double[] d = res.JntDisp(j), r = new double[6];
			for (int b = 0; b < 2; b++)
				for (int i = 0; i < 3; i++)
					for (int k = 0; k < 3; k++)
						r[3 * b + i] += DonMat[i, k] * d[3 * b + k];
			return r;
		}).ToArray();
		return Kuvvetler(yerel)?.Select(k => k[no]).ToArray();
	}

	/// <summary>Düğümlerin yerel yer değiştirmelerinden düğüm başına (N11, N22, N12, M11, M22, M12, Q31, Q32).</summary>
	internal virtual double[][] Kuvvetler(double[][] yerel) => null;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public double CalcStress(int No, LoadCase LCase, Gerilme Gerilme, int Type)
	{
		return CalcStress(LCase, Gerilme)?[No] ?? 0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void Reset(FEModel fem)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void CalcTransform()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal bool CheckSimilar(Shell a, Vec3[,] b, ref int c, ref int d)
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected Shell()
	{
	}
}
//SHELL MEMBRANEDE KULLANILABÝLÝR
//MEMBRANE ÝLE CST KULLANILABÝLÝR YA DA PLAKA ÝLE DKT
[Serializable]
//Plaka Bending Withor Zaman da Yapabiliriz
//3 joint'ten oluþuyor düzlem elemanýmýz
//güzel bir hali
public partial class Shell3 : Shell
{
	/// <summary>
	/// The triangle is described in its own plane. Node 0 is at the origin and node 1 lies on the
	/// local x axis, so only x2, y2, x3 and y3 are stored. Alan2 is the area term derived from
	/// them.
	/// </summary>
	internal abstract class TriangleShell
	{
		protected double x2;
		protected double y2;
		protected double x3;
		protected double y3;
		protected double Alan2;
		/// <summary>Elemanın ait olduğu kabuk.</summary>
		protected Shell3 Plaka;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TriangleShell(Shell3 a)
		{
			// Düğümlerin yerel düzlemdeki koordinatları: 0 başlangıçta, 1 yerel x ekseninde.
			Plaka = a;
			Vec3 p0 = (Vec3)a.Joints[0], d1 = (Vec3)a.Joints[1] - p0, d2 = (Vec3)a.Joints[2] - p0;
			x2 = Vec3.DotPr(d1, a.DIR1);
			y2 = Vec3.DotPr(d1, a.DIR2);
			x3 = Vec3.DotPr(d2, a.DIR1);
			y3 = Vec3.DotPr(d2, a.DIR2);
			Alan2 = x2 * y3 - x3 * y2;
		}

		/// <summary>Eleman matrisinin 18x18 kabuk matrisine Sub2Main sırasıyla eklenmesi.</summary>
		protected static void Dagit(double[,] k, int[] sub2Main, double[,] a)
		{
			for (int i = 0; i < sub2Main.Length; i++)
				for (int j = 0; j < sub2Main.Length; j++)
					a[sub2Main[i], sub2Main[j]] += k[i, j];
		}
	}
	//Ana plakanýn baðýmsýz x-y koordinatlarý dk joint'ten oluþuyordu.
	internal partial class DKTPlate : TriangleShell
	{
		private double[,] KMat;

		//Membrane elemanýn yoksayýlarak dikkate alýnacak serbestlikleri 
		//Rotasyon ile transformasyona uðramayacak düðüm noktasýnýn kaçýncý serbestlik derecesinin atýlacaðý
		private static int[] Sub2Main;

		private double x12;
		private double x31;
		private double x23;
		private double y12;
		private double y31;
		private double y23;
		//Edge length ^2
		//Kenar Boyutlara
		private double l12K;
		private double l31K;
		private double l23K;
		private double a6;
		private double a5;
		private double a4;
		private double b6;
		private double b5;
		private double b4;
		private double c6;
		private double c5;
		private double c4;
		private double d6;
		private double d5;
		private double d4;
		private double e6;
		private double e5;
		private double e4;
		private double p4;
		private double q4;
		private double r4;
		private double t4;
		private double p5;
		private double q5;
		private double r5;
		private double t5;
		private double p6;
		private double q6;
		private double r6;
		private double t6;
		//Generalýzed Plane Stress frame için 
		//ksi(1-psi)/(1+psi)
		//2ksi/(1+psi)
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double[,] B(ref double ξ, ref double η)
		{
			// Eğrilikler (βx,x; βy,y; βx,y + βy,x) = B·U, U = (w, θx, θy) her düğümde (Batoz 1982).
			double[] hxk = HDerivative1(ref ξ, ref η), hyk = HDerivative2(ref ξ, ref η), hxe = HDerivative3(ref ξ, ref η), hye = HDerivative4(ref ξ, ref η);
			var b = new double[3, 9];
			for (int i = 0; i < 9; i++)
			{
				b[0, i] = (y31 * hxk[i] + y12 * hxe[i]) / Alan2;
				b[1, i] = (-x31 * hyk[i] - x12 * hye[i]) / Alan2;
				b[2, i] = (-x31 * hxk[i] - x12 * hxe[i] + y31 * hyk[i] + y12 * hye[i]) / Alan2;
			}
			return b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double[] HDerivative1(ref double a, ref double b)
		{
			// Hx'in ξ (a) türevi; b = η.
			double c = 1 - 2 * a;
			return new[] { p6 * c + (p5 - p6) * b, q6 * c - (q5 + q6) * b, -4 + 6 * (a + b) + r6 * c - b * (r5 + r6),
				-p6 * c + b * (p4 + p6), q6 * c - b * (q6 - q4), -2 + 6 * a + r6 * c + b * (r4 - r6),
				-b * (p5 + p4), b * (q4 - q5), -b * (r5 - r4) };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double[] HDerivative2(ref double a, ref double b)
		{
			// Hy'nin ξ (a) türevi; b = η.
			double c = 1 - 2 * a;
			return new[] { t6 * c + b * (t5 - t6), 1 + r6 * c - b * (r5 + r6), -q6 * c + b * (q5 + q6),
				-t6 * c + b * (t4 + t6), -1 + r6 * c + b * (r4 - r6), -q6 * c - b * (q4 - q6),
				-b * (t5 + t4), b * (r4 - r5), -b * (q4 - q5) };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double[] HDerivative3(ref double a, ref double b)
		{
			// Hx'in η (b) türevi; a = ξ.
			double c = 1 - 2 * b;
			return new[] { -p5 * c - a * (p6 - p5), q5 * c - a * (q5 + q6), -4 + 6 * (a + b) + r5 * c - a * (r5 + r6),
				a * (p4 + p6), a * (q4 - q6), -a * (r6 - r4),
				p5 * c - a * (p4 + p5), q5 * c + a * (q4 - q5), -2 + 6 * b + r5 * c + a * (r4 - r5) };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double[] HDerivative4(ref double a, ref double b)
		{
			// Hy'nin η (b) türevi; a = ξ.
			double c = 1 - 2 * b;
			return new[] { -t5 * c - a * (t6 - t5), 1 + r5 * c - a * (r5 + r6), -q5 * c + a * (q5 + q6),
				a * (t4 + t6), a * (r4 - r6), -a * (q4 - q6),
				t5 * c - a * (t4 + t5), -1 + r5 * c + a * (r4 - r5), -q5 * c - a * (q4 - q5) };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double[] Transform1(double[] a)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double[] Transform2(double[] a)
		{
			return null;
		}

		//X,Y Koordinatlarýný Normlu Alyýorlar -1=>1 ile baðlý olsunlar diye
		//Gauss baþlangýcý deðiþiyordu bu bende yorumlandýrým
		//-1 ve +1 arasýnda kalan bir deðiþken olarak konsept üzerinde gelir
		//Bunlarý kullanmamýzda ki amaç rijitlik matrisini hesaplamaktýr
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static double[] N(ref double ξ, ref double η)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static double[] NDerivative(ref double a, ref double b)
		{
			return null;
		}
		/*
		Formüller
		Diðer SerbNo'muz rot. Ýçin ayný
		Ai=1/5(7ΛİXİ−ΛkXk−ΛjXj)
		Ny=Ly1N4−Ly2N5
		bi=3/4(Λi(Yİ−Yk))
		ci=3/4(Λi(Xk−Xj))
		di=1/5(ΛkΛi(Xi−Xj)−ΛiΛj(Xk−Xi))
		ei=1/5(ΛkΛi(Yi−Yk)−ΛiΛj(Yj−Yi))
		pi=3(ΛİXİ−ΛkXk)/5Λİ
		ri=3(ΛİXİ−ΛjXj)/5Λİ
		qi=3(YİXİ−YkXk)/5Λİ
		ti=4(YİXİ−YkXk)/5Λİ

		xi=Xi-Xj matrisi
		Rotasyon nöktalarý için kullanýlacak.
		Diyelim bu joint'e sadece öteleme uyguluyorsak hatalý oluyor.
		Noktada θy ve θx ile bir dönme hareketi olabilir
		*/

		//Aktarýlenler
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddStiffness(double[,] a)
		{
			// K = A·Σ wᵢ·BᵀDB kenar ortası üç noktada, D = E·h³/12(1-ν²)·[1 ν 0; ν 1 0; 0 0 (1-ν)/2].
			var d = Plaka.Section.DbPlaneStr;
			double h = Plaka.Section.h, dk = h * h * h / 12;
			KMat = new double[9, 9];
			foreach (var g in gss3)
			{
				double ξ = g.X, η = g.Y;
				var b = B(ref ξ, ref η);
				for (int r = 0; r < 9; r++)
					for (int c = 0; c < 9; c++)
						for (int m = 0; m < 3; m++)
							for (int n = 0; n < 3; n++)
								KMat[r, c] += Alan2 / 2 * g.Z * dk * b[m, r] * d[m, n] * b[n, c];
			}
			Dagit(KMat, Sub2Main, a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] CalcForces(double[] a, double[] b, double[] c, Shell3 d)
		{
			// Düğümlerde (alan koordinatları (0,0), (1,0), (0,1)) M = h³/12·D·B·U, düğüm başına üçer.
			var u = new[] { a, b, c }.SelectMany(x => new[] { x[2], x[3], x[4] }).ToArray();
			var dd = d.Section.DbPlaneStr;
			double dk = d.Section.h * d.Section.h * d.Section.h / 12;
			var m = new double[9];
			double[][] nok = { new double[] { 0, 0 }, new double[] { 1, 0 }, new double[] { 0, 1 } };
			for (int n = 0; n < 3; n++)
			{
				double ξ = nok[n][0], η = nok[n][1];
				var bm = B(ref ξ, ref η);
				for (int r = 0; r < 3; r++)
					for (int q = 0; q < 3; q++)
						for (int t = 0; t < 9; t++)
							m[3 * n + r] += dk * dd[r, q] * bm[q, t] * u[t];
			}
			return m;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DKTPlate()
		{
			// Each node carries six freedoms, so node k's local freedom d sits at 6k+d in the
			// 18-entry element vector. Freedoms 2, 3 and 4 of each node (for example 8, 9 and 10
			// for node 1) are the ones the plate stiffness is scattered into. This list, the
			// membrane's Sub2Main and SerbRot must stay disjoint and together cover 0..17 exactly
			// once.
			Sub2Main = new int[9] { 2, 3, 4, 8, 9, 10, 14, 15, 16 };
			// These are the three mid-side points of the triangle in area coordinates, and the
			// third component is each point's weight. The weights 1/3+1/3+1/3 sum to 1, so the sum
			// still has to be scaled by the triangle's area.
			gss3 = new Vec3[3]
			{
				new Vec3(0.5, 0.0, 1.0 / 3.0),
				new Vec3(0.5, 0.5, 1.0 / 3.0),
				new Vec3(0.0, 0.5, 1.0 / 3.0)
			};
		}
	}
	//Constant Strain Trianguler => Normal Gerilmelerin Lineer Formda Arttýðý bir düzlem elemaný Rotasyon Serbestlik derecesi bu kýsýmda kullanýlmýyor.
	internal partial class CSTMembran : TriangleShell
	{
		//9x9 matris
		private double[,] KMat;

		//Membrane elemanýn yoksayýlarak dikkate alýnacak serbestlikleri
		private static int[] Sub2Main;

		//Rotasyon joint'lerinin serbestlik derecesi
		//Eðer bir elaman Membrane ve Plak ile çözülüyorsa 
		//Membrane'nin rotasyonu plaðýn rotasyonuyla temsil ediliyor.
		//birden fazla serbestlik derecesinde nasýl bulunduklarý
		private static int[] SerbRot;

		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>Şekil değiştirme matrisi (εx, εy, γxy) = B·(u, v) düğümlerde.</summary>
		double[,] Bm()
		{
			double[] by = { y2 - y3, y3, -y2 }, bx = { x3 - x2, -x3, x2 };
			var b = new double[3, 6];
			for (int n = 0; n < 3; n++)
			{
				b[0, 2 * n] = b[2, 2 * n + 1] = by[n] / Alan2;
				b[1, 2 * n + 1] = b[2, 2 * n] = bx[n] / Alan2;
			}
			return b;
		}

		internal void AddStiffness(double[,] a)
		{
			// Sabit şekil değiştirmeli üçgen: K = h·A·BᵀDB, düğümlerin yerel u, v ötelenmelerinde.
			var d = Plaka.Section.DbPlaneStr;
			var b = Bm();
			KMat = new double[9, 9];
			for (int r = 0; r < 6; r++)
				for (int c = 0; c < 6; c++)
					for (int m = 0; m < 3; m++)
						for (int n = 0; n < 3; n++)
							KMat[r, c] += Plaka.Section.h * Alan2 / 2 * b[m, r] * d[m, n] * b[n, c];
			var k6 = new double[6, 6];
			for (int r = 0; r < 6; r++)
				for (int c = 0; c < 6; c++)
					k6[r, c] = KMat[r, c];
			Dagit(k6, Sub2Main, a);
			// Düzlem içi dönmeye (SerbRot) rijitliği yok; tekil matrisi önlemek için eğilme
			// dönmelerinin köşegen ortalamasının binde biri kadar küçük bir yay.
			double yay = 1e-3 * Enumerable.Range(0, 3).Average(n => (a[6 * n + 3, 6 * n + 3] + a[6 * n + 4, 6 * n + 4]) / 2);
			foreach (int r in SerbRot)
				a[r, r] += yay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] CalcForces(double[] a, double[] b, double[] c, Shell3 d)
		{
			// Sabit zar kuvvetleri N = h·D·B·u.
			var u = new[] { a, b, c }.SelectMany(x => new[] { x[0], x[1] }).ToArray();
			var bm = Bm();
			var dd = d.Section.DbPlaneStr;
			var n = new double[3];
			for (int r = 0; r < 3; r++)
				for (int q = 0; q < 3; q++)
					for (int t = 0; t < 6; t++)
						n[r] += d.Section.h * dd[r, q] * bm[q, t] * u[t];
			return n;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static CSTMembran()
		{
			// The membrane takes only the two in-plane translations of each node, at 6k+0 and
			// 6k+1, giving 0,1 / 6,7 / 12,13.
			Sub2Main = new int[6] { 0, 1, 6, 7, 12, 13 };
			// The sixth freedom of each node (6k+5, giving 5, 11, 17) is in neither the membrane
			// list nor the plate list. If Shell3 combines both parts, that freedom gets no
			// stiffness from either one.
			SerbRot = new int[3] { 5, 11, 17 };
		}
	}

	//Shell3 Nodes
	//3 node'ye ihtiyacýmýz var
	public Joint[] Joints;
	private CSTMembran CST;

	/// <summary>
	/// The three joints are given in a fixed order. The local freedom layout 6k+d follows this
	/// order, so swapping them changes the numbering of the element's freedoms.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Shell3(string Name, ShellSect Section, Joint j0, Joint j1, Joint j2)
	{
		this.Name = Name;
		this.Section = Section;
		Joints = new[] { j0, j1, j2 };
		CalcVecs();
	}

	//Kütleleri Ata
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void KutleAta(ref byte UseMembMass)
	{
		// Kütle (BirimKutle·h·A) üç düğümün ötelenmelerine eşit bölünür.
		if (UseMembMass == 0 || Section?.Material == null)
			return;
		double m = Section.Material.BirimKutle * Section.h * CalcArea() / 3;
		foreach (var j in Joints)
			j.AddCalcMass(new[] { m, m, m });
	}

	//x-y-z yi bulma
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void CalcVecs()
	{
		// DIR1 0->1 kenarı, DIR3 düzlemin normali (0->1 x 0->2), DIR2 = DIR3 x DIR1.
		Vec3 p0 = (Vec3)Joints[0], d1 = ((Vec3)Joints[1] - p0).NormalisedVal(), n = Vec3.Cross(d1, (Vec3)Joints[2] - p0).NormalisedVal(), d2 = Vec3.Cross(n, d1);
		DonMat = new double[3, 3] { { d1.X, d1.Y, d1.Z }, { d2.X, d2.Y, d2.Z }, { n.X, n.Y, n.Z } };
		_alan = CalcArea();
	}

	//Alan Hesabý
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override double CalcArea()
	{
		return Vec3.Cross((Vec3)Joints[1] - (Vec3)Joints[0], (Vec3)Joints[2] - (Vec3)Joints[0]).Length / 2;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void CalcTransform()
	{
		CalcVecs();
		DonMat6X6 = new double[6, 6];
		for (int b = 0; b < 2; b++)
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					DonMat6X6[3 * b + i, 3 * b + j] = DonMat[i, j];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Joint[] AllJoints()
	{
		return Joints;
	}

	//Stiffness matrix Hesabý
	//Rijitlik matrisi hesabý
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool CalcStiff()
	{
		// Yerel 18x18 rijitlik: DKT plak (w, θx, θy) ve CST zar (u, v); KijklOverWrite verilmişse o.
		CalcTransform();
		if (KijklOverWrite != null)
		{
			Kijkl = KijklOverWrite;
			return true;
		}
		Kijkl = new double[18, 18];
		new DKTPlate(this).AddStiffness(Kijkl);
		CST = new CSTMembran(this);
		CST.AddStiffness(Kijkl);
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string ToString()
	{
		return Name;
	}

	internal override double[][] Kuvvetler(double[][] yerel) => CalcForces(yerel[0], yerel[1], yerel[2], new double[3][]);

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal double[][] CalcForces(double[] a, double[] b, double[] c, double[][] d)
	{
		// Düğüm başına N11, N22, N12 (CST, sabit), M11, M22, M12 (DKT), Q31, Q32 (DKT'de yok: 0).
		var zar = new CSTMembran(this).CalcForces(a, b, c, this);
		var plak = new DKTPlate(this).CalcForces(a, b, c, this);
		for (int n = 0; n < 3; n++)
		{
			d[n] = new double[8];
			Array.Copy(zar, 0, d[n], 0, 3);
			Array.Copy(plak, 3 * n, d[n], 3, 3);
		}
		return d;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Reset(FEModel fem)
	{
	}
}
