/*
 * Sorts a structure's trusses into sets of alike ones, and draws a truss detail with bottom chord
 * dimensions and plate marks. FarkliMakas keys each truss by its members' sections and offsets and
 * by its plates' sorted sizes (MakasCaprazKarsiBil with its nested Kars). Alike trusses are
 * merged, so one drawing stands for several, and the purlin connection angles are gathered into
 * UzayAsikCizBil. For drawing, MakCapCizBil sets a Kamera in the truss plane and builds a
 * MakasCbkBil per member, holding its scaled sheet axis and its joins. It also builds a
 * MakasLevhBil per distinct plate size, holding its mark and its sheet places. MakasDetayCiz runs
 * that chain for one truss and writes the dimensions and marks into the block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using nDrawing;
using static nDrawing.CadEditor;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.StructureGroups.Truses;
using WW.Cad.Model;
using System.Runtime.CompilerServices;
using Xceed.Wpf.Toolkit;
using YapiCizim;
using Structure = ZENTEZO.Structures.Structure;


namespace YapiCizim
{
    public static class MakasCizim
    {



        /// <summary>
        /// Shared tolerance for point distances, member offsets and plate sizes, in the units those
        /// values carry. Plate sizes are rounded to 3 decimals, so they differ in steps of 0.001:
        /// one step (0.001) counts as equal, while two steps (0.002) do not.
        /// </summary>
        internal static double MeasurementTolerance = 0.0014999;

        /// <summary>
        /// Fills three fresh lists. makascapraz gets one truss per set of alike trusses, and
        /// farkliMak gets the matching sets, each gathering its alike trusses. farkliUzyAsk gets
        /// the purlin angle members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FarkliMakas(Structure str, bool HafizaBosalt, out List<Object> makascapraz, out List<MakasCaprazKarsiBil> farkliMak, out List<UzayAsikCizBil> farkliUzyAsk,MTProgress.Bilgi mt)
        {
            farkliMak = new List<MakasCaprazKarsiBil>();
            farkliUzyAsk = new List<UzayAsikCizBil>();
            makascapraz = new List<Object>();
            // Progress share per truss. With no trusses this is positive infinity, but the loop
            // never runs, so mt receives nothing.
            double di = 100.0 / str.Groups.OfType<Truss>().Count();
            foreach (var makas in str.Groups.OfType<Truss>())
            {
                if (mt != null)
                    mt.DegerPlus = di;
                object grup = makas;
                MakasCaprazKarsiBil bil = new MakasCaprazKarsiBil(grup);
                // Any stops at the first set whose AyniIseEkle returns true, and that call has
                // already merged bil's truss into it, so an alike truss joins exactly one set. A
                // new set is kept only when MakasCizim holds, so a truss with no members ends up
                // in no list.
                if (!farkliMak.Any(f => f.AyniIseEkle(bil)) && bil.MakasCizim)
                {
                    makascapraz.Add(grup); if(!farkliMak.Contains(bil))
                    {
                        
                            farkliMak.Add(bil); if (HafizaBosalt)
                                bil.HafizaBosalt();
                        
                    }
                }
            }
            // The first purlin angle that is in no group starts a group holding every purlin angle
            // in the structure. Each later angle is then found in it, so farkliUzyAsk ends with at
            // most one entry. Each check scans all connections, so the cost grows with frames
            // times connections.
            foreach (var frm in str.Frames)
            {
                if (AngleUzayAski(str, frm, out bool arka, out bool düz))
                {
                    bool ayni = false;
                    foreach (UzayAsikCizBil UzyAsk in farkliUzyAsk)
                    {
                        if (UzyAsk.AllFrames.Contains(frm))
                        {
                            ayni = true;
                            break;
                        }
                    }


                    if (!ayni)
                    {
                        List<Frame> ekl = new List<Frame>();
                        foreach (Frame frm2 in str.Frames)
                        {
                            if (AngleUzayAski(str, frm2, out bool a, out bool d))
                            {
                                if (!a && !d)
                                    continue;
                                if (a || d)
                                {
                                    ekl.Add(frm2);
                                }
                            }
                        }
                        if (ekl.Count != 0)
                            farkliUzyAsk.Add(new UzayAsikCizBil(ekl.ToArray()));
                    }
                }
            }
        }

        /// <summary>
        /// Whether the member is the angle of a purlin connection (an angle purlin hanger): arka
        /// when it is one of back-to-back angles (a double angle connection), düz when it is a
        /// single angle.
        /// </summary>
        internal static bool AngleUzayAski(Structure str, StructureElement frm, out bool arka, out bool düz)
        {
            arka = str.Connections.OfType<PurlinConnectionDoubleAngle>().Any(c => c.AngleFrameI == frm);
            düz = str.Connections.OfType<PurlinConnectionAngle>().Any(c => c.AngleFrame == frm);
            // A member found in both kinds of connection has both flags set.
            return arka || düz;
        }

        /// <summary>
        /// The width (X) and height (Y) of a plate: the extents of its outline.
        /// </summary>
        internal static Vector2d PlakaEbat(PartPlate plate)
        {
            // A plate with no outline points, or a null outline, measures 0 by 0. Example: points
            // (0,0), (200,0) and (200,150) give (200,150).
            Vector2d[] c = plate.GetNotChamferedPoints() ?? new Vector2d[0];
            if (c.Length == 0) return new Vector2d(0, 0);
            return new Vector2d(c.Max(v => v.X) - c.Min(v => v.X), c.Max(v => v.Y) - c.Min(v => v.Y));
        }

        #region Planda Çizimlerle İlgilenen Classlar ve Fonksiyonlar






        /// <summary>
        /// Group of purlin angle members built by FarkliMakas, which checks AllFrames to skip
        /// members that are already grouped.
        /// </summary>
        internal class UzayAsikCizBil
        {
            internal List<Frame[]> Groups;
            KarsBil kars;
            internal Frame[] AllFrames;

            #region Çizimde kullanılacak propertyler





            internal Frame BottomStart;
            internal Frame TopStart1;
            internal Frame TopStart2;



            internal List<MakasCbkBil> TopFlange;
            internal List<MakasCbkBil> Flange1;
            internal List<MakasCbkBil> Flange2;
            #endregion

            class KarsBil
            {
                UzayAsikCizBil grp;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal KarsBil(UzayAsikCizBil grp)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool Ayni(KarsBil dgr)
                {
                    return true;
                }

            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal UzayAsikCizBil(Frame[] AllFrames)
            {
                this.AllFrames = AllFrames;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool Ayni(UzayAsikCizBil dgr)
            {
                return true;
            }
             

            /// <summary>
            /// Hafızayı boşaltır.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void HafizaBosalt()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool AyniIseEkle(List<UzayAsikCizBil> hepsi)
            {
                return true;
            }
        }

        /// <summary>
        /// Makas cizimde kullanılacak propertyleri içerir
        /// </summary>
        internal class MakasCaprazKarsiBil
        {


            /// <summary>
            /// Holds the single Kars made by the constructor; AyniIseEkle compares entries pairwise
            /// by index.
            /// </summary>
            List<Kars> krt;


            /// <summary>
            /// Trusses is set for a truss and Braces for a brace group, with the other left null;
            /// MakasCizim and AyniIseEkle tell the kinds apart by this. Alike groups are appended
            /// to whichever list is set.
            /// </summary>
            internal List<Truss> Trusses;
            internal List<BraceGroup> Braces;
            /// <summary>
            /// True when the group has no frame members; such a group is never alike another and is
            /// not drawn as a truss.
            /// </summary>
            bool BilinmKrit;
            /// <summary>
            /// A truss with members is drawn as a truss; a brace group takes the brace drawing.
            /// </summary>
            internal bool MakasCizim { [MethodImpl(MethodImplOptions.NoInlining)] get { return Trusses != null && !BilinmKrit; } }

            /// <summary>
            /// The group (a truss or a brace group) and what tells it from others: its members'
            /// sections and places, measured from its first member's start, and its connection
            /// plates.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MakasCaprazKarsiBil(object Grup)
            {
                StructureElement[] elemanlar;
                DetailBase[] baglantilar;
                // Grup must be a Truss or a BraceGroup; any other type fails at the cast below.
                if (Grup is Truss t)
                {
                    Trusses = new List<Truss> { t };
                    elemanlar = t.GetAllFrames();
                    baglantilar = t.GetConnections();
                }
                else
                {
                    BraceGroup b = (BraceGroup)Grup;
                    Braces = new List<BraceGroup> { b };
                    elemanlar = b.Frames;
                    baglantilar = b.GetConnections();
                }
                List<FrameCalcInfo> hesfrm = elemanlar.OfType<Frame>().Select(f => new FrameCalcInfo(f)).ToList();
                // A group with no members has nothing to compare by.
                BilinmKrit = hesfrm.Count == 0;
                // All member offsets are measured from the first member's Start. Two alike groups
                // standing anywhere still compare equal, as long as their members come in the same
                // order.
                Vector3d refpnt = BilinmKrit ? Vector3d.Zero : hesfrm[0].Frame.Start;
                krt = new List<Kars> { new Kars(refpnt, elemanlar, baglantilar, hesfrm, ref BilinmKrit) };
            }

            /// <summary>
            /// When b is alike this one (and not this one), its trusses or brace groups join this
            /// one's, to be drawn as its copies, and true is returned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool AyniIseEkle(MakasCaprazKarsiBil b)
            {
                if (b == this || BilinmKrit || b.BilinmKrit || (Trusses == null) != (b.Trusses == null) || krt.Count != b.krt.Count)
                    return false;
                for (int i = 0; i < krt.Count; i++)
                    if (!krt[i].Ayni(b.krt[i]))
                        return false;
                // Merges into this set only; b keeps its own list, and FarkliMakas then leaves b
                // out.
                if (Trusses != null) Trusses.AddRange(b.Trusses);
                else Braces.AddRange(b.Braces);
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void HafizaBosalt()
            {
            }








            /// <summary>
            ///Nesne karşılaştırmaları için kullanılır
            /// </summary>
            class Kars
            {



                /// <summary>
                /// Builds the comparison key: one FrameKars per frame member, in GrupEleman order,
                /// and one sorted size triple per plate of each connection. A frame listed twice in
                /// GrupEleman appears twice in hesfrm too, so it adds four FrameKars.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Kars(Vector3d refpnt, StructureElement[] GrupEleman, DetailBase[] GrupConnection, List<FrameCalcInfo> hesfrm, ref bool BilinmKrit)
                {

                    frames = new List<FrameKars>();

                    foreach (StructureElement eleman in GrupEleman)
                    {
                        if (eleman is Frame)
                        {
                            foreach (FrameCalcInfo frm in hesfrm)
                            {
                                if (frm.Frame == eleman)
                                {
                                    frames.Add(new FrameKars(refpnt, frm));
                                }
                            }
                        }
                    }


                    Levha = new List<List<double>>();
                    foreach (DetailBase detailBase in GrupConnection)
                    {
                        // This matches every non-null entry, so only null connections are skipped.
                        if (detailBase is DetailBase s)
                        {

                            foreach (PartPlate plate in s.JointParts.OfType<PartPlate>())
                            {

                                List<double> ltle = new List<double> {Math.Round(plate.Thickness,3),
                                                                                   Math.Round(PlakaEbat(plate).X,3),
                                                                                   Math.Round(PlakaEbat(plate).Y,3)};
                                // Sorting makes the triple independent of which side is width,
                                // height or thickness. Example: thickness 10 with a size of 250 by
                                // 180 gives [10, 180, 250], the same as the plate turned a quarter
                                // turn.
                                ltle.Sort();
                                Levha.Add(ltle);

                            }
                        }
                    }
                }

                /// <summary>
                /// Iki makasın birbiri aynı olup olmadığını kontrol eder
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool Ayni(Kars b)
                {
                    // The same members in the same order, and the same plates.
                    if (frames.Count != b.frames.Count || Levha.Count != b.Levha.Count)
                        return false;
                    // Members and plates are compared by position in their lists, so the same
                    // truss with its members or connections listed in another order is not alike.
                    for (int i = 0; i < frames.Count; i++)
                        if (!frames[i].Ayni(b.frames[i]))
                            return false;
                    for (int i = 0; i < Levha.Count; i++)
                        if (Levha[i].Count != b.Levha[i].Count || Levha[i].Where((v, j) => Math.Abs(v - b.Levha[i][j]) > MeasurementTolerance).Any())
                            return false;
                    return true;
                }

                List<FrameKars> frames;
                List<List<double>> Levha;

                /// <summary>
                /// Çubukların karşılaştırılması için kullanılır
                /// </summary>
                class FrameKars
                {
                    /// <summary>
                    /// Offsets of the reference point from the member's start and end, along its
                    /// DirectionX (AxIzdI, AxIzdJ) and along its DirectionY (BasUz2, SonUz2).
                    /// </summary>
                    double BasUz2;
                    double SonUz2;
                    double AxIzdI;
                    double AxIzdJ;

                    Frame frm;

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal FrameKars(Vector3d refpnt, FrameCalcInfo f)
                    {
                        frm = f.Frame;
                        // Example: refpnt (0,0,0), Start (1000,0,0), End (3000,0,0) and DirectionX
                        // (1,0,0) give AxIzdI -1000 and AxIzdJ -3000; with DirectionY (0,1,0) both
                        // Y offsets are 0. Offsets taken along the member's own axes stay the same
                        // when the whole group is moved or turned, as long as those axes turn with
                        // the member.
                        Vector3d iDist = refpnt - frm.Start;
                        AxIzdI = Vector3d.Dot(frm.DirectionX, iDist);
                        AxIzdJ = Vector3d.Dot(frm.DirectionX, (refpnt - frm.End));




                        BasUz2 = Vector3d.Dot(frm.DirectionY, iDist);
                        SonUz2 = Vector3d.Dot(frm.DirectionY, (refpnt - frm.End));
                    }

                    /// <summary>
                    /// Two members without a section count as the same section, since both names
                    /// are null. Offsets must differ by strictly less than MeasurementTolerance.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal bool Ayni(FrameKars b)
                    {
                        // The same section, with both ends at the same offsets.
                        return frm.Section?.SectionName == b.frm.Section?.SectionName
                            && Math.Abs(AxIzdI - b.AxIzdI) < MeasurementTolerance && Math.Abs(AxIzdJ - b.AxIzdJ) < MeasurementTolerance
                            && Math.Abs(BasUz2 - b.BasUz2) < MeasurementTolerance && Math.Abs(SonUz2 - b.SonUz2) < MeasurementTolerance;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        return null;
                    }
                }
            }

            /// <summary>
            /// Wraps one member; it is built once per frame of the group and matched by reference
            /// in Kars.
            /// </summary>
            internal class FrameCalcInfo
            {
                internal Frame Frame;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal FrameCalcInfo(Frame f)
                {
                    this.Frame = f;
                }

            }
        }






        /// <summary>
        /// PLAN CİZİMDE KULLANILACAK PROPERTİLERİ İÇERİR
        /// </summary>
        internal class MakCapCizBil
        {
            /// <summary>
            /// View set in the plane of the drawn group's members; every sheet position in Beams
            /// and SeparatePlates is taken through it.
            /// </summary>
            internal Kamera Camera;
            internal List<MakasCbkBil> Beams;
            internal List<MakasLevhBil> SeparatePlates;

            /// <summary>
            /// Entity count given by the caller; MakasDetayCiz passes the block's count from before
            /// it draws.
            /// </summary>
            internal int StartEntMak;



            internal MakasCaprazKarsiBil MakCapKarBil;
            #region Constructors
            /// <summary>
            /// Drawn from the first truss or brace group of the alike set. Every member's sheet
            /// axis (CizYerBelirle) must exist before CizimKontur is called for the plates. Plates
            /// take their marks in the order their connections are visited.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MakCapCizBil(MakasCaprazKarsiBil MakCapKarBil, double OlE, int StartEntMak)
            {
                this.MakCapKarBil = MakCapKarBil;
                this.StartEntMak = StartEntMak;


                object makas = MakCapKarBil.Trusses != null ? (object)((List<Truss>)MakCapKarBil.Trusses).First() : ((List<BraceGroup>)MakCapKarBil.Braces).First();
                Frame[] frames = MakCapKarBil.Trusses != null ? ((Truss)makas).GetAllFrames()
                : ((BraceGroup)makas).Frames.ToArray();

                //makasların bulunduğu düzlemin oryantasyonunu bulur



                Camera = new Kamera(frames);



                // Keeps a frame listed twice from getting a second MakasCbkBil.
                List<Frame> holding = new List<Frame>();


                //Cbk bilgilerini oluşturur
                Beams = new List<MakasCbkBil>();


                ////Beamların hepsini gez
                foreach (StructureElement eleman in frames)
                {

                    if (!(eleman is Frame))
                        continue;
                    Frame frm = eleman as Frame;

                    if (holding.Contains(frm))
                        continue;

                    holding.Add(frm);
                    Beams.Add(new MakasCbkBil(frm, MakCapKarBil.Trusses[0], Camera, OlE));

                }
                //Çubukların çizim sınırlarını bulmak için kullanılır
                Beams[0].CizYerBelirle(Camera);
                foreach (MakasCbkBil cbk in Beams)
                {
                    cbk.CizYerBelirle(Camera);
                }



                //Eksen kesişimlerini bul
                foreach (var cbk in Beams)
                {
                    cbk.EksenKesisimBul(Beams);
                }

                //Levha çizim bilgilerini oluştururu
                SeparatePlates = new List<MakasLevhBil>();

                foreach (DetailBase detailBase in MakCapKarBil.Trusses[0].GetConnections())
                {
                    if (detailBase is DetailBase s)
                    {
                        // Gathers the outlines of the members this connection joins, so each of
                        // its plates knows which members it lies on.
                        List<List<Vec2>> AlanUst = new List<List<Vec2>>();
                        StructureElement[] arrf = s.ConnectionStructureElements;
                        foreach (var cbk in Beams)
                        {
                            if (Array.IndexOf(arrf, cbk.frame) != -1)
                                AlanUst.Add(cbk.CizimKontur());
                        }
                        foreach (PartPlate plate in s.JointParts.OfType<PartPlate>())
                        {
                            MakasLevhBil levha = new MakasLevhBil(plate, this, AlanUst, OlE);

                            // A plate the same size as one already kept is merged into it and
                            // takes its mark. Otherwise it is kept, and because its PositionNo was
                            // set to the count plus one, marks run 1, 2, 3 in SeparatePlates
                            // order.
                            if (!levha.CizimVar(SeparatePlates))
                            {

                                SeparatePlates.Add(levha);
                            }
                        }
                    }
                }



            }

            /// <summary>
            /// Same steps as the first constructor, but drawn from the last truss or brace group of
            /// the alike set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MakCapCizBil(MakasCaprazKarsiBil MakCapKarBil, double OlE, int StartEntMak, int MakNo)
            {
                this.MakCapKarBil = MakCapKarBil;
                this.StartEntMak = StartEntMak;

                object makas = MakCapKarBil.Trusses != null ? (object)((List<Truss>)MakCapKarBil.Trusses).Last() : ((List<BraceGroup>)MakCapKarBil.Braces).Last();
                Frame[] frames = MakCapKarBil.Trusses != null ? ((Truss)makas).GetAllFrames()
                : ((BraceGroup)makas).Frames.ToArray();

                //makasların bulunduğu düzlemin oryantasyonunu bulur



                Camera = new Kamera(frames);



                List<Frame> holding = new List<Frame>();


                //Cbk bilgilerini oluşturur
                Beams = new List<MakasCbkBil>();


                ////Beamların hepsini gez
                foreach (StructureElement eleman in frames)
                {

                    if (!(eleman is Frame))
                        continue;
                    Frame frm = (eleman as Frame);

                    if (holding.Contains(frm))
                        continue;

                    holding.Add(frm);
                    Beams.Add(new MakasCbkBil(frm, MakCapKarBil.Trusses[0], Camera, OlE));

                }
                //Çubukların çizim sınırlarını bulmak için kullanılır
                Beams[0].CizYerBelirle(Camera);
                foreach (MakasCbkBil cbk in Beams)
                {
                    cbk.CizYerBelirle(Camera);
                }



                //Eksen kesişimlerini bul
                foreach (var cbk in Beams)
                {
                    cbk.EksenKesisimBul(Beams);
                }

                //Levha çizim bilgilerini oluştururu
                SeparatePlates = new List<MakasLevhBil>();

                foreach (DetailBase detailBase in MakCapKarBil.Trusses[0].GetConnections())
                {
                    if (detailBase is DetailBase s)
                    {
                        List<List<Vec2>> AlanUst = new List<List<Vec2>>();
                        StructureElement[] arrf = s.ConnectionStructureElements;
                        foreach (var cbk in Beams)
                        {
                            if (Array.IndexOf(arrf, cbk.frame) != -1)
                                AlanUst.Add(cbk.CizimKontur());
                        }
                        foreach (PartPlate plate in s.JointParts.OfType<PartPlate>())
                        {
                            MakasLevhBil levha = new MakasLevhBil(plate, this, AlanUst, OlE);

                            if (!levha.CizimVar(SeparatePlates))
                            {

                                SeparatePlates.Add(levha);
                            }
                        }
                    }
                }



            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string[] CizimAks(Structure Yapi, Truss makas)
            {
                return null;
            }



            #endregion
        }


        internal class MakasCbkBil
        {
            internal Frame frame;
            /// <summary>
            /// Indices in the Beams list of the members met at this member's start and end; -1
            /// until EksenKesisimBul runs, or when none is found.
            /// </summary>
            internal int AxisNoI;
            internal int AxisNoJ;
            internal double OlcuUzak;
            internal bool UstBaslik;
            internal bool AltBaslik;
            internal List<bool> FrmCizimVisible;
            /// <summary>
            /// Filled by CizYerBelirle as start X, Y, end X, Y on the sheet, already multiplied by
            /// OlE. CizimKontur and MakasDetayCiz read it, so it must be set first.
            /// </summary>
            internal List<double> FrmCizimLine;
            /// <summary>
            /// The scale the member is drawn at.
            /// </summary>
            double OlE;
            #region Constructors
            /// <summary>
            /// The member's outline on the sheet: its axis moved half its section's height to each
            /// side.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<Vec2> CizimKontur()
            {
                // Example: an axis from (0,0) to (100,0) with section height 200 and OlE 0.1 gives
                // dik (0,10) and the points (0,10), (100,10), (100,-10), (0,-10). Without a
                // section all four points lie on the axis.
                Vec2 a = new Vec2(FrmCizimLine[0], FrmCizimLine[1]), b = new Vec2(FrmCizimLine[2], FrmCizimLine[3]);
                Vec2 yon = (b - a).NormalisedVal(), dik = new Vec2(-yon.Y, yon.X) * ((frame.Section?.Height ?? 0) / 2 * OlE);
                return new List<Vec2> { a + dik, b + dik, b - dik, a - dik };
            }

            /// <summary>
            /// A member of the truss trss, drawn at the scale OlE; the chords' dimensions stand
            /// OlcuUzak outside them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MakasCbkBil(Frame beam, Truss trss, Kamera cam, double OlE)
            {
                frame = beam;
                this.OlE = OlE;
                // The chord flags come from the truss's own chord lists, so a member can be both
                // or neither.
                UstBaslik = trss.GetAllTopChordFrames().Contains(beam);
                AltBaslik = trss.GetAllBottomChordFrames().Contains(beam);
                OlcuUzak = (beam.Section?.Height ?? 0) * OlE;
                AxisNoI = AxisNoJ = -1;
            }

            /// <summary>
            /// The member's axis on the sheet (start X, Y, end X, Y), seen by the camera.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CizYerBelirle(Kamera cam)
            {
                // Uses the same scale as CizimKontur's width, so the outline and the axis match on
                // the sheet.
                Vec2 a = cam.Model2PaperP(frame.DrawStart) * OlE, b = cam.Model2PaperP(frame.DrawEnd) * OlE;
                FrmCizimLine = new List<double> { a.X, a.Y, b.X, b.Y };
                FrmCizimVisible = new List<bool> { true };
            }

            /// <summary>
            /// The members whose axes meet this one's start (AxisNoI) and end (AxisNoJ): the index
            /// of the first other member with an end there, -1 when none.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void EksenKesisimBul(List<MakasCbkBil> cbkbil)
            {
                // Distances are measured in model units on the draw ends, not on the sheet. The
                // member itself is skipped, and when several members meet at a point the lowest
                // index wins.
                int Bul(Vector3d uc) => cbkbil.FindIndex(c => c != this && (c.frame.DrawStart.DistanceTo(uc) < MeasurementTolerance || c.frame.DrawEnd.DistanceTo(uc) < MeasurementTolerance));
                AxisNoI = Bul(frame.DrawStart);
                AxisNoJ = Bul(frame.DrawEnd);
            }
            #endregion
        }

        /// <summary>
        /// Desene çizilecek levhaları tutar
        /// </summary>
        internal class MakasLevhBil
        {
            internal List<MakasCbkBil> Frames;
            internal int PositionNo;
            /// <summary>
            /// The plates drawn under this one's mark, and where each stands on the sheet.
            /// </summary>
            internal List<PartPlate> Levhalar;
            internal List<Vec2> Yerler;
            /// <summary>
            /// Thickness, width and height, sorted.
            /// </summary>
            List<double> ebat;

            /// <summary>
            /// A node plate of the drawn truss: the members whose outlines (AlanUst) it lies on,
            /// and its place on the sheet; it takes the next mark.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MakasLevhBil(PartPlate plate, MakCapCizBil makciz, List<List<Vec2>> AlanUst, double OlE)
            {
                // The size triple is built as in Kars, so marks group plates by the same test that
                // tells trusses apart.
                Vector2d e = PlakaEbat(plate);
                ebat = new List<double> { Math.Round(plate.Thickness, 3), Math.Round(e.X, 3), Math.Round(e.Y, 3) };
                ebat.Sort();
                // A member is listed when its outline, computed again here, equals one in AlanUst
                // point by point; AlanUst must come from the same Beams.
                Frames = makciz.Beams.Where(b => AlanUst.Any(k => k.SequenceEqual(b.CizimKontur()))).ToList();
                Levhalar = new List<PartPlate> { plate };
                // Placed like the members' axes: the sheet point of the plate's Position, times
                // OlE.
                Yerler = new List<Vec2> { makciz.Camera.Model2PaperP(plate.Position) * OlE };
                // Provisional mark; CizimVar replaces it when a plate of the same size is already
                // kept.
                PositionNo = makciz.SeparatePlates.Count + 1;
            }

            /// <summary>
            /// Whether a plate of the same sizes is drawn already; this plate then goes under its
            /// mark.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool CizimVar(List<MakasLevhBil> levbil)
            {
                // Compares sizes pairwise in sorted order, each within MeasurementTolerance; the
                // first match in the list wins.
                MakasLevhBil ayni = levbil.FirstOrDefault(l => l.ebat.Zip(ebat, (a, b) => Math.Abs(a - b) <= MeasurementTolerance).All(x => x));
                if (ayni == null) return false;
                // Both lists grow together, so Levhalar[i] stands at Yerler[i].
                ayni.Levhalar.AddRange(Levhalar);
                ayni.Yerler.AddRange(Yerler);
                PositionNo = ayni.PositionNo;
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // Example: mark 3 with sizes [10, 180, 250] prints L3 PL10x180x250.
                return "L" + PositionNo + " PL" + ebat[0] + "x" + ebat[1] + "x" + ebat[2];
            }
        }


        #endregion


        #region Üç Boyutlu Çizimler
        /// <summary>
        /// Tek Uzay aski cizer
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TekUzayAsikCiz(UzayAsikCizBil UzayAsik, CizimBlok blk, CizimOps o)
        {
        }






        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UzayAsikYuzeyCiz(UzayAsikCizBil UzayAsik, int Bakis, Kamera cam, CizimBlok blk, CizimOps o)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MakasPlanCiz(AllEntityCollections d, CizimOps o, List<MakasCbkBil> cbkbil, double OlPlan, bool UzayAsik)
        {
        }

        /// <summary>
        /// The nodes along the members of frms picked by OnemSiraSira (in its order; all when
        /// null) on the sheet (unscaled), in order from each one's start: its ends and the ends of
        /// the other members of frms that lie on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Vec2>[] TrussFrameNodePoints(IList<Frame> frms, List<int> OnemSiraSira, Kamera cam)
        {
            // An index in OnemSiraSira outside frms throws, and an empty list yields no node
            // lists.
            IEnumerable<Frame> secilen = OnemSiraSira == null ? frms : OnemSiraSira.Select(i => frms[i]);
            return secilen.Select(f =>
            {
                // For member f, t is a point's distance along its axis from DrawStart. An end is
                // kept when t lies from -tol to length+tol and the end is less than tol off the
                // axis, so ends a hair past either end still count.
                Vector3d x = (f.DrawEnd - f.DrawStart).Normalize();
                double boy = f.DrawStart.DistanceTo(f.DrawEnd);
                // Every end of every member in frms is tested, f's own included, so each list
                // starts and ends at f's ends. Example: a chord from 0 to 6000, with other members
                // ending at 2000, 2000 and 4000, gives t 0, 2000, 2000, 4000, 6000; the repeated
                // 2000 is dropped, leaving four points.
                return frms.SelectMany(d => new[] { d.DrawStart, d.DrawEnd })
                    .Select(p => (p, t: Vector3d.Dot(p - f.DrawStart, x)))
                    .Where(n => n.t > -MeasurementTolerance && n.t < boy + MeasurementTolerance && (n.p - f.DrawStart - x * n.t).Length < MeasurementTolerance)
                    .OrderBy(n => n.t).Select(n => cam.Model2PaperP(n.p))
                    .Aggregate(new List<Vec2>(), (l, p) => { if (l.Count == 0 || l[l.Count - 1].Uzaklik(p) > MeasurementTolerance) l.Add(p); return l; });
            }).ToArray();
        }

        /// <summary>
        /// On a truss's drawing (the block its members are drawn in, with their groups): the chain
        /// of the bottom chord's nodes dimensioned under it, and each node plate's mark (alike
        /// plates one mark) by it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MakasDetayCiz(Truss makas, CizimBlok blk, CizimOps o)
        {
            // The truss is keyed on its own rather than with alike ones, so the drawing follows
            // this truss only. The block's current entity count is passed as StartEntMak.
            MakCapCizBil bil = new MakCapCizBil(new MakasCaprazKarsiBil(makas), blk.Olcek, blk.AEC.Entities.Count);
            // The camera's sheet against the block's: the members' drawn axes.
            CizimBlok.FrameCizBil ilk = blk.Frames.FirstOrDefault(f => bil.Beams.Any(b => b.frame == f.YapElm));
            // None of the block's drawn members belongs to this truss, so nothing is added.
            if (ilk == null) return;
            MakasCbkBil ilkCbk = bil.Beams.First(b => b.frame == ilk.YapElm);
            // kay shifts the camera's sheet so that the first matched member's scaled axis start
            // meets that member's axis start in the block. Every node and plate mark gets the same
            // shift.
            Vec2 kay = ilk.Eksen[0] - new Vec2(ilkCbk.FrmCizimLine[0], ilkCbk.FrmCizimLine[1]);

            List<Frame> uyeler = bil.Beams.Select(b => b.frame).ToList();
            // Indices of the bottom chord members in Beams; uyeler is in the same order, so they
            // index it too. With no bottom chord the list is empty rather than null, so no nodes
            // and no dimensions follow.
            List<int> alt = bil.Beams.Select((b, i) => b.AltBaslik ? i : -1).Where(i => i >= 0).ToList();
            // The camera's sheet is in model units: on the block at its scale by the model's
            // length unit (mm when the members have no structure).
            double m = blk.Olcek * (uyeler[0].Structure?.LengthScale ?? 0.001);
            // Nodes from all bottom chord members are joined and sorted by X, and neighbours
            // closer than the tolerance at block scale are merged, so a node shared by two chord
            // members appears once. Example: chords 0–3000 and 3000–6000 give 0, 3000, 3000, 6000,
            // then 0, 3000, 6000, and two dimensions.
            List<Vec2> dugum = TrussFrameNodePoints(uyeler, alt, bil.Camera).SelectMany(l => l).Select(p => p * m + kay)
                .OrderBy(p => p.X).Aggregate(new List<Vec2>(), (l, p) => { if (l.Count == 0 || l[l.Count - 1].Uzaklik(p) > MeasurementTolerance * blk.Olcek) l.Add(p); return l; });
            if (dugum.Count > 1)
            {
                // The chain sits OlcuCizUzak below the lowest of the existing dimension lines and
                // the Y of the block's first bounds corner, so it clears what is already drawn
                // there.
                double y = blk.AEC.Entities.OfType<Dimension>().Select(d => d.LinePosition.Y).Append(blk.CalcBounds()[0].Y).Min() - o.OlcuCizUzak;
                // Each dimension runs from one node to the next, with its line held at y.
                for (int i = 1; i < dugum.Count; i++)
                    GenelCizim.OlcuEkle(blk.AEC, dugum[i - 1], dugum[i], new Vec2(dugum[i - 1].X, y), blk.Olcek, o);
            }

            double h = o.ds.txtKucuk.Height;
            foreach (MakasLevhBil lev in bil.SeparatePlates)
                foreach (Vec2 yer in lev.Yerler)
                {
                    // Each plate place gets its mark one text height to the right of and above its
                    // point. Merged plates print the same L number at each of their places.
                    Text t = blk.AEC.AddText(yer + kay + new Vec2(h, h), "L" + lev.PositionNo);
                    t.Height = (float)h;
                    t.TextStyle = o.ds.txtKucuk;
                    t.Just = Text.Justify.BottomLeft;
                    t.Layer = o.ds.LayTxt;
                }
        }

        class PurlinConnection
        {
            /// <summary>
            /// The angle member: AngleFrame for a single angle, AngleFrameI for a double angle;
            /// conn keeps the connection itself.
            /// </summary>
            internal Frame angelframe;
            internal List<Frame> AllFrms;
            internal DetailBase conn;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private PurlinConnection(PurlinConnectionAngle conn)
            {
                angelframe = conn.AngleFrame;
                AllFrms = conn.AllFrames;
                this.conn = conn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private PurlinConnection(PurlinConnectionDoubleAngle conn)
            {
                angelframe = conn.AngleFrameI;
                AllFrms = conn.AllFrames;
                this.conn = conn;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<PurlinConnection> PrlnConns(System.Collections.Generic.IList<DetailBase> conns)
            {
                return null;
            }
        }
        class ProKaynakCizim
        {
            internal List<KaynakCizim> Kenar;

            /// <summary>
            /// Köşeye ucdan çizileck kaynak
            /// </summary>
            internal KaynakCizim UcKaynak;
            internal int BasIcerde;


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<KaynakCizim> ButunKaynaklar(bool AtamaYapilmamisKaynaklariGonderme)
            {
                return null;
            }


            internal bool UcVar { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ProKaynakCizim(List<KaynakCizim> Kenar, int BasIcerde)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }


            /// <summary>
            /// Kaynakta Cevirme işlemi
            /// </summary>
            internal class KaynakCizim
            {

                #region Farklı çizimler için kullanılan property
                #region Toleranslar
                /// <summary>
                /// Diğer kaynak çizgisi ile arası ne kadar olacak + tarafı
                /// </summary>
                double tolp;

                /// <summary>
                /// Diğer kaynak çizgisi ile arası ne kadar olacak - tarafı
                /// </summary>
                double toln;



                /// <summary>
                /// Çizim kalınlığı
                /// </summary>
                double tol;

                #region Ek kaynaklar
                /// <summary>
                /// Kaynağın birinci köşesinden +10 * tKay kadar eklenerek kare çizilecek
                /// Bunu birinci kaynak için yap
                /// </summary>
                internal double tKay;

                /// <summary>
                ///Lonca köşelerinde tam oturma için kullanılıyor
                /// </summary>
                internal int KaySa;


                internal Weld weld;
                #endregion
                #endregion

                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal KaynakCizim(Vec2 P1, Vec2 P2, double tol)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal double Kapsar(Vec2 kayP1, Vec2 kayP2)
                {
                    return 0;


                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void Ekle(float t, Weld weld)
                {

                }

                /// <summary>
                /// İki kaynakın tipi aynı mı
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool TipAyni(Weld weld)
                {
                    return true;

                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }






                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void Cevir(Vec2 CevirNok, Vec2 CevirVek)
                {

                }

                internal bool KaynakYok { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }


            }




        }

        #endregion



    }



}
