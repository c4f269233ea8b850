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
    public static class Mukavemet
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
	        return 0;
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
			return null;//List<List<Vec2>>
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Vec2> AltKesit(IList<Vec2> Kenar, Vec2 YonNORMAL, double Uzak) 
		{
			return null;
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
		public static Vec3 AtaletMom(IList<Vec2> Kenar) => default;
		/// <summary>
		/// This is the single-precision counterpart of the overload above, taking Vec2f points and
		/// returning a Vec3f.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3f AtaletMom(IList<Vec2f> Kenar) => default;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 AtaletMom(IList<List<Vec2>> Kenar, Vec2 RefNok) => default;

		/// <summary>
		/// Metal profilleri icin BURDA REFERANS EKSENIN X EKSENI YONEY VAR.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3f AtaletMom(IList<Vec2f> Kenar, Vec2f RefNok, Vec2f XEkseni) => default;
		/// <summary>
		/// Metal profilleri icin BURDA REFERANS EKSENIN X EKSENI YONEY VAR.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 AtaletMom(IList<Vec2> Kenar, Vec2 RefNok, Vec2 XEkseni) => default;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3f AtaletMom(IList<Vec2f> Kenar, Vec2f RefNok) => default;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec3 AtaletMom(IList<Vec2> Kenar, Vec2 RefNok) => default;

		/// <summary>
		/// Max Eylemsizlik Momenti */ Max Eylemsizlik Capraz Momenti
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 AtaMomAsal(Vec3 IxIyIxy) => default;

		/// <summary>
		/// Max Eylemsizlik Momenti */ Max Eylemsizlik Capraz Momenti
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vec2 AtaMomAsal(double Ix, double Iy, double Ixy) => default;
        //============================================================
        //=======================  BURULMA    ========================
        //============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double I1_Dikdortgen(double b, double h) { return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double I1_Tee(double b, double h, double dh, double db) { return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double I1_Daire(double D) { return 0; }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static double ItAcikKesit(IList<Vec2[]> kenarlar, IList<double> Kalin) => 0;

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
        public class GerilmeAnaliz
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

			public bool MekOzHesaplandi
			{ [MethodImpl(MethodImplOptions.NoInlining)] get => true;
			  [MethodImpl(MethodImplOptions.NoInlining)] set { }
			}
			public bool DsgnHesaplandi
			{ [MethodImpl(MethodImplOptions.NoInlining)] get => true; 
			  [MethodImpl(MethodImplOptions.NoInlining)] set { } 
			}
			public bool HataliMekOz 
			{ [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
			public bool Hatali
			{ [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

			/// <summary> Mekanik Özellikler - Ağırlık merkezi koordinatları.  Kaybedilebilir.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcMekOz(){
				// The parameterless form passes the origin (0, 0) as the moment point, converted
				// from a tuple to Vec2f. Use the overload below when moments must be taken about
				// another point.
				CalcMekOz((0,0));
			}
            /// <summary> Mekanik Özellikler </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcMekOz(Vec2f MomentPointTanim)
			{
				
			}
            /// <summary> Mekanik Özellikler ve Tasarım Noktaları için </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcDsgn(float tCheckMin = 0.0001f)//Tol her zaman CalcMekOz ile aynı olmalı.
			{
				
			}
			/// <summary> Mekanik Özellikler - Ağırlık merkezi koordinatları için. </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcMekOzANDDsgn()
            {
				
            }
            /// <summary> Mekanik Özellikler ve Tasarım Noktaları için </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
			public void CalcMekOzANDDsgn(Vec2f MomentPointTanim)
			{
				
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected static List<float> Parcala(float Max, float Min, float OrtAra, float Tol, List<float> SureksizNoktalar)
			{
				return null;
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil(Profil copyfrom)
            {
				return null;
			}
            /// <summary>
            /// A call with no arguments binds to this overload, not to AddProfil(params Vec2[])
            /// with an empty array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil()
            {
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Profil AddProfil(Vec2f IxyOverWrite)
			{
				return null;
			}
            /// <summary>
            /// This mirrors the internal Profil(params Vec2[]) constructor for callers outside the
            /// assembly.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil(params Vec2[] nok)
            {
				return null;
			}
            /// <summary>
            /// This mirrors the internal Profil(p0, p1, wd) constructor, which callers outside the
            /// assembly cannot reach.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil(Vec2f p0, Vec2f p1, float wd)
            {
				return null;
			}
            /// <summary>
            /// The leading Vec2f is always taken as IxyOverWrite, and every Vec2 after it goes into
            /// nok. A call with only a Vec2f binds to the overload above instead.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Profil AddProfil(Vec2f IxyOverWrite, params Vec2[] nok)
			{
				return null;
			}


			[MethodImpl(MethodImplOptions.NoInlining)]
			private List<KesimBil> TasarNoktaSirali()
            {
				return null;
			}

			/// <summary>
			/// MaxGerNok may be left null. ShowDesignPnts defaults to true, so callers that pass
			/// only dbase get the design points in the report.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CiktiOlus(DocBase dbase, NokBil MaxGerNok = null, bool ShowDesignPnts = true)
			{

			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public KesimBil KesimCiz(NokBil xNok)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public GerilmeAnaliz()
			{
			}

			public class Profil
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
					
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal Profil(Vec2f p0, Vec2f p1, float wd)
				{
					
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Profil(params Vec2[] nok)
                {
					
				}

				/// <summary>
				/// This is the only public Profil constructor. The others are internal, so code
				/// outside this assembly gets profiles from this copy or from
				/// GerilmeAnaliz.AddProfil.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public Profil(Profil copy, Vec2f move, bool copyMechProp)
				{
					
				}

				// KONTROLSUZ KOORDINATLAR BURDA
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void CalcAta()
				{
					
				}
				/// <summary>Görsel Ozelleştirme için Ek ince Kesimler oluştur </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void FindDesignEdges()
				{
					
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
					
				}
				/// <summary>GenelRefNok sadece Synch icin lazim. Eye */Statik MOmentleri su an bagımsız</summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void YatayNoktaEkle(KesimBil tnok, float OrtAra, double Tol)
				{

				}
				/// <summary> Kesit kalınlığını bulur Kesitin Yatay yada Dike paralel olmasına ve kesitin X ya da Y ekseninde olmasına göre 0:iç 1:dış</summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal float KesitKalin(bool Yatay, float kesyer)
				{
					return 0;
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
					return null;
				}
                #endregion GerProfil
            }

			public class KesimBil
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
					
				}
				/// <summary>
				/// ProNo is passed by ref, as in the NokBil constructor, so the caller's counter
				/// and this method share one variable.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void XEkle(float X, ref int ProNo)
				{
					return;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public float Mx2SigABS(float Mx)
				{
					return 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public float Vy2SigABS(float Vy)
				{
					return 0;
				}
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
					return null;
				}

			}
			public class NokBil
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
					return;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public float My2SigABS(float My)
				{
					return 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public float Vx2SigABS(float Vx)
				{
					return 0;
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
					
				}
			}
		}
	}
}
