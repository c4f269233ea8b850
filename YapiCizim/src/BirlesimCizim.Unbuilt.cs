/*
 * Draws a connection's solid detail and its caption, and works out the outline of an anchor bolt's
 * section. SolidDetayCiz prepares the block's layers and text style. It then gathers the frames
 * the connection's parts weld to, adding a placeholder frame when there are none, and builds the
 * anchors and their holders. It collects the parts, frames and anchors into one list that can
 * become a numbered block. BirIsmYaz places a scale caption below the entities drawn after a given
 * index. AnkrajSekilBelirle returns the anchor's outline in its own plane, plus the short plates
 * and lines where its supports bear on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Genel;
using nDrawing;
using static nDrawing.CadEditor;

using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using YapiCizim.Forms;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.FiniteElements;


// Members of BirlesimCizim that nothing calls, written against another model's API no part holds
// (slide frames, anchor holders and blocks; captions through its entity lists; an anchor's
// length, axis, plate and supports): left out of the build (YapiCizim.csproj); moved here
// unchanged from BirlesimCizim.cs.
namespace YapiCizim
{
    public static partial class BirlesimCizim
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SolidDetayCiz(StrctDataHolder str,
           BirlesimGrp bir,
           CizimBlok blk, CizimOps o, out ElemanAltMetraj AltMet, double Olcek = 0, bool KaynakCiz = true, bool MetrajCiz = true)
        {

            str.StdBilgi.KizakListesiAtanmisTumKizaklar = str.Skh.Uygula(a => a is KizakFrame).Cast<KizakFrame>().ToList();
            blk.DrLay = new Layer(blk.Kal);
            blk.Lay = new Layer();
            blk.TxtStl = new TextStyle();

            // Each slide frame among the ground frames is told which frames sit on it before the
            // anchors are built from those frames.
            var kiz = str.ZeminFrames.Where(a => a is KizakFrame);
            foreach (var item in kiz)
            {
                (item as KizakFrame).KizagaOturanFrameleriAta();
            }

            AltMet = new ElemanAltMetraj();

            // Frames that the connection's weldable parts are welded to join FrmConn, so every
            // welded part in the block has a frame to meet.
            bir.FrmConn.AddUniqueRange(bir.hepsi.OfType<ILBoth>().SelectMany(a => a.HasforWeld).Uygula(a => a is Frame).Cast<Frame>().ToArray()); // Blok içinde frame ile karşılaşmayan kalmasın
            // With no frame at all, a 200-long frame along Y at the origin with Cizgi false stands
            // in, so the anchor builder below still gets a frame.
            if (!bir.FrmConn.Any())
                bir.FrmConn.Add(new Frame(new FramePropPlaced() { Pos1 = new Position(0, 0, 0), Pos2 = new Position(0, 200, 0) }) { Cizgi = false, Parent = new FrameSingle(Ops.File) });

            (Frame Frm4Ankr, IEnumerable<AnchorBolt> anks) FrmAnk = Ankrajlar.YeniAnkrajlariOlustur(bir.FrmConn.Uygula(a => a is Frame).Cast<Frame>(), bir.hepsi.Uygula(a => a is AnchorBolt).Cast<AnchorBolt>(), Ops.File, blk, Copy2WW: Ops.Copy2WW ? Ops.WWCopyFileName : null);

            // Repositioning happens only for a frame that is one of the ground frames and only
            // when at least one anchor is not IsOkanMi.
            if (str.ZeminFrames.Contains(FrmAnk.Frm4Ankr) && !FrmAnk.anks.All(a => a.IsOkanMi))
            {
                double enb = 0;
                double tb = 0;
                bool var = false;

                // Analiz fills enb and tb, which give the X offset of the frame from Ops.Pos, and
                // var, which says whether to move it at all.
                Analiz(str, ref enb, ref tb, ref var);

                if (var)
                {
                    FrmAnk.Frm4Ankr.KoordinatlariTemizle();

                    FrmAnk.Frm4Ankr.Cizgi = true;
                    // The frame starts 250 below Ops.Pos and rises to the section height TabSİ.H,
                    // and its Z is raised by the difference of the two Sth levels.
                    FrmAnk.Frm4Ankr.Pos1 = str.Ops.Pos + new Position(enb + tb, -250, 0);
                    FrmAnk.Frm4Ankr.Pos2 = (str.Ops.Pos + new Position(enb + tb, str.TabSİ.H, str.Sth.YtSekBya - str.Sth.ToBya));

                    // Each connector drops its old meeting data and is adapted again to the moved
                    // frame; without the clear, meetings with the old position would remain.
                    foreach (var cnt in str.Skh.Uygula(a => a is Connector))
                    {
                        cnt.KarsilasmaBilgisiTemizle();
                        MethHlp.FrameElemsAdapteAct(new FrameElem[] { cnt as Connector }, FrmAnk.Frm4Ankr, true);
                    }
                }

            }
            if (Analiz1(str))
                KaynakCizVeMetraj(str, bir.hepsi, FrmAnk.Frm4Ankr, FrmAnk.anks, false);

            (List<AnchorBoltHolder> r, bool aa) AH3 = Ankrajlar.DireklerdeArdiskVeytaYeni(str, bir.FrmConn.Uygula(a => a is AnchorBolt).Cast<AnchorBolt>());

            // Each connection frame, the part list and the anchor list all get the holders, so the
            // later drawing list reaches them from any of the three.
            foreach (var item in bir.FrmConn)
            {
                item.DetailParts.AddUniqueRange(AH3.r);
            }

            bir.hepsi.AddUniqueRange(AH3.r);
            FrmAnk.anks.AddUniqueRange(AH3.r.Uygula(a => a.Anchor as AnchorBolt).Cast<AnchorBolt>());

            double Fark = str.ErtelemeYap(true, true);

            // The list joins the parts, the connection frames and the anchors; parts that expose
            // sub-parts and frames add those after it through AddUniqueRange.
            List<object> DrawPrtsNFrms = bir.hepsi.Cast<object>().Concat((bir.FrmConn.Cast<object>()).Concat(FrmAnk.anks)).ToList(); // Çizilecek parçalar

            DrawPrtsNFrms.AddUniqueRange((from a in bir.hepsi where a is IParca select a as IParca).ToArray()
                                         .Select(a => a as IDrawPartNFrmSource)
                                         .Where(a => a != null)
                                         .SelectMany(a => a.DrwPrtsNFrms.Cast<object>())
            );



            // The block name takes the counter before it is incremented: with BirlesimCizimNo at
            // 7, the block is BIRLESIM_7, MemberNo is 7 and the counter becomes 8.
            if (o != null && o.BlokYapma)
                IRadCiz.AddAsBlok(DrawPrtsNFrms, "BIRLESIM_" + (blk.MemberNo = STA.Settings.g_Options.BirlesimCizimNo++).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BirIsmYaz(int OzlBas, BirlesimGrp bir, AllEntityCollections d, CizimOps o)
        {
            // The caption sits 50 below the lowest point of the entities created since index
            // OzlBas.
            double AsagiKay = LastCreatedEntityBounds(d, OzlBas).Miny - (25 + 25);
            var Uzunluklar = bir.hepsi.Last().IsmCaps.UzunluklarSmmZeroIsAbsent;
            double SagSolpay;
            {
                double outvar;
                // outvar is declared outside both lambdas so they can share it. When no length
                // parses as a number, the right edge is 1000; otherwise it is the largest parsed
                // length, with unparsable values counted as 0.
                if (Uzunluklar.IsEmpty(a => double.TryParse(a.SadeceDegerStr(), out outvar)))
                    SagSolpay = 1000;
                else
                    SagSolpay = Uzunluklar.Max(a => double.TryParse(a.SadeceDegerStr(), out outvar) ? outvar : 0);
            }

            var kt1 = d.ett.LastEntity.Kt2;

            var txt = TypeEx.New<stdTypes>(Ops.YaziYazUyumlu((bir.ToString() + " KESIT : 1 / ") + o.OlcekKesit.ToString(), 0.55), kt1, 0.5, 0);

            // The vertical offset scales with the section scale: at OlcekKesit 10 the text sits
            // 580 below AsagiKay.
            txt.i.ph.Y = AsagiKay + (- 58) * o.OlcekKesit;
            // Subtracting the text's width right-aligns the caption, so it ends at SagSolpay plus
            // (using_04m + 58) times the scale.
            txt.i.ph.X = (SagSolpay + (using_04m + 58) * o.OlcekKesit) - txt.i.Width;

            d.ett.UserComments.Add(new StrConLin(txt));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AnkrajSekilBelirle(AnchorBolt Anchor, double kalGrau_ve_Levh, double Olcek, bool AnaYonCizim,
            out List<Vec2> AnkKesit, out List<List<Vec2>> EkLevha, out List<List<Vec2>> EkBul)
        {
            bool yatay = Anchor is YatayAnchorBolt;

            // A rotated flange plate gives half its length and any other plate gives half its
            // width. With no plate the value is 0, which triggers the early return below.
            double L = (Anchor.CnctPlate is RotatedFlangePlateConnection) ? (Anchor.CnctPlate?.Length ?? 0) / 2 : (Anchor.CnctPlate?.Width ?? 0) / 2;
            double W = (Anchor as IWidthCheckForWield)?.W ?? (Anchor.ADOrg);

            EkLevha = new List<List<Vec2>>();
            EkBul = new List<List<Vec2>>();

            // A zero half-size returns an empty outline and two empty lists.
            if (L.Sifir())
            {
                AnkKesit = new List<Vec2>();
                return;
            }



            int[] isankRotMods = { 1, 3, 5, 7 };
            // There are five scaled heights: the top of the base rectangle, the stem end, and the
            // lower and upper edges of the end piece. A horizontal anchor uses its flange width
            // for the first.
            double[] LZs = { (yatay ? Anchor.BFlgWdth : ((3 * W / 2) + 2)) * Olcek,
                            (ocAyak.AnkrajLuk - kalGrau_ve_Levh - Anchor.CnLevhaK) * Olcek,
                            ((80 * Ops.g_Scale) + 2 * (2.5 * ocAyak.BCapi + (ocAyak.ATek?40:30)) + 200) * Olcek,
                            (kalGrau_ve_Levh + 2 * W + Anchor.CnLevhaK) * Olcek,
                            (yatay ? Anchor.BFlgWdth : 0) * Olcek};
            double zWid = -W * Olcek;
            List<Vec2> ank = new List<Vec2>();
            // zWid is -W times the scale, so -zWid is the positive side. The points trace a
            // 2W-wide rectangle from 0 to LZs[0], a centre stem up to LZs[1], a four-sided end
            // between LZs[2] and LZs[3], and back down the stem.
            ank.AddRange(new Vec2[]{
                                    new Vec2(-zWid,LZs[0]),
                                     new Vec2(-zWid,0),
                                    new Vec2(zWid,0),
                                    new Vec2(zWid,LZs[0]),
                                    new Vec2(0,LZs[0]),
                                     new Vec2(0,LZs[1]),
                                     new Vec2(zWid,LZs[2]),
                                    new Vec2(zWid,LZs[3]),
                                     new Vec2(-zWid,LZs[3]),
                                     new Vec2(-zWid,LZs[2]),
                                     new Vec2(0,LZs[1]),
                                    new Vec2(0,LZs[0]),
                                     new Vec2(-zWid,LZs[0])
                                 });

            // The outline is passed through Geometri.Dondur with the anchor's axis AC, shifted by
            // the scaled -AnkBoyEx.
            AnkKesit = Geometri.Dondur(ank, Anchor.AC, -Anchor.AnkBoyEx * Olcek);
            double dikdelik = .5;

            int sayac = 0;
            foreach (BasePlate_Bolt_LocDep Stpl in Anchor.PlaceingSupportings)
            {
                if (ank[1].Y.EsitDegil(0))
                    break;

                // A beam support, or a plate connection carrying a beam, adds only a line across
                // the top of the base rectangle and takes no plate.
                if (Stpl is Beam || (Stpl as PlateConnection)?.BeamsOrContFrames.Any(a => a is Beam) == true)
                {
                    EkBul.Add(new List<Vec2>
                                    {
                                    new Vec2(-zWid,LZs[0]),
                                    new Vec2(zWid,LZs[0])
                                    });
                    continue;
                }

                // The part to measure is the support itself if it is a part. Otherwise it is a
                // bolt's Metraj_PartFor, and failing that the connection's rectangular plate with
                // AdrPno 0, else its first rectangular plate.
                Part selPart = Stpl as Part;
                if (selPart == null)
                {
                    BoltBase bb = Stpl as BoltBase;
                    if (bb != null)
                        selPart = bb.Metraj_PartFor;

                }

                if (selPart == null)
                {
                    PlateConnection plcnn = Stpl as PlateConnection;

                    if (plcnn != null)
                        selPart = plcnn.Parts.OfType<PlateRect>().FirstOrDefault(a => a.Plate.AdrPno == 0) ?? plcnn.Parts.OfType<PlateRect>().FirstOrDefault();
                }

                if (selPart == null)
                    continue;
                Position pstn1 = Position.New;
                Position pstn2 = Position.New;
                Vec3 nrm1 = Vec3.New;


                if (!selPart.FaceRotated)
                {
                    pstn1 = selPart.Pos1;
                    pstn2 = selPart.Pos2;
                    nrm1 = (pstn1 - pstn2).Normalize();
                }
                else
                {
                    // The reference direction cycles through indices 1, 3, 5, 7 by sayac, which
                    // counts only face-rotated parts; the fifth such part uses index 1 again.
                    bool isRot = Geometri.Parallel(MethHlp.referans[isankRotMods[sayac % isankRotMods.Length]], selPart.Normal1, 10);
                    pstn1 = selPart.Position(isRot ? 1 : 0, isRot ? 1 : 2);
                    pstn2 = selPart.Position(isRot ? 2 : 0, isRot ? 2 : 3);




                    // A rotated part whose two corners share Z gets a downward normal.
                    if (isRot && (pstn1.Z - pstn2.Z).Sifir())
                    {
                        nrm1 = new Vec3(0, 0, -1);
                    }
                    else
                    {
                        nrm1 = selPart.Normal1;
                    }



                    sayac++;
                }

                // A normal along the anchor axis, within 0.5, is replaced by the Y axis.
                if (Geometri.Parallel(nrm1, Anchor.AC, dikdelik))
                {
                    nrm1 = new Vec3(0, 1, 0);
                }
                // Both ends are projected onto the plane through the anchor origin normal to AC,
                // and then halved.
                pstn1 = Geometri.DuzlemeIzdusumYeni(pstn1, Anchor.Origin, Anchor.AC)
                     / 2;

                pstn2 = Geometri.DuzlemeIzdusumYeni(pstn2, Anchor.Origin, Anchor.AC)
                    / 2;

                IBeamPart ctn = selPart as IBeamPart;
                bool Hor = ctn != null;

                // For a beam part, Hor means the normal lies along the beam's Norm. For any other
                // part, it means the normal lies across the segment and Y.
                if (Hor)
                    Hor = Hor && Geometri.Parallel(nrm1, (ctn.Norm).Normalize(), dikdelik);
                else
                    Hor = Hor || Geometri.Parallel(nrm1, Vec3.Cross(pstn1 - pstn2, new Vec3(0, 1, 0)).Normalize(), dikdelik);



                bool Ver;
                // For a beam part, Ver tests the normal against Norm × (Norm × (segment × Y)).
                // Otherwise it tests against Y.
                if (ctn != null)
                    Ver = Geometri.Parallel(nrm1, Vec3.Cross(ctn.Norm.Normalize(), Vec3.Cross(ctn.Norm.Normalize(), Vec3.Cross(pstn1 - pstn2, new Vec3(0, 1, 0)).Normalize())).Normalize(), dikdelik);
                else
                    Ver = Geometri.Parallel(nrm1, new Vec3(0, 1, 0), dikdelik);

                // Only a support that faces vertically and not horizontally adds a plate.
                if (!Hor && Ver)
                {
                    double dltalti;
                    if (pstn1.Y < pstn2.Y)
                        dltalti = pstn1.Y;
                    else
                        dltalti = pstn2.Y;

                    int b0 = 0;
                    double b1 = -15;
                    // With the lower end at Y 40, y0 is -40 and y1 is -25, giving a 15-high strip.
                    // kag closes the rectangle and then repeats its first edge.
                    double y0 = -dltalti - b0;
                    double y1 = -dltalti - b1;
                    List<Vec2> kag = new List<Vec2>
                    {
                        new Vec2(-zWid,y0),
                        new Vec2(-zWid,y1),
                        new Vec2(zWid,y1),
                        new Vec2(zWid,y0),
                        new Vec2(-zWid,y0),
                        new Vec2(-zWid,y1)
                    };

                    if (Anchor is THBolt)
                    {
                        // A THBolt adds a centre line and a cross line at (b1-b0)/2-b0, which is
                        // -7.5, and the result goes to EkLevha instead of EkBul.
                        kag.AddRange(new Vec2[]
                        {
                            new Vec2(0,y0),
                            new Vec2(0,((b1-b0)/2)-b0),
                            new Vec2(zWid,((b1-b0)/2)-b0),
                            new Vec2(-zWid,((b1-b0)/2)-b0),
                            new Vec2(0,((b1-b0)/2)-b0),
                            new Vec2(0,y1),
                        });
                        // The strip is moved to the scaled projected X and Z of the first end, and
                        // each point is released.
                        EkLevha.Add(Geometri.Dondur(kag, Anchor.AC, new Vec2(pstn1.X, pstn1.Z) * Olcek).Hepsi(a => a.Release()));
                    }
                    else
                    {
                        EkBul.Add(Geometri.Dondur(kag, Anchor.AC, new Vec2(pstn1.X, pstn1.Z) * Olcek).Hepsi(a => a.Release()));
                    }
                }

            }

        }
    }
}
