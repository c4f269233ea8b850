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
		}
		/// <summary>
		/// The cubuk and TesIs parameters hide the fields of the same names, so assigning the
		/// fields here needs this.cubuk and this.TesIs.
		/// </summary>
		internal void RunChecks(bool SetBoldDesign, Frame cubuk, TesirIslem TesIs, CombHolder OutComb)
		{
		}

		//-------------------------------------------------------------------
		// ÇIKTI VERECEK FONKSİYONLAR
		//-------------------------------------------------------------------
		internal void CiktiOlus(Genel.Bir b, nDocument.DocBase dbase)
		{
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
			{ }
			//------------------------------------------------------
			//           ÖNEMLİ BİLGİLER
			//------------------------------------------------------
			//ÖZET BİLGİLER BAŞLIĞI
			//---------------------------
			internal static string[] BaslikBuff()
			{
				return null;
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
