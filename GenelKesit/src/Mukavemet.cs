using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;
using Genel.MyM;
using nDocument;

namespace GenelKesit
{
    /// <summary>
    /// The class holds only static members and is never instantiated. Per-section state lives in
    /// the nested GerilmeAnaliz objects.
    /// </summary>
    public static partial class Mukavemet
    {
        [MethodImpl(MethodImplOptions.NoInlining)] internal static string Localize(string tr) => null;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static string Localize(string tr, string en) => null;

        /// <summary>
        /// Kuvvetin elemanın yüzeyi hangi yöne baktığı bilgisi dahil edilmez.
        /// </summary>
        /// <param name ="Kenar">Kesit konturu</param>
        /// <param name="KesmeCizgisiYon">Kesme çizgisi. Kesim yöne göre yapılıp buna göre kalan parça statik momenti hesaplanır.</param>
        /// <param name ="KesmeCizgisiAgMerUzak">Kesim çizgisinin nerde ağırlık merkezinden uzak olduğu eğer eğilme varsa göz önüne alınır.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double StatikMoment(List<Vec2> Kenar, Vec2 KesmeCizgisiYon, double KesmeCizgisiAgMerUzak)
        {
	        // The part beyond the cut line (on the left of its direction, at the given distance
	        // from the centroid), its static moment about the centroidal line of that direction.
	        AlanInteg a = AlanInteg.Of(Kenar);
	        if (a.A == 0) return 0;
	        Vec2 c = new Vec2(a.Sy / a.A, a.Sx / a.A), d = KesmeCizgisiYon.NormalisedVal(), n = new Vec2(-d.Y, d.X);
	        AlanInteg b = AlanInteg.Of(YariDuzlemKes(Kenar, c + n * KesmeCizgisiAgMerUzak, d));
	        return b.A == 0 ? 0 : b.A * Vec2.DotPr(new Vec2(b.Sy / b.A, b.Sx / b.A) - c, n);
        }

		/// <summary>
		/// Kuvvetin elemanın yüzeyi hangi yöne baktığı bilgisi dahil edilmez.
		/// </summary>
		/// <param name="KesmeKuvYon">Kesitebinar olan bir kuvvetin kesitler içindeki kuvvet yönü </param>
		/// <param name="KesmeCizgisiAgMerUzak">Kesitebinar olan bir kuvvetin kesitler içindeki ağ.mrk yüksekliği</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double StatikMoment(List<Vec2>[] KenarDolu, IList<List<Vec2>> KenarBos, Vec2 KesmeKuvYon, double KesmeCizgisiAgMerUzak)
		{
			return 0;
		}

		/// <summary>
		/// This overload takes a list of contours and returns a list of contours. The overload
		/// below takes and returns a single contour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<List<Vec2>> AltKesit(IList<List<Vec2>> Kenar, Vec2 Yon, double Uzak)
		{
			return Kenar.Select(k => AltKesit(k, Yon, Uzak)).Where(k => k.Count > 2).ToList();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Vec2> AltKesit(IList<Vec2> Kenar, Vec2 YonNORMAL, double Uzak) 
		{
			// The part of the contour on the YonNORMAL side of the line Uzak from the origin.
			Vec2 n = YonNORMAL.NormalisedVal();
			return YariDuzlemKes(Kenar, n * Uzak, new Vec2(n.Y, -n.X));
		}

		/// <summary>
		/// NOT: MukavemetMomPlas(List<List<Vec2>>)
		/// bu fonksiyon li.Count=2 olur.
		/// de diğerlerinden bir farkı yok.
		/// Genel iş için einmal yazılmıştır.
		/// </summary>
		/// <param name="Kenar">Moment girmez mi?) ve momentli hesap için Run Rutinler hazyarlanmıştır.</param>
		/// <param name="ForcePnt">Momment alınacak nokta (Cizimde noktaya moment satırı çişilir)</param>
		/// <param name="XEkseni"> X Ekseninin yönü belirtilir bu yön MomPlas için önemli değil (Statik Moment dahil)</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
    	public static Vec2 MukavemetMom<T>(IList<T> Kenar, Vec2 ForcePnt, Vec2 XEkseni) where T : IList<Vec2>
		{
			return default;
		}
		/// <summary>
		/// A single contour binds to this overload rather than the generic one, because Vec2 cannot
		/// meet the T : IList&lt;Vec2&gt; constraint and a non-generic match wins a tie anyway.
		/// Jagged inputs such as List&lt;Vec2&gt;[] or List&lt;List&lt;Vec2&gt;&gt; go to the
		/// generic overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 MukavemetMom(IList<Vec2> Kenar, Vec2 ForcePnt, Vec2 XEkseni)
		{
			return default;
		}

		/// <summary>
		/// NOT: MukavemetMomPlas(List<List<Vec2>>)
		/// bu fonksiyon li.Count=2 olur.
		/// de diğerlerinden bir farkı yok.
		/// Genel iş için einmal yazılmıştır.
		/// </summary>
		/// <param name="BasincYon">Basınç bloğunun indiği yön (BasincBlok Dizinlerinde üstten baskı altındaki durum verilmiş.
		/// Yani Y dizininde BsnYon daima aşağı yön.)</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double MukavemetMomPlas(List<Vec2> Kenar, Vec2 BasincYon)
		{
			return 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double MukavemetMomPlas(IList<List<Vec2>> Kenar, Vec2 BasincYon) { return 0; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		static List<Vec2f> MerkezeGoreTanim(IList<Vec2f> Kenar, Vec2f RefNok, Vec2f XEkseni)
		{
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static List<Vec2> MerkezeGoreTanim(IList<Vec2> Kenar, Vec2 RefNok, Vec2 XEkseni)
		{
			return null;
		}

		//============================================================
		//=====================  ATALET MOMENTLERI ===================
		//============================================================
		// İstenilen yerden kesit tarifleri kullanılıp MOM alınabilir.

		/// <summary>
		/// Ix=Vec3.X,  Iy=Vec3.Y,  Ixy=Vec3.Z
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 AtaletMom(IList<Vec2> Kenar)
		{
			AlanInteg a = AlanInteg.Of(Kenar);
			return a.A == 0 ? default : AtaletMom(Kenar, new Vec2(a.Sy / a.A, a.Sx / a.A));
		}
		/// <summary>
		/// This is the single-precision counterpart of the overload above, taking Vec2f points and
		/// returning a Vec3f.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3f AtaletMom(IList<Vec2f> Kenar) => new Vec3f(AtaletMom(Kenar.Select(v => new Vec2(v)).ToList()));
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 AtaletMom(IList<List<Vec2>> Kenar, Vec2 RefNok)
		{
			Vec3 t = default;
			foreach (var k in Kenar) { Vec3 v = AtaletMom(k, RefNok); t = new Vec3(t.X + v.X, t.Y + v.Y, t.Z + v.Z); }
			return t;
		}

		/// <summary>
		/// Metal profilleri icin BURDA REFERANS EKSENIN X EKSENI YONEY VAR.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3f AtaletMom(IList<Vec2f> Kenar, Vec2f RefNok, Vec2f XEkseni) => new Vec3f(AtaletMom(Kenar.Select(v => new Vec2(v)).ToList(), new Vec2(RefNok), new Vec2(XEkseni)));
		/// <summary>
		/// Metal profilleri icin BURDA REFERANS EKSENIN X EKSENI YONEY VAR.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 AtaletMom(IList<Vec2> Kenar, Vec2 RefNok, Vec2 XEkseni)
		{
			// The contour in the axes whose x runs along XEkseni from RefNok.
			Vec2 x = XEkseni.NormalisedVal(), y = new Vec2(-x.Y, x.X);
			return AtaletMom(Kenar.Select(v => new Vec2(Vec2.DotPr(v - RefNok, x), Vec2.DotPr(v - RefNok, y))).ToList(), new Vec2(0, 0));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3f AtaletMom(IList<Vec2f> Kenar, Vec2f RefNok) => new Vec3f(AtaletMom(Kenar.Select(v => new Vec2(v)).ToList(), new Vec2(RefNok)));
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 AtaletMom(IList<Vec2> Kenar, Vec2 RefNok)
		{
			AlanInteg a = AlanInteg.Of(Kenar.Select(v => v - RefNok).ToList());
			return new Vec3(a.Ixx, a.Iyy, a.Ixy);
		}

		/// <summary>
		/// Max Eylemsizlik Momenti */ Max Eylemsizlik Capraz Momenti
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 AtaMomAsal(Vec3 IxIyIxy) => AtaMomAsal(IxIyIxy.X, IxIyIxy.Y, IxIyIxy.Z);

		/// <summary>
		/// Max Eylemsizlik Momenti */ Max Eylemsizlik Capraz Momenti
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 AtaMomAsal(double Ix, double Iy, double Ixy)
		{
			double m = (Ix + Iy) / 2, r = Math.Sqrt((Ix - Iy) * (Ix - Iy) / 4 + Ixy * Ixy);
			return new Vec2(m + r, m - r);
		}
        //============================================================
        //=======================  BURULMA    ========================
        //============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double I1_Dikdortgen(double b, double h)
        {
            // Torsion constant of a solid rectangle: a·b³·(1/3 − 0.21·b/a·(1 − b⁴/(12·a⁴))), b the
            // shorter side.
            double a = Math.Max(b, h), c = Math.Min(b, h);
            return a == 0 ? 0 : a * c * c * c * (1.0 / 3 - 0.21 * c / a * (1 - Math.Pow(c / a, 4) / 12));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double I1_Tee(double b, double h, double dh, double db)
        {
            // Flange b wide and dh thick, web h high (flange included) and db thick.
            return I1_Dikdortgen(b, dh) + I1_Dikdortgen(db, h - dh);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double I1_Daire(double D) { return Math.PI * D * D * D * D / 32; }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static double ItAcikKesit(IList<Vec2[]> kenarlar, IList<double> Kalin)
		{
			// Thin open section: Σ l·t³/3 over its plates.
			double it = 0;
			for (int i = 0; i < kenarlar.Count; i++) it += (kenarlar[i][1] - kenarlar[i][0]).Length * Math.Pow(Kalin[i], 3) / 3;
			return it;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float ItKapaliKesit(IList<Vec2f> Noktalar, IList<float> Kalin) => 0;
		/// <summary>
		/// It takes the same inputs as the overload above and also hands back Mb2Tho through out.
		/// The out parameter must be assigned on every return path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float ItKapaliKesit(IList<Vec2f> Noktalar, IList<float> Kalin, out float Mb2Tho) { Mb2Tho = 0; return 0; }


        /// <summary>
        /// Unlike the static routines above, each instance keeps its own state: the profiles in
        /// Tanim, the bounds, the area and the section values, all as float fields.
        /// </summary>
        public partial class GerilmeAnaliz
        {
			public List<Profil> Tanim;
			public Profil[] AgMerkTan;
			public float Ust;
			public float Alt;
			public float Sag;
			public float Sol;
			public float Area;
			public float Gen;
			public float Yuk;
			public float Tol;
			public float SxAgMerk;
			public float SyAgMerk;
			public float IxAgMerk;
			public float IyAgMerk;
			public float WxElasMomPnt;
			public float WyElasMomPnt;
			public float WxPlasAgMerk;
			public float WyPlasAgMerk;
			private float EnUzakX;
			private float EnUzakY;
			public List<KesimBil> TasarSatir;
			private byte kontrol;

			// kontrol bits: 1 mechanical properties worked out, 2 design cuts worked out, 4 the
			// mechanical properties are faulty (no area), 8 the design cuts are faulty.
			public bool MekOzHesaplandi
			{ [MethodImpl(MethodImplOptions.NoInlining)] get => (kontrol & 1) != 0;
			  [MethodImpl(MethodImplOptions.NoInlining)] set { kontrol = (byte)(value ? kontrol | 1 : kontrol & ~1); }
			}
			public bool DsgnHesaplandi
			{ [MethodImpl(MethodImplOptions.NoInlining)] get => (kontrol & 2) != 0; 
			  [MethodImpl(MethodImplOptions.NoInlining)] set { kontrol = (byte)(value ? kontrol | 2 : kontrol & ~2); } 
			}
			public bool HataliMekOz 
			{ [MethodImpl(MethodImplOptions.NoInlining)] get => (kontrol & 4) != 0; }
			public bool Hatali
			{ [MethodImpl(MethodImplOptions.NoInlining)] get => (kontrol & (4 | 8)) != 0; }

			/// <summary> Mekanik Özellikler - Ağırlık merkezi koordinatları.  Kaybedilebilir.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcMekOz(){
				// The parameterless form passes the origin (0, 0) as the moment point. Use the
				// overload below when moments must be taken about another point.
				CalcMekOz(new Vec2f(0, 0));
			}
            /// <summary> Mekanik Özellikler </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcMekOz(Vec2f MomentPointTanim)
			{
				MomPnt = MomentPointTanim;
				kontrol = 0;
				AlanInteg top = default;
				double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
				double IxEk = 0, IyEk = 0;
				foreach (Profil p in Tanim)
				{
					p.CalcAta();
					top += AlanInteg.Of(p.Kose);
					IxEk += p.IxEk;
					IyEk += p.IyEk;
					if (p.Kose.Count == 0) continue;
					minX = Math.Min(minX, p.Sol); maxX = Math.Max(maxX, p.Sag);
					minY = Math.Min(minY, p.Alt); maxY = Math.Max(maxY, p.Ust);
				}
				Area = (float)top.A;
				if (top.A <= Tol || minX > maxX)
				{
					kontrol |= 1 | 4;
					return;
				}
				// Centroid, then the moments of inertia moved to it (parallel axes).
				double cx = top.Sy / top.A, cy = top.Sx / top.A;
				AgMerk = new Vec2(cx, cy);
				IxAgMerk = (float)(top.Ixx - top.A * cy * cy + IxEk);
				IyAgMerk = (float)(top.Iyy - top.A * cx * cx + IyEk);
				Ust = (float)(maxY - cy);
				Alt = (float)(cy - minY);
				Sag = (float)(maxX - cx);
				Sol = (float)(cx - minX);
				Gen = Sag + Sol;
				Yuk = Ust + Alt;
				EnUzakY = Math.Max(Ust, Alt);
				EnUzakX = Math.Max(Sag, Sol);
				WxElasMomPnt = EnUzakY > 0 ? IxAgMerk / EnUzakY : 0;
				WyElasMomPnt = EnUzakX > 0 ? IyAgMerk / EnUzakX : 0;
				AgMerkTan = Tanim.Select(p => new Profil(p, new Vec2f((float)-cx, (float)-cy), true)).ToArray();
				// Static moments of the part above the centroidal x axis and right of the centroidal
				// y axis, about those axes.
				Vec2 c = new Vec2(cx, cy);
				SxAgMerk = (float)StatikMomentYari(c, new Vec2(1, 0));
				SyAgMerk = (float)StatikMomentYari(c, new Vec2(0, -1));
				// Plastic moduli: both halves about the axis that cuts the area in two.
				WxPlasAgMerk = (float)PlastikMoment(new Vec2(1, 0), minY, maxY);
				WyPlasAgMerk = (float)PlastikMoment(new Vec2(0, -1), minX, maxX);
				kontrol |= 1;
			}
            /// <summary> Mekanik Özellikler ve Tasarım Noktaları için </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcDsgn(float tCheckMin = 0.0001f)//Tol her zaman CalcMekOz ile aynı olmalı.
			{
				if (!MekOzHesaplandi) CalcMekOz(MomPnt);
				kontrol = (byte)(kontrol & ~(2 | 8));
				if (HataliMekOz) { kontrol |= 2 | 8; return; }
				List<IList<Vec2>> polys = AgMerkTan.Select(p => (IList<Vec2>)p.Kose).Where(k => k.Count > 2).ToList();
				// Cut levels: the corners of the profiles, the centroid and points no farther
				// apart than a tenth of the height.
				List<float> kirim = polys.SelectMany(k => k.Select(v => (float)v.Y)).ToList();
				kirim.Add(0);
				TasarSatir = new List<KesimBil>();
				foreach (float y in Parcala(Ust, -Alt, Yuk / 10, Tol, kirim))
				{
					KesimBil kb = new KesimBil(y);
					kb.tKesimKalin = (float)KesitGenislik(polys, y);
					kb.MxToSig = IxAgMerk > 0 ? y / IxAgMerk : 0;
					kb.StaMom = (float)StatikMomentYari(new Vec2(0, y), new Vec2(1, 0), true);
					kb.VyToTau = kb.tKesimKalin >= tCheckMin && IxAgMerk > 0 ? kb.StaMom / (IxAgMerk * kb.tKesimKalin) : 0;
					if (kb.tKesimKalin < tCheckMin) kontrol |= (byte)(y > -Alt + Tol && y < Ust - Tol ? 8 : 0);
					// Points along the cut: the profile edges it crosses and the centroidal y axis.
					List<float> xs = new List<float> { 0 };
					foreach (var k in polys)
						for (int i = 0; i < k.Count; i++)
						{
							Vec2 a = k[i], b = k[(i + 1) % k.Count];
							if ((a.Y >= y) != (b.Y >= y) || a.Y == y) xs.Add((float)(a.Y == b.Y ? a.X : a.X + (b.X - a.X) * (y - a.Y) / (b.Y - a.Y)));
						}
					int proNo = 0;
					foreach (float x in xs.Distinct().OrderBy(v => v))
					{
						kb.XEkle(x, ref proNo);
						NokBil nb = kb.Xler[kb.Xler.Count - 1];
						nb.MyToSig = IyAgMerk > 0 ? x / IyAgMerk : 0;
						nb.tKesimKalin = (float)KesitGenislik(polys.Select(k => (IList<Vec2>)k.Select(v => new Vec2(v.Y, v.X)).ToList()), x);
						nb.StaMom = (float)StatikMomentYari(new Vec2(x, 0), new Vec2(0, -1), true);
						nb.VxToTau = nb.tKesimKalin >= tCheckMin && IyAgMerk > 0 ? nb.StaMom / (IyAgMerk * nb.tKesimKalin) : 0;
					}
					TasarSatir.Add(kb);
				}
				TasarSatir = TasarNoktaSirali();
				kontrol |= 2;
			}
			/// <summary> Mekanik Özellikler - Ağırlık merkezi koordinatları için. </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcMekOzANDDsgn()
            {
				CalcMekOz();
				CalcDsgn(Tol);
            }
            /// <summary> Mekanik Özellikler ve Tasarım Noktaları için </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcMekOzANDDsgn(Vec2f MomentPointTanim)
			{
				CalcMekOz(MomentPointTanim);
				CalcDsgn(Tol);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected static List<float> Parcala(float Max, float Min, float OrtAra, float Tol, List<float> SureksizNoktalar)
			{
				// The discontinuities inside [Min, Max] and the ends, then points between them so
				// that no gap is wider than OrtAra; values closer than Tol count as one.
				List<float> ret = new List<float> { Min, Max };
				ret.AddRange(SureksizNoktalar.Where(v => v > Min && v < Max));
				ret.Sort();
				List<float> tum = new List<float>();
				for (int i = 0; i < ret.Count; i++)
				{
					if (tum.Count > 0 && ret[i] - tum[tum.Count - 1] <= Tol) continue;
					if (tum.Count > 0 && OrtAra > 0)
					{
						float a = tum[tum.Count - 1];
						int n = (int)Math.Ceiling((ret[i] - a) / OrtAra);
						for (int j = 1; j < n; j++) tum.Add(a + (ret[i] - a) * j / n);
					}
					tum.Add(ret[i]);
				}
				return tum;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil(Profil copyfrom)
            {
				return Ekle(new Profil(copyfrom, new Vec2f(0, 0), true));
			}
            /// <summary>
            /// A call with no arguments binds to this overload, not to AddProfil(params Vec2[])
            /// with an empty array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil()
            {
				return Ekle(new Profil());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Profil AddProfil(Vec2f IxyOverWrite)
			{
				Profil p = Ekle(new Profil());
				p.IxYerel = p.IxEk = IxyOverWrite.X;
				p.IyYerel = p.IyEk = IxyOverWrite.Y;
				return p;
			}
            /// <summary>
            /// This mirrors the internal Profil(params Vec2[]) constructor for callers outside the
            /// assembly.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil(params Vec2[] nok)
            {
				return Ekle(new Profil(nok));
			}
            /// <summary>
            /// This mirrors the internal Profil(p0, p1, wd) constructor, which callers outside the
            /// assembly cannot reach.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil(Vec2f p0, Vec2f p1, float wd)
            {
				return Ekle(new Profil(p0, p1, wd));
			}
            /// <summary>
            /// The leading Vec2f is always taken as IxyOverWrite, and every Vec2 after it goes into
            /// nok. A call with only a Vec2f binds to the overload above instead.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil(Vec2f IxyOverWrite, params Vec2[] nok)
			{
				Profil p = Ekle(new Profil(nok));
				p.IxEk = IxyOverWrite.X - p.IxYerel;
				p.IyEk = IxyOverWrite.Y - p.IyYerel;
				p.IxYerel = IxyOverWrite.X;
				p.IyYerel = IxyOverWrite.Y;
				return p;
			}


			[MethodImpl(MethodImplOptions.NoInlining)]
			private List<KesimBil> TasarNoktaSirali()
            {
				return TasarSatir.OrderBy(k => k.PositionY).ToList();
			}

			/// <summary>
			/// MaxGerNok may be left null. ShowDesignPnts defaults to true, so callers that pass
			/// only dbase get the design points in the report.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CiktiOlus(DocBase dbase, NokBil MaxGerNok = null, bool ShowDesignPnts = true)
			{
				if (!MekOzHesaplandi) CalcMekOz(MomPnt);
				dbase.AddHeading(2, "Kesit mekanik özellikleri", "Section properties");
				dbase.Add(new List<string[]>
				{
					new[] { "A", Area.ToString("G6") },
					new[] { "Ix", IxAgMerk.ToString("G6") },
					new[] { "Iy", IyAgMerk.ToString("G6") },
					new[] { "Wx", WxElasMomPnt.ToString("G6") },
					new[] { "Wy", WyElasMomPnt.ToString("G6") },
					new[] { "Wx,pl", WxPlasAgMerk.ToString("G6") },
					new[] { "Wy,pl", WyPlasAgMerk.ToString("G6") },
					new[] { "Sx", SxAgMerk.ToString("G6") },
					new[] { "Sy", SyAgMerk.ToString("G6") },
				});
				if (ShowDesignPnts && DsgnHesaplandi)
				{
					List<string[]> rows = new List<string[]> { new[] { "y", "t", "S" } };
					rows.AddRange(TasarSatir.Select(k => new[] { k.PositionY.ToString("G4"), k.tKesimKalin.ToString("G4"), k.StaMom.ToString("G4") }));
					dbase.Add(rows, 1);
				}
				if (MaxGerNok != null) dbase.Add("Max: x=" + MaxGerNok.PositionX.ToString("G4") + (KesimCiz(MaxGerNok) is KesimBil kb ? " y=" + kb.PositionY.ToString("G4") : ""));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public KesimBil KesimCiz(NokBil xNok)
			{
				return TasarSatir?.FirstOrDefault(k => k.Xler.Contains(xNok));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public GerilmeAnaliz()
			{
				Tanim = new List<Profil>();
				TasarSatir = new List<KesimBil>();
				Tol = 1e-6f;
			}

			public partial class Profil
			{
				// Artik Profil Ox'ta normal sadece Oy'da parçalara ayrılmıstır.
				#region #GerProfil

				// Kesitin toplam alanı.
				public float Area;

				// KONTROLSUZ KOORDINATLAR BURDA 
				/*UST, ALT vb Kesitin catisindaki yerel noktaları. Bunlar gravite merkezine gore
				de bakılabilen noktalar. 
				Bunların atamasi kontrolsuz yapilabilir cünkü calcEyelemsizlik icinde 
				kontrol edilecek ana yerlerdir. */
				internal float Ust,
							 Alt,
							 Sol,
							 Sag;


				/// <summary> Kesitin kendi yerel sistemine gore mukavemet momentleri </summary>
				public float IxYerel, IyYerel;
				internal int ProfilNo;


				/// <summary>Z dizini ise tarif edilmis Kesit bunun Alan durumunu belirler.
				/// Daha once kapli olup sonrakine bosluk tanimlanmis ise -> Kesit tarifi
				/// boslukta bıraksa, kalinligi sifir ya da kalinligi taniml. dan dar.</summary>
				List<Genel.MyM.PoligonChecks.PoliKen> PoliAraDis;
				List<List<Genel.MyM.PoligonChecks.PoliKen>> PoliAraBosluk;
				List<float> XParca;
				
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal Profil()
				{
					Kose = new List<Vec2>();
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal Profil(Vec2f p0, Vec2f p1, float wd)
				{
					// A plate of thickness wd whose middle line runs from p0 to p1.
					Vec2 a = new Vec2(p0), b = new Vec2(p1), d = b - a;
					Vec2 n = d.Length == 0 ? new Vec2(0, 0) : new Vec2(-d.Y, d.X) * (wd / 2 / d.Length);
					Kose = new List<Vec2> { a - n, b - n, b + n, a + n };
					CalcAta();
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Profil(params Vec2[] nok)
                {
					Kose = new List<Vec2>(nok);
					CalcAta();
				}

				/// <summary>
				/// This is the only public Profil constructor. The others are internal, so code
				/// outside this assembly gets profiles from this copy or from
				/// GerilmeAnaliz.AddProfil.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public Profil(Profil copy, Vec2f move, bool copyMechProp)
				{
					Vec2 m = new Vec2(move);
					Kose = copy.Kose.Select(v => v + m).ToList();
					IxEk = copy.IxEk;
					IyEk = copy.IyEk;
					ProfilNo = copy.ProfilNo;
					if (copyMechProp)
					{
						Area = copy.Area;
						IxYerel = copy.IxYerel;
						IyYerel = copy.IyYerel;
						Ust = copy.Ust + move.Y;
						Alt = copy.Alt + move.Y;
						Sol = copy.Sol + move.X;
						Sag = copy.Sag + move.X;
					}
					else CalcAta();
				}

				// KONTROLSUZ KOORDINATLAR BURDA
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void CalcAta()
				{
					AlanInteg a = AlanInteg.Of(Kose);
					Area = (float)a.A;
					if (Kose.Count > 0)
					{
						Ust = (float)Kose.Max(v => v.Y);
						Alt = (float)Kose.Min(v => v.Y);
						Sol = (float)Kose.Min(v => v.X);
						Sag = (float)Kose.Max(v => v.X);
					}
					// Own centroidal moments, plus what was laid on them.
					IxYerel = (float)(a.A > 0 ? a.Ixx - a.Sx * a.Sx / a.A : 0) + IxEk;
					IyYerel = (float)(a.A > 0 ? a.Iyy - a.Sy * a.Sy / a.A : 0) + IyEk;
				}
				/// <summary>Görsel Ozelleştirme için Ek ince Kesimler oluştur </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void FindDesignEdges()
				{
					XParca = Kose.Select(v => (float)v.X).Distinct().OrderBy(x => x).ToList();
				}
				/* Gerilmenin ILGILENDIGI NOKTALAR (Bil sınıfındaki Y degerleri tarama cizgileri icine alalim.)
				1- Bosluk ve Kenar Bilgisi (A)tan gelmeli-
				2- Tasarim OrtAra bosluk
				3- Referans noktasi  (Bu da yukardaki fonksiyondan gelen (ilk) degerle toplanmali.
				Bosluk(A)->Referans (Referans)->Tasarım (T)
				*/
				/// <summary> Kontorun tasarım noktalarını belirmek (TasarimNoktaSirali de doldurulur) </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void FindDesignXGrid(float OrtAra, float Tol, List<float> KirimNok)
				{
					FindDesignEdges();
					XParca = Parcala(Sag, Sol, OrtAra, Tol, XParca.Concat(KirimNok ?? new List<float>()).ToList());
				}
				/// <summary>GenelRefNok sadece Synch icin lazim. Eye */Statik MOmentleri su an bagımsız</summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void YatayNoktaEkle(KesimBil tnok, float OrtAra, double Tol)
				{
					if (XParca == null) FindDesignXGrid(OrtAra, (float)Tol, null);
					int no = ProfilNo;
					foreach (float x in XParca)
						if (!tnok.Xler.Any(n => Math.Abs(n.PositionX - x) <= Tol)) tnok.XEkle(x, ref no);
				}
				/// <summary> Kesit kalınlığını bulur Kesitin Yatay yada Dike paralel olmasına ve kesitin X ya da Y ekseninde olmasına göre 0:iç 1:dış</summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal float KesitKalin(bool Yatay, float kesyer)
				{
					IList<Vec2> k = Yatay ? Kose : (IList<Vec2>)Kose.Select(v => new Vec2(v.Y, v.X)).ToList();
					return (float)KesitGenislik(new[] { k }, kesyer);
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
					return "Profil " + ProfilNo + " A=" + Area + " Ix=" + IxYerel + " Iy=" + IyYerel;
				}
                #endregion GerProfil
            }

			public partial class KesimBil
			{
				//Veri Okuma Amacli
				public float PositionY;

				// Asagidakiler direk uygulandı.
				// Bunları son aşamada kullanmak lazım yoksa
				// Tekrar hesap maliyeti olur.
				internal float MxToSig;
				internal float StaMom;// +Ust/-Alt
				internal float tKesimKalin;
				// OblikBurulma Kesme-1
				internal float StaMom_It;

				/// <summary>
				/// The list is public and mutable, so callers can change the entries of a cut after
				/// it has been built.
				/// </summary>
				public List<NokBil> Xler;
				/// <summary>
				/// The constructor is internal, so only this assembly creates KesimBil objects.
				/// Outside callers read them from TasarSatir or from KesimCiz.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal KesimBil(float Y)
				{
					PositionY = Y;
					Xler = new List<NokBil>();
				}
				/// <summary>
				/// ProNo is passed by ref, as in the NokBil constructor, so the caller's counter
				/// and this method share one variable.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void XEkle(float X, ref int ProNo)
				{
					Xler.Add(new NokBil(X, ref ProNo));
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public float Mx2SigABS(float Mx)
				{
					return Math.Abs(Mx * MxToSig);
				}
				/// <summary>
				/// Shear stress of Vy on the cut: Vy·S/(Ix·t).
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public float Vy2SigABS(float Vy)
				{
					return Math.Abs(Vy * VyToTau);
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
					return "Y=" + PositionY + " t=" + tKesimKalin + " S=" + StaMom + " n=" + Xler.Count;
				}

			}
			public partial class NokBil
			{
				//Veri Okuma Amacli
				public float PositionX;
				public int ProNo;

				// Bunları son aşamada kullanmak lazım yoksa
				// Tekrar hesap maliyeti olur.
				internal float MyToSig;
				// Gerilme hesaplarında kesit kalinlıgına ihtiyac var.
				internal float tKesimKalin;
				// Kayma gerilmesinde -1*(ust-alt) da kullanılacak.
				internal float StaMom;
				// Torsion
				internal float StaMom_It;
				/// <summary>
				/// ProNo is passed by ref, so the constructor works on the caller's variable rather
				/// than a copy. Whatever it leaves there is what the caller uses next.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal NokBil(float X, ref int ProNo)
				{
					PositionX = X;
					this.ProNo = ProNo++;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public float My2SigABS(float My)
				{
					return Math.Abs(My * MyToSig);
				}
				/// <summary>
				/// Shear stress of Vx on the vertical cut: Vx·S/(Iy·t).
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public float Vx2SigABS(float Vx)
				{
					return Math.Abs(Vx * VxToTau);
				}
			}

			/// <summary>
			/// This class is private, so only GerilmeAnaliz can create it. Outside code reaches it
			/// only through the IAutoRun interface.
			/// </summary>
			private class ShowDxf : DocObject.LinkInfo.IAutoRun
			{
				Mukavemet.GerilmeAnaliz ga;
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal ShowDxf(Mukavemet.GerilmeAnaliz ga)
				{
					// Only the reference is kept, so RunCommand sees the analysis as it stands
					// when the link is run, not as it was when this object was built.
					this.ga = ga;
				}
				/// <summary>
				/// This method is public and keeps this exact parameter list because it implicitly
				/// implements DocObject.LinkInfo.IAutoRun.RunCommand. Renaming it or changing a
				/// parameter type breaks the interface.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public void RunCommand(DocObject.LinkInfo lnk, int PartClick, DocBase doc, object dview, object ownerform)
				{
					// The section's profiles as closed polylines, shown in a drawing window.
					if (!ga.MekOzHesaplandi) ga.CalcMekOz();
					nDrawing.DrawingBase d = new nDrawing.DrawingBase();
					foreach (Profil p in ga.AgMerkTan ?? ga.Tanim.ToArray()) d.PoliLines.Add(p.Kose, true);
					if (ownerform is System.Windows.Forms.Form f) d.ShowDrawingInForm(f);
				}
			}
		}
	}
}
