using System;
using System.Collections.Generic;
using System.Linq;

using Genel;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StaProperties;
using c = ZENTEZO.FiniteElements.Convert;

namespace Metraj
{
    public static partial class MetrajBA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void KatBetonKalipMetraji(Structure yapi, out double BetonHacim, out double KalipYuzey)
        {
            // Running total over every column and beam; each frame adds its own volume.
            BetonHacim = 0;
            var MCemberSec = new List<Cemberler.ModelCemberSec>();
            // One buffer reused for every frame; it only ever holds the current frame's node
            // heights.
            List<double> ZAll = new List<double>(1024);

            foreach (var fr in yapi.StructuralElements)
                if (fr is Frame f)
                    if (f.FrameProperties is RcColumn || f.FrameProperties is RcBeam)
                    {
                        // The BAMetrObj constructor sets this for beams whose start and end differ
                        // in plan, so only those beams go into MCemberSec.
                        bool bl = false;
                        ZAll.AddRange(c.ConvVec3(f.Nodes).Select(x => x.Z));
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
        }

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
                var Sec = frm.FrameProperties;
                List<Vec2> CevreTanim = new List<Vec2>();
                Vec2 Cap;
                // Columns become one piece built from the plan outline and the two end nodes.
                // Beams are sliced by height.
                if (Sec is RcColumn rc)
                {
                    Cap = rc.Dim();
                    Cap = Cap.Collapse(.001);
                    // Closed rectangle centred on the column axis; the first corner repeats to
                    // close it. For a 0.3 x 0.5 section the corners are (-0.15,-0.25),
                    // (-0.15,0.25), (0.15,0.25), (0.15,-0.25).
                    CevreTanim.Add(new Vec2(-Cap.X / 2, -Cap.Y / 2));
                    CevreTanim.Add(new Vec2(-Cap.X / 2, Cap.Y / 2));
                    CevreTanim.Add(new Vec2(Cap.X / 2, Cap.Y / 2));
                    CevreTanim.Add(new Vec2(Cap.X / 2, -Cap.Y / 2));
                    CevreTanim.Add(new Vec2(-Cap.X / 2, -Cap.Y / 2));
                    var CevreGit = CevreTanim.Cyclic().Convert(x => UnsafeMetrVec.ToUnsafe(x));

                    // When both restraint values of the start node equal Vec2.I, this end has no
                    // plan point (null). The end node below follows the same rule.
                    Vec2 NokktAlt = Vec2.I == frm.NodeStart[0].DisplacementRestraint(0) && Vec2.I == frm.NodeStart[0].DisplacementRestraint(1) ? null : UnsafeMetrVec.ToUnsafe(frm.NodeStart[0].Point2D());
                    Vec2 NokktUst = Vec2.I == frm.NodeEnd[0].DisplacementRestraint(0) && Vec2.I == frm.NodeEnd[0].DisplacementRestraint(1) ? null : UnsafeMetrVec.ToUnsafe(frm.NodeEnd[0].Point2D());

                    void Ekle(Vec2 NokAlt, double ZAlt, Vec2 NokUst, double ZUst, BAParca.KalipTip KalTip)
                    {
                        // Adds a piece only when both NE checks pass and the two points do not
                        // compare equal under Metr.EQ.
                        if (!UnsafeMetrVec.NE(NokAlt, NokUst) || !Metr.NE(ZAlt, ZUst))
                            return;
                        if (Metr.EQ(NokAlt, NokUst))
                            return;
                        Parcalar.Add(new BAParca(CevreGit, NokAlt, ZAlt, ZUst, KalTip));
                    }
                    // Perimeter formwork is counted only when a column design exists and its first
                    // design has Solve set. Otherwise the piece gets None.
                    var KalipT = frm.FrameDesign is RcColumnDesign des && des.HasDesigns && des.Designs[0].Solve ? BAParca.KalipTip.Cevre : BAParca.KalipTip.None;
                    // The first branch uses both node points. The other two branches handle one
                    // null end by pairing the other end with the first outline point.
                    if (!Metr.NE(NokktAlt, NokktUst))
                        Ekle(NokktAlt, frm.NodeStart[0].Z, NokktUst, frm.NodeEnd[0].Z, KalipT);
                    else if (NokktAlt == null)
                        Ekle(NokktUst, frm.NodeEnd[0].Z, CevreGit[0], frm.NodeStart[0].Z, KalipT);
                    else
                        Ekle(NokktAlt, frm.NodeStart[0].Z, CevreGit[0], frm.NodeEnd[0].Z, KalipT);
                }
                else if (Sec is RcBeam rb)
                {
                    Cap = rb.Dim();
                    Cap = Cap.Collapse(.001);
                    // The beam outline starts at the start node (x = 0) and runs Cap.X along the
                    // axis, centred across Y. For 0.25 x 0.6 the corners are (0,-0.3),
                    // (0.25,-0.3), (0.25,0.3), (0,0.3).
                    CevreTanim.Add(new Vec2(0, -Cap.Y / 2));
                    CevreTanim.Add(new Vec2(Cap.X, -Cap.Y / 2));
                    CevreTanim.Add(new Vec2(Cap.X, Cap.Y / 2));
                    CevreTanim.Add(new Vec2(0, Cap.Y / 2));
                    CevreTanim.Add(new Vec2(0, -Cap.Y / 2));
                    var CevreGit = CevreTanim.Cyclic().Convert(x => UnsafeMetrVec.ToUnsafe(x));
                    Parcalar = Parcala(new List<List<Vec2>> { CevreGit }, frm.NodeStart[0].Point2D(), frm.NodeStart[0].Z, frm.NodeEnd[0].Point2D(), frm.NodeEnd[0].Z, ZAll);
                    // A beam whose ends differ in plan is reported through EgikVar.
                    if (!Metr.EQ(frm.NodeStart[0].Point2D(), frm.NodeEnd[0].Point2D()))
                        EgikVar = true;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static List<BAParca> Parcala(List<List<Vec2>> Cevre, Vec2 NokAlt, double ZAlt, Vec2 NokUst, double ZUst, List<double> ZAll)
            {
                return null;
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

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal BAParca(List<Vec2> CevreTanim, Vec2 TanimNok, double ZAlt, double ZUst, KalipTip KalTip) { }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                internal Vec2 OrtaNok() { return null; }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override string ToString() { return null; }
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
            protected TemKarsBil(double ZAlt, double ZUst, TemelOzellik Ozellik, object Fnd) { }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual List<Vec2> Cevre() { return null; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool AralikGecerli(double ZAlt, double ZUst) { return true; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public double GetVolume() { return 0; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static float TemelBetonBirimAgirlik(Structure yapi)
            {
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static List<TemKarsBil> TemelParcalari(Structure yapi, out List<double> ZOnem)
            {
                ZOnem = null;
                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void TemelBetonKalipMetraji(Structure yapi, out double TemelHacim, out double TemelKalip)
            {
                // ZOnem comes from this first call, and the parts list comes from the second call.
                TemelParcalari(yapi, out var ZOnem);
                TemelBetonKalipMetraji(TemelParcalari(yapi, out _), ZOnem, out TemelHacim, out TemelKalip);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void TemelBetonKalipMetraji(List<TemKarsBil> TemBil, List<double> ZOnem, out double TemelHacim, out double TemelKalip)
            {
                TemelHacim = 0;
                TemelKalip = 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void EgimliTemelEkle(Vec2 AltBas, Vec2 AltSon, Vec2 UstBas, Vec2 UstSon, List<double> ZOnem, ref int Mem, double BAlt, double BUst, double H, List<TemKarsBil> TemBil, bool TekilTemel, object Fnd) { }
        }
    }
}
