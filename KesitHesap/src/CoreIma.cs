using BaseDefinitions;
using nDocument;
using KesitHesap;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using static KesitHesap.DesignMap.MapFrame.DesignOut;

namespace CoreApi
{
    /// <summary>
    /// Runs the design checks of the older line's members.
    /// </summary>
    public static class CoreIma
    {
        /// <summary>
        /// The checks of one design member: a steel one under the steel code the settings name, a
        /// concrete column or beam under TS 500.
        /// </summary>
        public class FrameDesign
        {
            readonly DesignMap.MapFrame Frm;
            readonly DocBase Dbase;

            FrameDesign(DesignMap.MapFrame frm, DocBase dbase)
            {
                Frm = frm;
                Dbase = dbase;
            }

            public static FrameDesign CreateFromMapFrame(DesignMap.MapFrame mapfrm, DocBase dbase) => new FrameDesign(mapfrm, dbase);

            /// <summary>
            /// Runs the member's checks; TumKontroller runs the resistance checks under the design
            /// combinations as well as the section values.
            /// </summary>
            public void PerformCheck(bool TumKontroller)
            {
                if (Frm.output == null) Frm.GenerateDesVar(true, null);
                var o = Frm.output;
                o.Sonuclar.Sonuclar.Clear();
                o.Yetersiz = FrmYetersizlik.None;
                if (o.ToConc != null) o.ToConc.demata = null;
                if (Frm.Mat is FrameConcreteMaterial)
                {
                    bool kolon = Frm.Frames[0].Frame is Column;
                    var fcmbs = new FrameCheck.FrameTasarSabit(Frm, TasarYonet.Yonet().TasarimKomb(false, kolon ? FrameDesignType.ConcreteColumn : FrameDesignType.ConcreteBeam).Combs);
                    o.LastCombs = fcmbs;
                    if (fcmbs.Noktalar.Count == 0) o.Yetersiz |= FrmYetersizlik.StatikNoktaYok;
                    if (kolon) TS500StrucCheck.KolonKontrol(Frm, fcmbs, Dbase);
                    else TS500StrucCheck.KirisKontrol(Frm, Dbase);
                }
                else if (Frm.Mat is FrameSteelMaterial)
                {
                    var kod = MainData.mdata.Code.DesCodeStl;
                    bool EC = kod == MainData.Codes.DesignCodesStl.EN199X || kod == MainData.Codes.DesignCodesStl.EN199XYeni;
                    var fcmbs = new FrameCheck.FrameTasarSabit(Frm, TasarYonet.Yonet().TasarimKomb(EC, Frm.DesignType).Combs);
                    o.LastCombs = fcmbs;
                    var kesoz = new FrameCheck.CalcForSection(Frm);
                    if (fcmbs.Noktalar.Count == 0) o.Yetersiz |= FrmYetersizlik.StatikNoktaYok;
                    if (EC)
                    {
                        EC3FrameChk.TasarimAnaDegerler(Frm, fcmbs, kesoz, Dbase);
                        if (TumKontroller)
                        {
                            EC3FrameChk.BasCekKontEN(Frm, fcmbs, kesoz, Dbase);
                            EC3FrameChk.EgilMomTahkik(Frm, fcmbs, kesoz, Dbase);
                            EC3FrameChk.EgilmeliKesmeTahkik(Frm, fcmbs, kesoz, Dbase);
                            EC3FrameChk.EksKuvEgilTahkik(Frm, fcmbs, kesoz, Dbase, false);
                        }
                    }
                    else if (kod == MainData.Codes.DesignCodesStl.TS648Esk)
                        TS648FrameCheck.FrameCheck(Frm, fcmbs, kesoz, Dbase);
                    else
                        YDKTAkis.FrameCheck(Frm, fcmbs, kesoz, Dbase);
                }
                // A member no check ran on is marked as not designed.
                if (!o.Tasarlandi) o.Yetersiz |= FrmYetersizlik.Tasarlanmadi;
            }
        }
    }
}
