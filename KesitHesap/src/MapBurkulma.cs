/*
 * Declares two Savable result maps built from a DesignMap: one groups frames into buckling
 * segments, the other into deflection checks. On the buckling side, MapBurkulma keeps a list of
 * BurkParca segments. Each segment holds an ordered list of IcParca pieces and links to its
 * neighbours through Prev and Next. Each piece records its restraints as TutOzellik flag sets, one
 * per end and axis. Sirali carries the ordered frame chains that start from a base frame, and
 * NodeKolTut keeps per-node column lists. On the deflection side, MapSehim keeps SehimBirl groups,
 * each pairing its frames with finite-element numbers, end reactions and per-combination results.
 */
using nDocument;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;
using SonluEleman;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;

namespace KesitHesap
{
    public class MapBurkulma : Savable
    {
        /// <summary>
        /// Buckling segments held by this map; the same element type is what both Karsilik
        /// overloads in this file declare as their return type.
        /// </summary>
        internal List<BurkParca> BurkulmaParcalari;
        internal static string Localize(string tr)
        {
            return null;
        }


        internal static string Localize(string tr, string en)
        {
            return null;
        }


        public MapBurkulma(DesignMap designMap)
        {

        }

        /// <summary>
        /// Receives the collection to fill (BurkulmaParcalari) as a parameter beside the ordered
        /// pieces, the per-node column data, a combination holder and the floors, so it is static
        /// and touches no instance state.
        /// </summary>
        private static void BurkBoyBelirle(List<BurkParca.IcParca> SiraParcalari, Frame frmBase, List<NodeKolTut>
            KolTutar, List<BurkParca> BurkulmaParcalari, DesignMap designMap, CombHolder BurkBasKontCmb, IEnumerable<Floor> YapiFloors)
        {
        }

        internal List<BurkParca> Karsilik(DesignMap.MapFrame desfrm, Vector3d KesmeKuvYon)
        {
            return null;
        }


        /// <summary>
        /// Pairs a base frame with an ordered frame list (Sira), either found from sets of frames
        /// or handed in ready-made.
        /// </summary>
        internal class Sirali
        {
            internal List<Frame> Sira;
            internal Frame frmBase;

            /// <summary>
            /// Stores frmBase first and then fills Sira from SiraliBul. The Eklendi set is passed
            /// through by reference, so any frames SiraliBul records there stay visible to the
            /// caller and to later Sirali built with the same set.
            /// </summary>
            internal Sirali(Frame frmBase, HashSet<Frame> DesignFramesAll, HashSet<Frame> Eklendi)
            {
                this.frmBase = frmBase;
                Sira = SiraliBul(frmBase, DesignFramesAll, Eklendi);
            }
            /// <summary>
            /// Keeps the caller's list object itself, since assigning a List copies only the
            /// reference; later changes the caller makes to that list show up in Sira.
            /// </summary>
            internal Sirali(Frame frmBase, List<Frame> Sira)
            {
                this.frmBase = frmBase;
                this.Sira = Sira;
            }



            internal List<Frame> SiraOzel(Vector3d YonIstek)
            {
                return null;
            }
            internal List<FrameFE> FeFrames()
            {
                return null;
            }

            public override string ToString()
            {
                return null;
            }

            private static List<Frame> SiraliBul(Frame Ana, HashSet<Frame> DesignFramesAll, HashSet<Frame> Eklendi)
            {
                return null;
            }
        }

        /// <summary>
        /// One buckling segment: an ordered list of IcParca pieces plus links to the neighbouring
        /// segments, so a chain of segments can be walked in both directions.
        /// </summary>
        internal class BurkParca : Savable
        {
            /// <summary>
            /// Pieces of this segment in order; each carries its own end restraint flags for both
            /// axes.
            /// </summary>
            internal List<IcParca> Parcalar;
            internal const double LCRNOTCALCULATED = 1e300;
            internal const double DOSEMETARAFINDANTUTULU = 0.1000009031900000;
            /// <summary>
            /// Neighbouring segments; both are also handed to FEBurk, so neighbours take part in
            /// building the segment's model.
            /// </summary>
            internal BurkParca Prev, Next;

            internal BurkParca(Vector3d KesmeKuvYon)
            {
            }
            public override string ToString()
            {
                return null;
            }

            internal bool CekmeParcasi
            {
                get
                {
                    return true;
                }
            }
            internal bool DosemeTutar_M2
            {
                get
                {
                    return true;
                }
            }
            internal bool DosemeTutar_M3
            {
                get
                {
                    return true;
                }
            }

            internal bool KolonTutar_M2
            {
                get
                {
                    return true;
                }
            }
            internal bool KolonTutar_M3
            {
                get
                {
                    return true;
                }
            }

            internal byte BurkM2CokParBasCub
            {
                get
                {
                    return 0;
                }
            }
            internal byte BurkM3CokParBasCub
            {
                get
                {
                    return 0;
                }
            }
            /// <summary>
            /// Takes the pieces, direction vectors, end-release and end-restraint switches, the
            /// neighbouring segments and a starting eigenvalue guess. It returns an FEModel and
            /// reports back through the out parameters AnalBuckling and AnalizSurec. TabYayBil is
            /// passed by ref, so the caller's table variable can be replaced.
            /// </summary>
            private static FEModel FEBurk(List<IcParca> Parcalar, Vector3d TutYon, Vector3d MomDir, Vector3d SifirNok, Vector3d Up,
                bool BasMaf, bool SonMaf, bool BasTut, bool SonTut,
                 BurkParca Prev, BurkParca Next, double LamdaIlkTahmin, SectionContainer SectForTutKabul,
                 out AnalBuckling AnalBuckling, DocBase dbase, ref DocObject.Table TabYayBil, out byte AnalizSurec)
            {
                // C# requires every out parameter to be assigned before the method returns, so
                // both are set here.
                AnalBuckling = null; AnalizSurec = 0;
                return null;
            }

            private double NCrBelirle(SectionContainer sect4NonFECalc, double EMaterial4Limit, DocBase dbase)
            {
                return 0;
            }


            private static double IDuzlem(Frame frm, SectionContainer sect, Vector3d MomDir)
            {
                return 0;
            }

            /// <summary>
            /// Two overloads: one works from a single frame, a node and a frame length. The other
            /// works from a node with a buckling and a moment direction, a set of frames to
            /// exclude, and two parallel lists (FrameYay with FrameYayKat) plus a flag.
            /// </summary>
            private static double YayDonme(Frame frm, NodeSt Node, Vector3d MomDir, double LFrm)
            {
                return 0;
            }
            private static double YayDonme(NodeSt Node, Vector3d BurkDir, Vector3d MomDir, HashSet<Frame> FramesExclude,
                List<Frame> FrameYay, List<double> FrameYayKat, bool DevamYayiKabul)
            {
                return 0;
            }
            private Frame sect4NonFECalc()
            {
                return null;
            }

            internal void LCrHesapla()
            {
            }
            internal void LCrGoster(DocBase dbase)
            {
            }
            /// <summary>
            /// A single frame piece inside a segment, carrying the frame and its restraint state at
            /// both ends for both axes.
            /// </summary>
            internal class IcParca : Savable
            {
                /// <summary>
                /// Marked NonSerialized, so any serializer that honours the attribute does not
                /// write the frame reference, and it holds null after loading until set again.
                /// </summary>
                [NonSerialized]
                internal Frame Frame;
                [NonSerialized]
                double[] izd0izd1;
                internal float[] StrtGPUz;
                /// <summary>
                /// Four separate flag sets, so a bit set in one of them says nothing about the
                /// other three; each is a bitwise combination of TutOzellik members.
                /// </summary>
                internal TutOzellik TutNd0_m2, TutNd1_m2, TutNd0_m3, TutNd1_m3;
                internal const double YonTutar = 0.7;
                /// <summary>
                /// Each named member occupies its own single bit, from bit 0 up to bit 15, so
                /// members combine with | and are tested with &amp; or HasFlag; None (0) means no
                /// bit is set.
                /// </summary>
                [Flags]
                internal enum TutOzellik
                {
                    None = 0,
                    Tutulu = 0b00000000000000000000000000000001,
                    KullaniciTut = 0b00000000000000000000000000000010,
                    KullaniciTutIptal = 0b00000000000000000000000000000100,
                    DosemeTut = 0b00000000000000000000000000001000,
                    CekmeParcasi = 0b00000000000000000000000000010000,
                    CekmeParcasiOnce = 0b00000000000000000000000000100000,
                    CekmeParcasiSonra = 0b00000000000000000000000001000000,
                    KolonTutar = 0b00000000000000000000000010000000,
                    CokParBC = 0b00000000000000000000000100000000,
                    ForceTest = 0b00000000000000000000001000000000,
                    Mesnet = 0b00000000000000000000010000000000,
                    Diyaf = 0b00000000000000000000100000000000,
                    CaprazTamDiaTutIptal = 0b00000000000000000001000000000000,
                    PerdeyeBagli = 0b00000000000000000010000000000000,
                    YandanBagliElmYok = 0b00000000000000000100000000000000,
                    CaprazAyakKosulu = 0b00000000000000001000000000000000,

                };

                internal bool CekmeParcasi
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }
                internal bool DosemeTutar_M2
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }
                internal bool DosemeTutar_M3
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }
                internal bool CekmeParcasiOnce
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }
                internal bool CekmeParcasiSonra
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }
                internal bool BurkM2CokParBasCub
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }
                internal bool BurkM3CokParBasCub
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }

                internal bool KolonTutar_M2
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }
                internal bool KolonTutar_M3
                {
                    get
                    {
                        return true;
                    }
                    set
                    {
                    }
                }
                /// <summary>
                /// Overload pair keyed by a byte axis selector (M2M3). The overloads below instead
                /// take a direction, a section and an optional neighbouring segment, which defaults
                /// to null when omitted.
                /// </summary>
                internal bool TutNd0Ax(byte M2M3)
                {
                    return true;
                }
                internal bool TutNd1Ax(byte M2M3)
                {
                    return true;
                }
                internal bool TutNd0Ax(Vector3d TutYon, SectionContainer SectForTutKabul, BurkParca ChkPrev = null)
                {
                    return true;
                }

                internal bool TutNd1Ax(Vector3d TutYon, SectionContainer SectForTutKabul, BurkParca ChkNxt = null)
                {
                    return true;
                }

                const float
                    BuckTanUzak = 0.4f;

                internal bool TamMesnetli
                {
                    get
                    {
                        return true;
                    }
                }
                short ozellik;
                internal Vector3d Dir
                {
                    get
                    {
                        return default(Vector3d);
                    }
                }

                internal double Izd0
                {
                    get
                    {
                        return 0;
                    }
                }
                internal double Izd1
                {
                    get
                    {
                        return 0;
                    }
                }
                /// <summary>
                /// Builds a piece from its first node, its frame and that node's distance from the
                /// frame start, given as a float.
                /// </summary>
                internal IcParca(NodeSt Node0, Frame Frame, float Node0FrmStrtUzak)
                {
                }
                private void dirizdata()
                {
                }

                /// <summary>
                /// TutAta has five overloads, each taking a different source of restraint: a floor,
                /// a tension-member flag with the pieces before and after, per-node column data, a
                /// group object, or the second node with the linked node lists of both ends.
                /// </summary>
                internal bool TutAta(Floor doseme)
                {
                    return true;
                }


                internal void TutAta(bool CekmeCubugu, IcParca Once, IcParca Sonra)
                {
                }
                internal void TutAta(List<NodeKolTut> KolTutar)
                {
                }
                internal void TutAta(MapSpecialCalc.MapCokParBasCubugu grp)
                {
                }
                internal void TutAtaMenuBil()
                {
                }
                internal void TutAta(NodeSt Node1, float Node1FrmStrtUzak, List<NodeSt> Linked0, List<NodeSt> Linked1)
                {
                }
                internal static List<NodeSt> Linked(NodeSt Node1)
                {
                    return null;
                }
                /// <summary>
                /// Override of the Savable save and load hooks.
                /// </summary>
                protected override void OnSaving()
                {
                }
                protected override void ObjectSaved()
                {
                }
                protected override void ObjectCreated()
                {
                }

                public override string ToString()
                {
                    return null;
                }

                int[] SaveDesNo;
            }


        }

        /// <summary>
        /// Per-node holder pairing a list of column frames with a parallel list of float values and
        /// an int array.
        /// </summary>
        internal class NodeKolTut
        {
            /// <summary>
            /// Not written by serializers that honour NonSerialized, so Columns is null after
            /// loading until rebuilt.
            /// </summary>
            [NonSerialized]
            internal List<Frame> Columns;
            internal List<float> TutAta;
            internal int[] SortedDN;

            internal NodeKolTut(NodeSt nd)
            {
            }

            public override string ToString()
            {
                return null;
            }
        }
    }


    /// <summary>
    /// Map of deflection check groups built from a DesignMap.
    /// </summary>
    internal class MapSehim : Savable
    {
        internal List<SehimBirl> SehimParcalar;

        public MapSehim(DesignMap designMap)
        {
        }

        /// <summary>
        /// Takes the frames, their finite-element numbers and a deflection direction. Every result
        /// is returned through out arrays (reactions, point positions, FE nodes, release flags)
        /// rather than a return value.
        /// </summary>
        internal static void MesReakSira(List<ZENTEZO.Structures.StructureElements.Frames.Frame> Frames,
            List<int> FramFeNo, Vector3d SehimYon,
            out double[] MesReak, out ZENTEZO.Graphics.Vector3d[] NokYer,
            out ZENTEZO.FiniteElements.NodeFE[] nodes, out bool[] MafsalVar)
        {
            // All four out arrays are assigned here because C# requires each out parameter to be
            // set before returning.
            MesReak = null; NokYer = null; nodes = null; MafsalVar = null;
        }

        /// <summary>
        /// Two overloads look up the check groups either from a design-map frame or from a plain
        /// Frame.
        /// </summary>
        internal List<SehimBirl> Karsilik(DesignMap.MapFrame desfrm)
        {
            return null;
        }

        internal List<SehimBirl> Karsilik(Frame frm)
        {
            return null;
        }

        /// <summary>
        /// One deflection check group: its frames with their finite-element numbers, a cantilever
        /// flag, a left-support flag, two direction values and the two end reaction values.
        /// </summary>
        internal class SehimBirl : Savable
        {
            /// <summary>
            /// Frames and the cached result are marked NonSerialized, so after loading they stay
            /// null until rebuilt, while FrameFeNo and the scalar fields are kept.
            /// </summary>
            [NonSerialized]
            internal List<Frame> Frames;
            [NonSerialized]
            SehimSonuc sehson;
            internal List<int> FrameFeNo;
            internal bool Konsol;
            internal bool SolMesnet;
            internal double MainDir0;
            internal double MainDir1;
            /// <summary>
            /// The end reactions are held as float even though the constructor receives them as
            /// double.
            /// </summary>
            internal float MesReak0;
            internal float MesReak1;

            internal SehimBirl(List<Frame> Frames, List<int> FrameFeNo, Vector3d SehimYon,
                Vector3d Bas, Vector3d Son, bool Konsol, bool SolMesnet, double MesReak0, double MesReak1)
            {
            }
            private static void ChkPntKontEkle(List<double> ChkPnts, double val)
            {
            }
            /// <summary>
            /// Runs the check over the given combination list. ForDisplay and the YerdCarpan factor
            /// are passed in, and the outcome comes back as a SehimSonuc.
            /// </summary>
            internal SehimSonuc SehimKontrol(bool ForDisplay, List<CombEk> CombSEH, double YerdCarpan)
            {
                return null;
            }
            /// <summary>
            /// Result of one deflection check: one SonucKomb entry per combination, plus a length
            /// value.
            /// </summary>
            internal class SehimSonuc
            {
                internal List<SonucKomb> kmbson;
                internal double LSehimAcik;
                public SehimSonuc()
                {
                }
                /// <summary>
                /// Per-combination result holding the scaled deflection and collapse values, a
                /// safety factor, the limit and divisor used, and the combination it came from.
                /// </summary>
                internal class SonucKomb
                {
                    internal int mMaxYerd;
                    internal double SehimBuyutulmus;
                    internal double CokmeBuyutulmus;
                    internal double GuvKats;
                    internal bool mKalkma;
                    internal CombEk Comb;
                    internal double SehimIzin;
                    internal double SehimBolen;

                    internal bool TekYukleme
                    {
                        get
                        {
                            return true;
                        }
                    }
                    internal SonucKomb(double Sehim, double Cokme, CombEk cmb, double YerdCarpan)
                    {
                    }
                    /// <summary>
                    /// Parameters SehimIzin and SehimBolen share their names with fields of this
                    /// class, so inside the method the bare names mean the parameters unless this.
                    /// is used.
                    /// </summary>
                    internal void GuvenlikKatsayisiAta(double SehimIzin, double MaxYerdKont, double SehimBolen)
                    {
                    }

                    public override string ToString()
                    {
                        return null;
                    }
                }
            }
            protected override void OnSaving()
            {
            }
            protected override void CreateInnerdata()
            {
            }

            int[] SaveDesNo;

            public override string ToString()
            {
                return null;
            }

        }
    }
}
