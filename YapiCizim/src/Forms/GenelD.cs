using System.Collections.Generic;
using System.Linq;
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
    /// The drawing data made of a structure (its members' and parts' surfaces), kept while the
    /// structure does not change.
    /// </summary>
    internal class StrctDataHolder
    {
        /// <summary>
        /// The structure the data is of.
        /// </summary>
        internal ZENTEZO.Structures.Structure Yapi;

        internal List<GenelCizim.FrameCizimYN> HazirFrm;
        internal List<GenelCizim.FrameDrawData> HazirFrm2;
        internal List<GenelCizim.OtherDrawData> HazirOther2;

        int LastState = 0;
        int[] GbCollChk;

        internal StrctDataHolder() {
            HazirFrm = new List<GenelCizim.FrameCizimYN>();
            HazirFrm2 = new List<GenelCizim.FrameDrawData>();
            HazirOther2 = new List<GenelCizim.OtherDrawData>();
        }

        void YapiHazirla(ZENTEZO.Structures.Structure yapi) {
            Yapi = yapi;
            LastState = yapi.currState;
        }

        internal void YapiYukle(ZENTEZO.Structures.Structure yapi) {
            if (yapi != Yapi) Temizle();
            YapiHazirla(yapi);
        }

        internal bool DrawnYap()
        {
            // Ready to draw: a structure is loaded and its data is of its present state.
            Guncelle(false);
            return Yapi != null;
        }

        internal void Temizle() {
            HazirFrm.Clear();
            HazirFrm2.Clear();
            HazirOther2.Clear();
        }

        void Guncelle(bool tumu) {
            // With tumu, or when the structure changed, the data is made anew.
            if (Yapi == null) return;
            if (tumu || Yapi.currState != LastState) Temizle();
            LastState = Yapi.currState;
        }

        internal void AktifDurumDegistir(int durum) {
            if (durum != LastState) Temizle();
            LastState = durum;
        }

        /// <summary>
        /// Clears the cache with the unloaded flag set when the structure is unloading, so no
        /// draw data outlives its structure.
        /// </summary>
        private void UnloadEvent_Unloading(ZENTEZO.Structures.Structure structure)
        {
            Clear(true);
        }

        internal void Changed(ZENTEZO.Structures.Structure str)
        {
            LastState = str.currState;
        }

        /// <summary>
        /// Whether the structure changed since its data was made; the old data is then dropped.
        /// </summary>
        internal bool CheckApplyChanged()
        {
            bool degisti = Yapi == null || Yapi.currState != LastState;
            Guncelle(false);
            return degisti;
        }

        internal void Clear4Debug()
        {
            Temizle();
        }

        private void Clear(bool Unloaded)
        {
            Temizle();
            if (Unloaded) Yapi = null;
        }

        /// <summary>
        /// Drops the kept data once it holds more than MinElmSa items, so that it can be collected.
        /// </summary>
        internal void CheckGC(int MinElmSa)
        {
            GbCollChk = new int[] { HazirFrm.Count, HazirFrm2.Count, HazirOther2.Count };
            if (GbCollChk.Sum() > MinElmSa) Clear(false);
        }
    }
}
