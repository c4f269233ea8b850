using System.Collections.Generic;
using System.Windows;
using System.Security.Cryptography;
using Genel;
using YapiCizim;
using System.Windows.Media.Animation;
using System.Windows.Documents;

namespace YapiCizim.Forms
{
    internal class GununIpucu
    {
        internal Vec2[] Bnds
        {
            get { return null; }
        }

        internal GununIpucu() { }
    }

    /// <summary>
    /// None of the three lists is created by the constructor, so each stays null until assigned;
    /// callers must check before adding or reading.
    /// </summary>
    internal class StrctDataHolder
    {
        internal List<GenelCizim.FrameCizimYN> HazirFrm;
        internal List<GenelCizim.FrameDrawData> HazirFrm2;
        internal List<GenelCizim.OtherDrawData> HazirOther2;

        int LastState = 0;
        int[] GbCollChk;

        internal StrctDataHolder() { }

        void YapiHazirla(ZENTEZO.Structures.Structure yapi) { }

        internal void YapiYukle(ZENTEZO.Structures.Structure yapi) { }

        internal bool DrawnYap()
        {
            return true;
        }

        internal void Temizle() { }

        void Guncelle(bool tumu) { }

        internal void AktifDurumDegistir(int durum) { }
    }
}
