using Genel;
using nDrawing;
using static nDrawing.CadEditor;
using static nDrawing.DrawingBase;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using YapiCizim.Forms;
using static ZENTEZO.Structures.Connections.Connectors.Welds.Weld;

namespace YapiCizim
{
    internal partial class DrawingEditor
    {
        #region SelectHelper
        internal partial class SelectHelper
        {
            internal object Target;
            internal bool CubukIsimDuz;
            internal bool OnEditing;
            internal int KayGrpDuzenOk;
            internal int DimDuzenleKomut;

            internal Vec2 TanimNok => this.Blok.TanimNok;

            #region Duzenleme Tan
            internal SelectHelper(CizimBlok Blk)
            {
                this.Blok = Blk;
            }
            //grup edit için

            internal SelectHelper(CizimBlok Blk, CizimBlok.Grup Grp, bool CubukIsimDuz, CizimBlok.IKaydirYazVar YazKay)
            {
                
                    // Group edit opens in edit mode with the group as Target and KayGrpDuzenOk
                    // reset.
                    this.Blok = Blk;
                    this.Target = Grp;
                    this.CubukIsimDuz = CubukIsimDuz;
                    // YazKay is copied only when given. It must be a CizimBlok.MoveStickBil, or
                    // the cast throws.
                    if(YazKay != null)this.YazKay.CopyFrom((CizimBlok.MoveStickBil)YazKay);
                    this.OnEditing = true;
                    this.KayGrpDuzenOk = 0;

            }
            #endregion
            #region fonk

            internal bool Ayni(SelectHelper B)
            {
                return true;
            }
            #endregion

            internal List<Vec2[]> BlokCevre()
            {
                return FrmEditor.TanimSekli(this.Bnd, false);
            }
            #region Cizim

           
           
            /// <summary>
            /// Builds the outlines to draw while a block is edited. Draw is true only when one of
            /// the three snap modes is on and DimDuzenleKomut is 0.
            /// </summary>
            internal List<Vec2[]> EditIsaretOKS(Vec2 MouseDwnPnt, Vec2 MouseMovePnt, out bool Draw)
            {
                Draw = false;

                List<Vec2[]> GrpSec = this.GrupSec(MouseMovePnt, out var YaziCevre);

                if (this.DimDuzenleKomut == 0)
                {
                  
                    if (this.EditOkSnap || this.EdtOkInSnap || this.OnOfAmpulYerDegErr)
                    {
                        if (this.Snap != SelectHelper.SnapTypes.none)
                        {
                            if (GrpSec != null)
                            {
                                bool exists = this.SnapIsaretler.Count != 0;
                                for (int j = 0; j < GrpSec.Count; j++)
                                {
                                    GrpSec[j] = GrpSec[j].Select((Vec2 l) => l.Topla(this.SnapPnt)).ToArray<Vec2>();
                                    if (exists)
                                    {
                                        GrpSec[j] = GrpSec[j].Concat(this.SnapIsaretler).ToArray<Vec2>();
                                    }
                                    GrpSec[j] = GrpSec[j].Select((Vec2 l) => l.Topla(this.SnapPnt)).ToArray<Vec2>();
                                }
                            }
                        }

                        // Arrow-snap mode adds a line from the definition point to the cursor,
                        // plus the arrow itself.
                        if (this.EditOkSnap)
                        {
                            if (GrpSec == null) GrpSec = new List<Vec2[]>();
                            GrpSec.Add(new Vec2[] { this.TanimNok, MouseMovePnt });
                            GrpSec.Add(this.SnapEditOk);
                        }

                        if (this.EdtOkInSnap)
                        {
                            if (GrpSec == null) GrpSec = new List<Vec2[]>();

                            Vec2[] ln = new Vec2[] { MouseDwnPnt, this.InEditOkSnap };
                            GrpSec.Add(this.SnapEditOk);
                            GrpSec.Add(ln);

                            // When the edited block differs from the arrow's own block, arrows
                            // join the two sheets. They are anchored 200 and 150 from each block's
                            // first bound corner and placed through that block's sheet Loc.
                            if (this.Blok != this.EdtOkBlok)
                            {
                                Vec2 PafAra4 = this.Blok.Bnd[0].Topla(new Vec2(200));
                                Vec2 PafAra41 = this.EdtOkBlok.Bnd[0].Topla(new Vec2(150));
                                GrpSec.Add(Ol2D.NinjaOklari(this.Blok.Pafta.Loc.Top(PafAra4), this.EdtOkBlok.Pafta.Loc.Top(PafAra41)));
                            }

                        }
                    

                        Draw = true;
                    }


                    if (YaziCevre != null)
                    {
                        // float.MinValue in MouseDwnPnt.X means no press was recorded. When no
                        // other outlines exist, the text outline is drawn only after a press once
                        // EditDegisti is set.
                        if ((GrpSec == null) && ((MouseDwnPnt.X != float.MinValue) && this.EditDegisti)) GrpSec = new List<Vec2[]>();

                        if (GrpSec != null) GrpSec.Add(YaziCevre);

                    }
                }




                return GrpSec;
            }
            /// <summary>
            /// Returns the group's move markers; the text outline from GrupSec_Kay is dropped.
            /// </summary>
            internal List<Vec2[]>[] GroupMouseMoveMarkers(Vec2 MouseMovePnt)
            {
                return this.GrupSec_Kay(MouseMovePnt, out var YaziCevre);
            }
            internal static Vec2 OnOfAmpulYerHesap(CizimBlok.IYaziVar FrmGrp, ITanimNok paf)
            {
                // FrmGrp must not be null, because its SagUstNok is read first. The subtracted
                // offset is paf.TanimNok when OnOfHatYazYukDeg is missing or locked. Otherwise it
                // is the unit vector when OnOfHatYaz is true, else OnOfHatYazYukDeg as a vector.
                Vec2 nok = FrmGrp.SagUstNok - (((FrmGrp != null) && ((FrmGrp.OnOfHatYazYukDeg == null) || ((Genel.IAciK)FrmGrp.OnOfHatYazYukDeg).Kilitli)) ? paf.TanimNok : ((FrmGrp.OnOfHatYaz == true) ? Vec2.BirlerVec : FrmGrp.OnOfHatYazYukDeg.ToVec()));

                // The marker is pushed along OnOfHatYazYukDeg by pix5 * 16 * Value. With pix5 0.5
                // and Value 2, that is 16 times the vector.
                return ((Vec2)FrmGrp.OnOfHatYazYukDeg).Olcekle(KesitHesabindaCizim.pix5 * 16 * ((OnOfVar)FrmGrp.OnOfHatYazYukDeg).Value).Topla(nok);

            }
            #endregion
            #region KesitHesabindaCizim clas

            private static List<Vec2[]> SekilEkle(byte komut, Vec2 mer, double YazYuk, bool SoldanSaga)
            {
                // The scale is capped at CizimBlok.MinYaziYuks. YazYuk 9 gives 14, so any cap
                // below 14 wins.
                double scl = Math.Min(YazYuk * 14 / 9.0, CizimBlok.MinYaziYuks);

                // Each command owns 8 consecutive entries of SelectShapeList starting at komut *
                // 8. For ust1..alt9 drawn right to left, the window starts 4 later, so komut 3
                // uses entries 28-35. SelectShapeList must hold at least startind + 8 entries.
                int startind = komut * 8;

                if (komut >= (int)CizimBlok.YaziVar.En.ust1 && komut <= (int)CizimBlok.YaziVar.En.alt9)
                {
                   

                    if (!SoldanSaga) startind += 4;
                }


                List<Vec2[]> va = new List<Vec2[]>();
                for (int i = startind; i < startind + 8; i++)
                {
                    Vec2[] vv = new Vec2[SelectShapeList[i].Length];
                    for (int j = 0; j < vv.Length; j++)
                    {
                        vv[j] = SelectShapeList[i][j].Olcekle(scl).Topla(mer);
                    }
                    va.Add(vv);

                }
                return va;
            }


            internal bool StartEdit(Genel.Vec2 MouseMovePnt, double pix5)
            {

               

                if (this.EditOkSnap)
                { 
                    // In arrow-snap mode only the two arrow points follow the cursor, scaled by
                    // pix5 * 8. The method returns before any group index is set.
                    this.SnapEditOk[0] = MouseMovePnt.Topla(Vec2.NolVec2.Topla(this.TanimNok.Top(Daire[0]), pix5 * 8));
                    this.SnapEditOk[1] = MouseMovePnt.Topla(Vec2.NolVec2.Topla(this.TanimNok.Sag(Daire[0]), pix5 * 8));
                    return true;
                }

                object Target = this.Target;
                // Only groups with HedefCapacity set get a caret position in their capacity text.
                if ((Target is CizimBlok.Grup Grp) && (Grp.HedefCapacity != null))
                {
                    // An outline at an offset of 12 or more never selects a value, and GrupInd is
                    // left untouched if none comes closer.
                    double EnKucukOffset = 12;
                    Vec2[] bnd = new Vec2[] { MouseMovePnt, MouseMovePnt.Topla(new Vec2(2, 0)) }; ;

                    if ((Target is CizimBlok.YaziileTag Yzilotag && EdtYazGrp != null) && (((CizimBlok.Grup)Yzilotag.yaz).Parent is CizimBlok.HedefCapacity HC && HC.ListTipi == CizimBlok.ListelenenTip.OlmayanKM))
                    {

                        double maxpct;
                        int olmrind, newind = 0;
                        double rm = HC.HedefCapacity_NotAccepted_getMember.GetCapMaxRatio(out maxpct, out olmrind);
                        string kont = Yzilotag.Text;
                        // When the maximum ratio is below 1 every entry is checked. Otherwise the
                        // loop starts at olmrind, so entries before it keep their old text.
                        for (int i = maxpct < 1 ? 0 : olmrind; i < HC.HedefCapacity_NotAccepted_getMember.craryam.Length; i++)
                        {
                            int retind = kont.IndexOf(HC.HedefCapacity_NotAccepted_getMember.cret[i]);
                            if (retind < 0) continue;

                            string word = HC.HedefCapacity_NotAccepted_getMember.cretayr[i];
                            int retind1 = kont.IndexOf(word);
                            // Values come from craryam when the text unit is m, otherwise from
                            // crary.
                            string prm = ((HC.CyaziUnits == CizimBlok.Units.m) ? HC.HedefCapacity_NotAccepted_getMember.craryam[i] : HC.HedefCapacity_NotAccepted_getMember.crary[i]).ToString();
                            // A marker whose word is absent is replaced in place. The text before
                            // cret[i] gets "= " unless it already ends with "=", then "word:prm "
                            // and the rest after the marker follow. With kont "A=#1 B", cret[i]
                            // "#1", word "N" and prm "0.8", the result is "A=N:0.8  B".
                            if (retind1 < 0)
                            {
                                string tmpkont = kont.Substring(0, retind);

                                if (!tmpkont.EndsWith("="))
                                {

                                    tmpkont += "= ";
                                }
                                else while (tmpkont.EndsWith(" ")) tmpkont = tmpkont.Substring(0, tmpkont.Length - 1);

                                tmpkont += word + ":" + prm + " " + kont.Substring(retind + HC.HedefCapacity_NotAccepted_getMember.cret[i].Length);

                                kont = tmpkont;
                                continue;
                            }
                            else
                            {
                                retind1 += word.Length;
                            }

                            int retind2 = kont.LastIndexOf(":", retind1);
                            int retind3 = retind1;

                            for (; retind3 < kont.Length; retind3++)
                            {
                                if (double.TryParse(kont[retind3].ToString(), out _) || kont[retind3] == '.' || kont[retind3] == ',') continue;
                                break;
                            }

                            // retind3 first skips the digits, '.' and ',' that directly follow
                            // word. The text from just after the last ':' at or before retind1 up
                            // to retind3 is then replaced by prm.
                            kont = kont.Substring(0, retind2 + 1) + (prm) + kont.Substring(retind3);
                            int indwrd = kont.IndexOf(word);
                            // GrupInd ends just after the ':' that follows the last word whose
                            // value was rewritten. It stays 0 when no entry had its word, and it
                            // is also 0 if no ':' follows.
                            newind = kont.IndexOf(":", indwrd) + 1;
                        }

                        this.GrupInd = newind;
                    }
                    else if (Grp.Parent is CizimBlok.HedefCapacity HC_Used && HC_Used.HedefCapacity_Used_getMember.Capacity_KullanimListesi != null)
                    {
                        IHedefCap hc_used_getBond = HC_Used.HedefCapacity_Used_getMember;
                        double maxpct;
                        int olmrind, newind = 0;
                        double rm = hc_used_getBond.GetCapMaxRatio(out maxpct, out olmrind);
                        // The text is always read from DefaultValue.GrupListeleneni, even when the
                        // result is written to MinDesValue.
                        string kont = HC_Used.DefaultValue.GrupListeleneni;
                        for (int i = maxpct < 1 ? 0 : olmrind; i < hc_used_getBond.craryam.Length; i++)
                        {
                            int retind = kont.IndexOf(hc_used_getBond.cret[i]);
                            if (retind < 0) continue;

                            string word = hc_used_getBond.cretayr[i];
                            int retind1 = kont.IndexOf(word);
                            string prm = (HC_Used.CyaziUnits == CizimBlok.Units.m ? hc_used_getBond.craryam[i] : hc_used_getBond.crary[i]).ToString();
                            if (retind1 < 0)
                            {
                                string tmpkont = kont.Substring(0, retind);

                                if (!tmpkont.EndsWith("="))
                                {

                                    // Unlike the not-accepted branch, no space is added after "="
                                    // here.
                                    tmpkont += "=";
                                }
                                else while (tmpkont.EndsWith(" ")) tmpkont = tmpkont.Substring(0, tmpkont.Length - 1);

                                tmpkont += word + ":" + prm + " " + kont.Substring(retind + hc_used_getBond.cret[i].Length);

                                kont = tmpkont;
                                continue;
                            }
                            else
                            {
                                retind1 += word.Length;
                            }

                            int retind2 = kont.LastIndexOf(":", retind1);
                            int retind3 = retind1;

                            for (; retind3 < kont.Length; retind3++)
                            {
                                if (double.TryParse(kont[retind3].ToString(), out _) || kont[retind3] == '.' || kont[retind3] == ',') continue;
                                break;
                            }

                            kont = kont.Substring(0, retind2 + 1) + (prm) + kont.Substring(retind3);

                        }
                        // The caret goes to the first ';' at or after the first '='. With no '='
                        // the search starts at 0, and with no ';' GrupInd becomes -1.
                        newind = kont.IndexOf("=");
                        if (IsMinDes)
                        {
                            // The result goes to MinDesValue when IsMinDes is set, otherwise back
                            // to DefaultValue.
                            HC_Used.MinDesValue.GrupListeGoruntuleme = kont;
                            this.GrupInd = HC_Used.MinDesValue.GrupListeGoruntuleme.IndexOf(";", newind < 0 ? 0 : newind);
                        }
                        else
                        {
                            HC_Used.DefaultValue.GrupListeleneni = kont;
                            this.GrupInd = HC_Used.DefaultValue.GrupListeleneni.IndexOf(";", newind < 0 ? 0 : newind);
                        }

                    }
                    else if (Grp.Parent is CizimBlok.HedefCapacity HC_Cap)
                    {


                        // Each capacity value is looked up by its ToString2("[deg]") text. Among
                        // the number outlines holding exactly that value, the first one closer
                        // than the best offset so far sets GrupInd. The break leaves the outline
                        // loop for this value only.
                        for (int i = 0; i < HC_Cap.HedefCapacity_getMember.val.Length; i++)
                        {
                            string vl = HC_Cap.HedefCapacity_getMember.val[i].ToString2("[deg]");

                            int retind = Grp.Text.IndexOf(vl);
                            if (retind < 0) continue;
                            foreach (CizimBlok.CizimCevre cjc in Grp.OlcuNums)
                            {
                                OlcuVar olcvr = (OlcuVar)cjc.yaz;

                                if (olcvr.Value == HC_Cap.HedefCapacity_getMember.val[i])
                                {
                                    double offset = cjc.SatirCevreEdit(Vec2.NolVec2, bnd[0], olcvr.Hizalama == OlcuVar.OlcuYaz.Sol);

                                    if (offset < EnKucukOffset)
                                    {
                                        EnKucukOffset = offset;
                                        this.GrupInd = retind + cjc.CevreYaziBas;
                                        break;
                                    }

                                }

                            }

                        }

                    }

                }

                // Always true, so callers cannot tell whether a caret position was found.
                return true;
            }
            #endregion
        }
        #endregion
    }
}
