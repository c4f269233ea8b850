using System;
using System.Collections.Generic;
using System.Linq;

using Genel;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;

namespace Metraj
{
    public static partial class MetrajBA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void KatBetonKalipMetraji(Structure yapi, out double BetonHacim, out double KalipYuzey)
        {
            // Running total over every column and beam; each frame adds its own volume.
            BetonHacim = 0;
            var MCemberSec = new List<Cemberler.ModelCemberSec>();
            // One buffer reused for every frame; it only ever holds the current frame's node
            // heights.
            List<double> ZAll = new List<double>(1024);

            foreach (var fr in yapi.Elements)
                if (fr is Frame f)
                    if (f is ConcreteColumn || f is ConcreteBeam)
                    {
                        // The BAMetrObj constructor sets this for beams whose start and end differ
                        // in plan, so only those beams go into MCemberSec.
                        bool bl = false;
                        ZAll.AddRange(new[] { f.StartPoint.Z, f.EndPoint.Z });
                        BetonHacim += new BAMetrObj(f, ZAll, ref bl).Hacim();
                        // Cleared after each frame so the next element is not sliced at this
                        // frame's heights.
                        ZAll.Clear();
                        if (bl)
                            MCemberSec.Add(new Cemberler.ModelCemberSec(f));
                    }
            // With no entries, KalipHesabi is not called and the formwork surface is zero.
            if (!MCemberSec.Any())
                KalipYuzey = 0;
            else
                KalipYuzey = Cemberler.KalipHesabi(MCemberSec);
            // The concrete walls: their outline less their openings (hole wires, the doors in
            // them) times their thickness, and formwork on both faces of that.
            foreach (var e in yapi.Elements)
                if (e is ShearWall || e is Wall)
                {
                    var perde = (ShapeElementBase)e;
                    double Alan = perde.Wires[0].GetArea() - perde.Wires.Skip(1).Sum(w => w.GetArea()) - perde.Openings.Sum(d => d.Wires[0].GetArea());
                    BetonHacim += Alan * ((perde as ShearWall)?.GetThickness() ?? perde.GetThickness());
                    KalipYuzey += 2 * Alan;
                }
            // In m3 and m2 from the model's length unit.
            BetonHacim *= Math.Pow(yapi.LengthScale, 3);
            KalipYuzey *= Math.Pow(yapi.LengthScale, 2);
        }

        /// <summary>
        /// Width and depth of the frame's section, as the take-off measures it.
        /// </summary>
        internal static Vec2 KesitBoyut(Frame frm) => BAMetrObj.Dim(frm);

        private partial class BAMetrObj
        {
            internal static double ZParca = 0.3;
            internal List<BAParca> Parcalar;
            /// <summary>
            /// Keeps the source frame as an untyped reference.
            /// </summary>
            internal object Eleman;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BAMetrObj(Frame frm, List<double> ZAll, ref bool EgikVar)
            {
                Eleman = frm;
                Parcalar = new List<BAParca>();
                List<Vec2> CevreTanim = new List<Vec2>();
                // Section width and depth, rounded to the millimetre.
                Vec2 Cap = Dim(frm);
                Cap = new Vec2(Math.Round(Cap.X, 3), Math.Round(Cap.Y, 3));
                Vec2 NokAlt = new Vec2(frm.StartPoint.X, frm.StartPoint.Y), NokUst = new Vec2(frm.EndPoint.X, frm.EndPoint.Y);
                // Columns become one piece built from the plan outline and the two end nodes.
                // Beams are sliced by height.
                if (frm is ConcreteColumn)
                {
                    // Closed rectangle centred on the column axis; the first corner repeats to
                    // close it. For a 0.3 x 0.5 section the corners are (-0.15,-0.25),
                    // (-0.15,0.25), (0.15,0.25), (0.15,-0.25).
                    CevreTanim.Add(new Vec2(-Cap.X / 2, -Cap.Y / 2));
                    CevreTanim.Add(new Vec2(-Cap.X / 2, Cap.Y / 2));
                    CevreTanim.Add(new Vec2(Cap.X / 2, Cap.Y / 2));
                    CevreTanim.Add(new Vec2(Cap.X / 2, -Cap.Y / 2));
                    CevreTanim.Add(new Vec2(-Cap.X / 2, -Cap.Y / 2));
                    // A column of no height adds no piece; its perimeter takes formwork.
                    double ZAlt = Math.Min(frm.StartPoint.Z, frm.EndPoint.Z), ZUst = Math.Max(frm.StartPoint.Z, frm.EndPoint.Z);
                    if (ZUst - ZAlt > 1e-3)
                        Parcalar.Add(new BAParca(CevreTanim, NokAlt, ZAlt, ZUst, BAParca.KalipTip.Cevre));
                }
                else if (frm is ConcreteBeam)
                {
                    // The beam outline starts at the start node (x = 0) and runs Cap.X along the
                    // axis, centred across Y. For 0.25 x 0.6 the corners are (0,-0.3),
                    // (0.25,-0.3), (0.25,0.3), (0,0.3).
                    CevreTanim.Add(new Vec2(0, -Cap.Y / 2));
                    CevreTanim.Add(new Vec2(Cap.X, -Cap.Y / 2));
                    CevreTanim.Add(new Vec2(Cap.X, Cap.Y / 2));
                    CevreTanim.Add(new Vec2(0, Cap.Y / 2));
                    CevreTanim.Add(new Vec2(0, -Cap.Y / 2));
                    Parcalar = Parcala(new List<List<Vec2>> { CevreTanim }, NokAlt, frm.StartPoint.Z, NokUst, frm.EndPoint.Z, ZAll);
                    // A beam whose ends differ in plan is reported through EgikVar.
                    if ((NokAlt - NokUst).Length > 1e-3)
                        EgikVar = true;
                }
            }

            /// <summary>
            /// Width and depth of the frame's section.
            /// </summary>
            internal static Vec2 Dim(Frame frm)
            {
                return frm.Section is RectangleSection r ? new Vec2(r.B, r.H) : new Vec2(frm.Section.Width, frm.Section.Height);
            }

            /// <summary>
            /// Concrete volume of the element: each piece's section area times its length.
            /// </summary>
            internal double Hacim()
            {
                return Parcalar.Sum(p => p.Alan() * p.Boy);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static List<BAParca> Parcala(List<List<Vec2>> Cevre, Vec2 NokAlt, double ZAlt, Vec2 NokUst, double ZUst, List<double> ZAll)
            {
                // The axis is cut at every height of ZAll that lies strictly between its ends;
                // a level beam is one piece.
                var t = new List<double> { 0, 1 };
                if (Math.Abs(ZUst - ZAlt) > 1e-3)
                    t.AddRange(ZAll.Select(z => (z - ZAlt) / (ZUst - ZAlt)).Where(x => x > 1e-6 && x < 1 - 1e-6));
                t = t.Distinct().OrderBy(x => x).ToList();
                double plan = (NokUst - NokAlt).Length, dz = ZUst - ZAlt;
                var res = new List<BAParca>();
                for (int i = 0; i + 1 < t.Count; i++)
                    foreach (var cevre in Cevre)
                        res.Add(new BAParca(cevre, NokAlt + (NokUst - NokAlt) * t[i], ZAlt + dz * t[i], ZAlt + dz * t[i + 1], BAParca.KalipTip.Bottom)
                        { Boy = Math.Sqrt(plan * plan + dz * dz) * (t[i + 1] - t[i]) });
                return res;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void TekrarParcala(List<double> ZAll) { }
            internal class BAParca
            {
                /// <summary>
                /// Height range of this piece, in the same units as the node Z values.
                /// </summary>
                internal double BottomZ, TopZ;
                internal KalipTip FormworkType;
                internal enum KalipTip { None, Cevre, Bottom }

                /// <summary>
                /// The section outline and the point it is placed at; the piece runs Boy along
                /// its axis (a column piece from BottomZ up to TopZ).
                /// </summary>
                internal List<Vec2> Cevre;
                internal Vec2 TanimNok;
                internal double Boy;

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal BAParca(List<Vec2> CevreTanim, Vec2 TanimNok, double ZAlt, double ZUst, KalipTip KalTip)
                {
                    Cevre = CevreTanim;
                    this.TanimNok = TanimNok;
                    BottomZ = ZAlt;
                    TopZ = ZUst;
                    Boy = ZUst - ZAlt;
                    FormworkType = KalTip;
                }

                /// <summary>
                /// Area of the closed outline (shoelace formula).
                /// </summary>
                internal double Alan()
                {
                    double a = 0;
                    for (int i = 0; i + 1 < Cevre.Count; i++)
                        a += Cevre[i].X * Cevre[i + 1].Y - Cevre[i + 1].X * Cevre[i].Y;
                    return Math.Abs(a) / 2;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal Vec2 OrtaNok() { return TanimNok; }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override string ToString() { return $"{FormworkType} {BottomZ}-{TopZ} {Boy}"; }
            }
        }
        public abstract class TemKarsBil
        {
            /// <summary>
            /// Values are distinct powers of two, so a foundation can carry several properties
            /// combined with bitwise OR.
            /// </summary>
            public enum TemelOzellik { KalipVar = 1, Tekil = 2, Surekli = 4, BagKiris = 8, Radye = 16 }
            public TemelOzellik Ozellik;
            public object Foundation;
            public double BottomZ;
            public double TopZ;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected TemKarsBil(double ZAlt, double ZUst, TemelOzellik Ozellik, object Fnd)
            {
                BottomZ = ZAlt;
                TopZ = ZUst;
                this.Ozellik = Ozellik;
                Foundation = Fnd;
            }

            protected TemKarsBil() { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual List<Vec2> Cevre() { return null; }

            /// <summary>
            /// The piece stands through the whole range between the two levels.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool AralikGecerli(double ZAlt, double ZUst) { return BottomZ <= ZAlt + 1e-9 && TopZ >= ZUst - 1e-9; }

            /// <summary>
            /// The outline's area times the piece's height.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public double GetVolume() { return Alan(Cevre()) * (TopZ - BottomZ); }

            /// <summary>
            /// Area (shoelace formula; signed: positive anticlockwise) of a plan outline, closed or not.
            /// </summary>
            static double Alan(List<Vec2> c) => Math.Abs(IsaretliAlan(c));
            static double IsaretliAlan(List<Vec2> c) => Enumerable.Range(0, c.Count).Sum(i => c[i].X * c[(i + 1) % c.Count].Y - c[(i + 1) % c.Count].X * c[i].Y) / 2;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static float TemelBetonBirimAgirlik(Structure yapi)
            {
                // The unit weight (kN/m3) of the footings' concrete: the first footing's, strip's
                // or mat slab's material, else the program's concrete.
                var Malzeme = yapi.Elements.Select(e => (e as FoundationSingle)?.Material ?? (e as FoundationContinuous)?.Material as FrameConcreteMaterial ?? (e as MatSlab)?.Material).FirstOrDefault(m => m != null);
                return Malzeme?.BirimHacimAgırlık ?? (float)FrameMaterial.ConcreteVolumeWeight;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static List<TemKarsBil> TemelParcalari(Structure yapi, out List<double> ZOnem)
            {
                // Each single footing's blocks (a box where it is not turned off the axes) and sloped part, each
                // strip's base (B wide, D2 high) and web above it (B0 wide, B where it has none, up
                // to D), each mat slab (its outline, Thickness down from it), each tie beam (B wide
                // along it, H up from it); ZOnem: their levels.
                var TemBil = new List<TemKarsBil>();
                foreach (var e in yapi.Elements)
                    if (e is FoundationSingle || e is FoundationContinuous)
                    {
                        foreach (var (Outline, Height) in (e as FoundationSingle)?.GetSegments() ?? ((FoundationContinuous)e).GetSegments())
                        {
                            double z = Outline[0].Z;
                            var Ozellik = (e is FoundationSingle ? TemelOzellik.Tekil : TemelOzellik.Surekli) | TemelOzellik.KalipVar;
                            if (e is FoundationContinuous && Math.Abs(Outline[1].Z - z) > 1e-6)
                            {
                                // A strip on a slope: EgimDilim level steps along it, each at the
                                // level of its middle.
                                Vec2 Nok(int a, int b, double t) => new Vec2(Outline[a].X + (Outline[b].X - Outline[a].X) * t, Outline[a].Y + (Outline[b].Y - Outline[a].Y) * t);
                                for (int i = 0; i < EgimDilim; i++)
                                {
                                    double t0 = (double)i / EgimDilim, t1 = (i + 1.0) / EgimDilim, zi = z + (Outline[1].Z - z) * (i + 0.5) / EgimDilim;
                                    TemBil.Add(new TemKarsBilPoligon(new List<Vec2> { Nok(0, 1, t0), Nok(0, 1, t1), Nok(3, 2, t1), Nok(3, 2, t0) }, zi, zi + Height, Ozellik, e));
                                }
                                continue;
                            }
                            TemBil.Add(e is FoundationSingle tek && tek.Rotation % 90 == 0
                                ? new TemKarsBilDikdortgen { Min = new Vec3(Outline.Min(p => p.X), Outline.Min(p => p.Y), z), Max = new Vec3(Outline.Max(p => p.X), Outline.Max(p => p.Y), z + Height), BottomZ = z, TopZ = z + Height, Ozellik = Ozellik, Foundation = e }
                                : new TemKarsBilPoligon(Outline.Select(p => new Vec2(p.X, p.Y)).ToList(), z, z + Height, Ozellik, e));
                        }
                        if (e is FoundationSingle tekil && tekil.GetSlope() is var (Alt, Ust))
                        {
                            // The sloped part: its bottom and top across their sides' middles.
                            Vec2 Orta(Vector3d a, Vector3d b) => new Vec2((a.X + b.X) / 2, (a.Y + b.Y) / 2);
                            int Mem = 0;
                            EgimliTemelEkle(Orta(Alt[0], Alt[3]), Orta(Alt[1], Alt[2]), Orta(Ust[0], Ust[3]), Orta(Ust[1], Ust[2]), new List<double> { Alt[0].Z }, ref Mem, (Alt[3] - Alt[0]).Length, (Ust[3] - Ust[0]).Length, Ust[0].Z - Alt[0].Z, TemBil, true, tekil);
                        }
                    }
                    else if (e is TieBeam bag)
                        TemBil.Add(new TemKarsBilPoligon(Serit(new Vec2(bag.Start.X, bag.Start.Y), new Vec2(bag.End.X, bag.End.Y), bag.B), bag.Start.Z, bag.Start.Z + bag.H, TemelOzellik.BagKiris | TemelOzellik.KalipVar, bag));
                    else if (e is MatSlab radye && radye.Bound != null)
                    {
                        var p = TemKarsBilPoligon.Yeni(radye);
                        p.TopZ = radye.Bound.GetPoints()[0].Z;
                        p.BottomZ = p.TopZ - radye.Thickness;
                        p.Ozellik = TemelOzellik.Radye | TemelOzellik.KalipVar;
                        p.Foundation = radye;
                        TemBil.Add(p);
                    }
                ZOnem = TemBil.SelectMany(t => new[] { t.BottomZ, t.TopZ }).Distinct().OrderBy(z => z).ToList();
                return TemBil;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void TemelBetonKalipMetraji(Structure yapi, out double TemelHacim, out double TemelKalip)
            {
                // ZOnem comes from this first call, and the parts list comes from the second call.
                TemelParcalari(yapi, out var ZOnem);
                TemelBetonKalipMetraji(TemelParcalari(yapi, out _), ZOnem, out TemelHacim, out TemelKalip);
                // In m3 and m2 from the model's length unit.
                TemelHacim *= Math.Pow(yapi.LengthScale, 3);
                TemelKalip *= Math.Pow(yapi.LengthScale, 2);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void TemelBetonKalipMetraji(List<TemKarsBil> TemBil, List<double> ZOnem, out double TemelHacim, out double TemelKalip)
            {
                TemelHacim = 0;
                TemelKalip = 0;
                // Level by level: the outlines of the pieces standing through the range joined
                // (where they overlap counted once, a slab's openings taken off) give the concrete,
                // their area times the range's height, and the formwork, the joined outline of the
                // pieces taking it times the height.
                for (int i = 0; i + 1 < ZOnem.Count; i++)
                {
                    var Aralik = TemBil.Where(t => t.AralikGecerli(ZOnem[i], ZOnem[i + 1])).ToList();
                    TemelHacim += Birlesim(Aralik).Sum(s => s.Alan()) / 1e6 * (ZOnem[i + 1] - ZOnem[i]);
                    TemelKalip += Birlesim(Aralik.Where(t => t.Ozellik.HasFlag(TemelOzellik.KalipVar))).Sum(s => s.SonucCevre()) * (ZOnem[i + 1] - ZOnem[i]);
                }
            }

            /// <summary>
            /// The pieces' outlines joined by AlanKesisim (each outline turned anticlockwise, its
            /// openings clockwise); their areas come in millionths of the unit squared.
            /// </summary>
            static List<AlanKesisim.SonucAlan> Birlesim(IEnumerable<TemKarsBil> Parcalar)
            {
                List<Vec2> Yonlu(List<Vec2> c, bool Disi) => (IsaretliAlan(c) > 0) == Disi ? c : Enumerable.Reverse(c).ToList();
                AlanKesisim.dlist = Parcalar.SelectMany(t => new[] { Yonlu(t.Cevre(), true) }.Concat(((t as TemKarsBilPoligon)?.Delikler ?? new List<List<Vec2>>()).Select(d => Yonlu(d, false)))).ToList();
                return new AlanKesisim().Calistir();
            }

            /// <summary>
            /// The plan outline b wide along the line from Bas to Son.
            /// </summary>
            static List<Vec2> Serit(Vec2 Bas, Vec2 Son, double b)
            {
                Vec2 n = new Vec2(Bas.Y - Son.Y, Son.X - Bas.X) / (Son - Bas).Length * (b / 2);
                return new List<Vec2> { Bas - n, Son - n, Son + n, Bas + n };
            }

            /// <summary>
            /// Slices a sloped block taken off level by level.
            /// </summary>
            internal static int EgimDilim = 10;

            /// <summary>
            /// Adds the sloped block standing on ZOnem[Mem] between its bottom (the line AltBas-AltSon,
            /// BAlt wide) and its top (UstBas-UstSon, BUst wide) H up, as EgimDilim level pieces, each
            /// with its outline at its middle height (the slope takes no formwork); their levels go
            /// into ZOnem after Mem, and Mem ends at the top.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void EgimliTemelEkle(Vec2 AltBas, Vec2 AltSon, Vec2 UstBas, Vec2 UstSon, List<double> ZOnem, ref int Mem, double BAlt, double BUst, double H, List<TemKarsBil> TemBil, bool TekilTemel, object Fnd)
            {
                for (int i = 0; i < EgimDilim; i++, Mem++)
                {
                    double t = (i + 0.5) / EgimDilim, b = BAlt + (BUst - BAlt) * t;
                    TemBil.Add(new TemKarsBilPoligon(Serit(AltBas + (UstBas - AltBas) * t, AltSon + (UstSon - AltSon) * t, b), ZOnem[Mem], ZOnem[Mem] + H / EgimDilim, TekilTemel ? TemelOzellik.Tekil : TemelOzellik.Surekli, Fnd));
                    ZOnem.Insert(Mem + 1, ZOnem[Mem] + H / EgimDilim);
                }
            }
        }
    }
}
