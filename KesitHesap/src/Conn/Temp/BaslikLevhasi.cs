using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Graphics;
using System.Linq;
using System;
using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace KesitHesap.Conn.Temp
{
	/// <summary>
	/// Serializable covers every field below, so the field types must be serializable too, or
	/// binary serialization throws.
	/// </summary>
	[Serializable()]
	class BaslikLevhasi : TempBirlBase
	{
		
		internal double LevhaAlan = 0;
		internal double LevhaAtaMom = 0;   // Levhanın Atalet Momenti
		internal List<GovdeLevhasi.BagliAktarim> BaslikLevha;
		double NBAslikAyr;  // Bir baslik üzerinden alınan no ayrımı
		double MomKol;
		ZENTEZO.Structures.Connections.ConnectionCuts.CutBolts cutUsed;
		object[] HesapDetayKopya;


		CombEk mCmb;
		Frame cubuk;
		
		double FrameYonAlan_X;  //Bu sadece tablo için
		/// <summary>
		/// These are float constants. A double compared with them for equality must be cast to
		/// float first, since a widened float does not equal the double literal.
		/// </summary>
		internal const float KAYANAKHESABIYOK=0.000001F, KAYNAKEKSIK=0.000002F;
		double LevhCekKuvKap = 0, LevhYirtKuvKap = 0, LevhKuvKap = 0;
		bool LevhaAlanYeterli = false;
		bool BirlesimVasitasiYok = false;
		float ProfileParalelKaynakAlani = 0;
		float ProfileDikKaynakAlani = 0;
		bool TersBirlesim;
		internal TesirIslem TesIs;
      
      /// <summary>
      /// Always true, whatever the plate data.
      /// </summary>
      bool BulonluBirlesim => true;


		//-----------------------------------------------
		KaynakGerilmeDayanim kayDay;     //Kaynak Gerilme Dayanım Mukavemet Sınıflarının Hesaplanması Gereken Sınıfları Hesapline
		BulonDayanim bulday;     //Bulon Gerilme Sınıflarının Hesaplanması  ve Gerekli sınıfların hesaplanması
		FuncConn.BoltAraChck bltaraPlate = null;
		FuncConn.BoltAraChck bltaraFrame = null;
      byte DikKaynkKullanimi;
		//-----------------------------------------------
		internal BaslikLevhasi(Frame frame4Plate, DetailBase cnn, ConnectionGeneral.PreCalcData PreCalc, double FrameYonAlan_X,
                                int BasLevhCheck, byte DikKaynkKullanimi, Frame frame4Connector, 
								bool TersBirlesim = false)
		{
			// The plate welded on the member's flange (lying across its depth), its section across
			// the member, the lever between it and the other flange, and its welds along the
			// member's direction beyond the member's end (and across, DikKaynkKullanimi > 0).
			cubuk = frame4Plate;
			this.cnn = cnn;
			this.TersBirlesim = TersBirlesim;
			this.DikKaynkKullanimi = DikKaynkKullanimi;
			Vector3d u = frame4Plate.DirectionX, v = frame4Plate.DirectionZ;
			var kaynak = cnn.Welds.OfType<Weld>().FirstOrDefault(w => w.MainPart == frame4Connector && w.WeldedPart is PartPlate p && Math.Abs(p.Normal.Dot(v)) > 0.7);
			Levha = kaynak?.WeldedPart as PartPlate;
			BirlesimVasitasiYok = Levha == null;
			if (BirlesimVasitasiYok) return;
			var cev = Levha.PlatePoints.Select(q => Levha.Position + Levha.ConvertPoint_2d_to_3d(q)).ToArray();
			double gen = cev.Max(q => q.Dot(frame4Plate.DirectionY)) - cev.Min(q => q.Dot(frame4Plate.DirectionY));
			LevhaAlan = gen * Levha.Thickness / 1e6;
			this.FrameYonAlan_X = FrameYonAlan_X > 0 ? FrameYonAlan_X : LevhaAlan;
			// The member's drawn end in the joint and its direction into the member.
			bool bas = KesitKontrol.StaticResultOrganiser.CubukBas(frame4Plate, cnn);
			Vector3d uc = bas ? frame4Plate.DrawStart : frame4Plate.DrawEnd, ic = bas ? u : u * -1;
			double boy = Math.Max(0, cev.Max(q => (q - uc).Dot(ic)));
			double tf = frame4Plate.Section.tfs / 1000;
			MomKol = frame4Plate.Height / 1000 + Levha.Thickness / 2000 - tf / 2;
			double a = (kaynak.FilletSizeValue > 0 ? kaynak.FilletSizeValue : FuncConn.KaynKalMax1((float)Math.Min(Levha.Thickness, frame4Plate.Section.tfs))) / 1000;
			ProfileParalelKaynakAlani = (float)(2 * a * boy / 1000);
			ProfileDikKaynakAlani = (float)(a * gen / 1000);
			var mat = Levha.PlateMaterial ?? frame4Plate.Material as FrameSteelMaterial ?? new FrameSteelMaterial("S235") { fy = 235, fu = 360 };
			LevhCekKuvKap = LevhaAlan * mat.fy * 1000 / EC_Func.GamaM0;
			LevhKuvKap = LevhCekKuvKap;
			kayDay = new EC_Func.KaynakDayanimEC(mat, true);
		}

		DetailBase cnn;
		internal PartPlate Levha;
		/// <summary>The governing combination's force in the plate and its safety factors.</summary>
		internal float Kuvvet, GKLevha = float.PositiveInfinity, GKKaynak = float.PositiveInfinity;
		/// <summary>
		/// The cubuk and TesIs parameters hide the fields of the same names, so assigning the
		/// fields here needs this.cubuk and this.TesIs.
		/// </summary>
		internal void RunChecks(bool SetBoldDesign, Frame cubuk, TesirIslem TesIs, CombHolder OutComb)
		{
			// Under each combination, the member's end forces (as TesIs takes them) give the plate
			// T = |M2| / lever + |N| / 2 (its share of N), against its section A fy / γM0 and on
			// its welds as τ∥ (EN 1993-1-8 4.5.3.2).
			this.cubuk = cubuk;
			this.TesIs = TesIs;
			if (BirlesimVasitasiYok) return;
			var ucTesir = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(cubuk, cnn, out Vector3d _);
			if (ucTesir == null) return;
			double Aw = ProfileParalelKaynakAlani + (DikKaynkKullanimi > 0 ? ProfileDikKaynakAlani : 0);
			foreach (var cmb in OutComb.Combs)
			{
				float StrtGpUzak = 0;
				var T = cmb.Res(ucTesir, cubuk, ref StrtGpUzak);
				if (TesIs != null) T = TesIs.Apply(T);
				NBAslikAyr = Math.Abs(T.N) / 2;
				double F = Math.Abs(T.M2) / MomKol + NBAslikAyr;
				float gl = EC_Func.Oran(LevhKuvKap, F), gk = Aw > 0 ? kayDay.GK_ThoPar(cmb, (float)(F / Aw)) : 0;
				LevhaAlanYeterli = gl >= 1;
				if (mCmb == null || Math.Min(gl, gk) < Math.Min(GKLevha, GKKaynak)) { mCmb = cmb; Kuvvet = (float)F; }
				GKLevha = Math.Min(GKLevha, gl);
				GKKaynak = Math.Min(GKKaynak, gk);
			}
		}

		//-------------------------------------------------------------------
		// ÇIKTI VERECEK FONKSİYONLAR
		//-------------------------------------------------------------------
		internal void CiktiOlus(Genel.Bir b, nDocument.DocBase dbase)
		{
			if (dbase == null) return;
			if (BirlesimVasitasiYok) { dbase.Add(DesignMap.Localize("Başlık levhası yok", "No flange plate")); return; }
			dbase.Add(DesignMap.Localize("Başlık levhası ({0}): T = {1:0.##} kN (kol {2:0.#} mm), A fy / γM0 = {3:0.##} kN, güvenlik {4:0.###}; kaynaklar Aw = {5:0.#} mm², güvenlik {6:0.###}",
				"Flange plate ({0}): T = {1:0.##} kN (lever {2:0.#} mm), A fy / γM0 = {3:0.##} kN, safety {4:0.###}; welds Aw = {5:0.#} mm², safety {6:0.###}",
				mCmb, Kuvvet, MomKol * 1000, LevhKuvKap, GKLevha, (ProfileParalelKaynakAlani + (DikKaynkKullanimi > 0 ? ProfileDikKaynakAlani : 0)) * 1e6, GKKaynak));
		}
		// Bilgi Veren Fonksiyonlar
		//------------------------------
		[Serializable()]
		internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
		{
			/// <summary>
			/// This float field is separate from the outer double NBAslikAyr, and copying into it
			/// drops precision.
			/// </summary>
			private float NBAslikAyr = 0;
			internal OnemliBilgiler(BaslikLevhasi b)
				: base(b)
			{
				NBAslikAyr = (float)b.NBAslikAyr;
				Komb = b.mCmb?.ToString();
				Kuvvet = b.Kuvvet;
				GKLevha = b.GKLevha;
				GKKaynak = b.GKKaynak;
			}
			internal string Komb;
			internal float Kuvvet, GKLevha, GKKaynak;
			//------------------------------------------------------
			//           ÖNEMLİ BİLGİLER
			//------------------------------------------------------
			//ÖZET BİLGİLER BAŞLIĞI
			//---------------------------
			internal static string[] BaslikBuff()
			{
				// The cells GovdeBuff gives: this row's fields in their order.
				return new[] { DesignMap.Localize("N / 2 (kN)", "N / 2 (kN)"), DesignMap.Localize("Başlık kombinasyonu", "Flange combination"), DesignMap.Localize("T (kN)", "T (kN)"), DesignMap.Localize("Başlık levhası", "Flange plate"), DesignMap.Localize("Başlık kaynağı", "Flange weld") };
			}

			internal override string[] GovdeBuff(Genel.Bir b) { return STA.Tools.Ekg.GetPropValues(this); }
			//------------------------------------------------------
			//ÖZET BİLGİLERDE KİMLİĞİ/SİMGESİ BAZI ÖNEMLİ 
			//BİLGİLERİN AÇIKLAMASI YAPILMAKTADIR 
			//------------------------------------------------------
			internal static List<string> Aciklama(Genel.Bir b)
			{
				return null;
			}
		}
	}
}
