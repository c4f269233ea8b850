/*
 * Defines a window form with a private nested helper that looks up text strings by key. The helper
 * derives from QuavivelGenel and has one read-only string property per key. Each getter passes a
 * fixed key to Metin and returns Metin's result. The key is spelled exactly like the property's
 * name. Callers read a named property instead of writing the key text themselves, so each key
 * string appears in only one place.
 */
using Genel;
using Genel.Arayuz;
using System.Windows.Forms;

namespace KesitHesapForm
{
    public class FCiktilar : Form
    {
        /// <summary>
        /// Private, so only code inside FCiktilar can create or use this helper. All of its members
        /// are internal and read-only.
        /// </summary>
        private class Quavivel : QuavivelGenel
        {
			/// <summary>
			/// Pattern for every property below: the getter keeps no state and computes nothing, so
			/// each read makes a fresh Metin call with the same key.
			/// </summary>
			internal string StandartIskele
			{
				get
				{
					return Metin("StandartIskele");
				}
			}

			internal string BasBirDN
			{
				get
				{
					return Metin("BasBirDN");
				}
			}

			internal string EksSerbMaf
			{
				get
				{
					return Metin("EksSerbMaf");
				}
			}

			internal string EksSerbMes
			{
				get
				{
					return Metin("EksSerbMes");
				}
			}

			internal string DonSerbMaf
			{
				get
				{
					return Metin("DonSerbMaf");
				}
			}

			internal string DonSerbMes
			{
				get
				{
					return Metin("DonSerbMes");
				}
			}

			internal string DugNokKut
			{
				get
				{
					return Metin("DugNokKut");
				}
			}

			internal string LCaseApplied
			{
				get
				{
					return Metin("LCaseApplied");
				}
			}

			/// <summary>
			/// Keys keep the property name's casing: this one passes the all-lowercase
			/// "cranecatalogloads", and FIX passes "FIX".
			/// </summary>
			internal string cranecatalogloads
			{
				get
				{
					return Metin("cranecatalogloads");
				}
			}

			internal string WheelLoc
			{
				get
				{
					return Metin("WheelLoc");
				}
			}

			internal string WheelLoad
			{
				get
				{
					return Metin("WheelLoad");
				}
			}

			internal string AccelLoad
			{
				get
				{
					return Metin("AccelLoad");
				}
			}

			internal string CrnAciklama1
			{
				get
				{
					return Metin("CrnAciklama1");
				}
			}

			internal string CraneData
			{
				get
				{
					return Metin("CraneData");
				}
			}

			internal string MsRtDem
			{
				get
				{
					return Metin("MsRtDem");
				}
			}

			internal string ExternalCase
			{
				get
				{
					return Metin("ExternalCase");
				}
			}

			internal string ComprsIter
			{
				get
				{
					return Metin("ComprsIter");
				}
			}

			internal string WghtFac
			{
				get
				{
					return Metin("WghtFac");
				}
			}

			internal string SnowLoad
			{
				get
				{
					return Metin("SnowLoad");
				}
			}

			internal string WindAlt
			{
				get
				{
					return Metin("WindAlt");
				}
			}

			internal string WindPres
			{
				get
				{
					return Metin("WindPres");
				}
			}

			internal string LoadParm
			{
				get
				{
					return Metin("LoadParm");
				}
			}

			internal string Hng
			{
				get
				{
					return Metin("Hng");
				}
			}

			internal string Socket
			{
				get
				{
					return Metin("Socket");
				}
			}

			internal string FIX
			{
				get
				{
					return Metin("FIX");
				}
			}

			internal string DsgnNo
			{
				get
				{
					return Metin("DsgnNo");
				}
			}
		
			internal string scaffold
			{
				get
				{
					return Metin("scaffold");
				}
			}

			/// <summary>
			/// Every property routes through here. As written, it returns null for any key,
			/// including null or empty ones, so each property above yields null.
			/// </summary>
			internal string Metin(string anahtar)
			{
				return null;
			}

			internal Quavivel(FCiktilar form)
			{
			}
		
		}

	}

}
