/*
 * Samples every design member's internal forces under each design load case along its length, runs
 * the member checks through the seismic check the settings choose, and then builds the connection
 * calculations. GenelKontrol drives one run in a fixed order: StatikTesir replaces LCaseRes with a
 * new StaticResultOrganiser, which reads the design load cases once, and then fills each member
 * piece's LoadRes list through AllLCaseTesir. After that come CubukKesitKontrol and
 * BirlesimKontrol. Connection code asks the organiser for a frame's forces at the end that lies in
 * the connection. The FrameToConn overloads all end in CubukBas and a per-frame cache of end
 * forces. In every force array, index i belongs to AllCases[i], so that list's order ties the
 * arrays together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.StructureElements;
using KesitHesap.Conn;
using Genel;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Serialization;
using ZENTEZO.Graphics;
using static KesitHesap.DesignMap;
using static KesitHesap.KesitKontrol.StaticResultOrganiser.ResultFrame;
using static KesitHesap.KesitKontrol.StaticResultOrganiser.ResultFrame.TasarimOzelDurum;
using Tesir = ZENTEZO.FiniteElements.Results.FrameResult;

namespace KesitHesap
{
    public class KesitKontrol : Savable
    {
        [NonSerialized]
        internal List<GenTasFonk.CubukCekmeAlani> CubukKesimleri;

        [NonSerialized]
        internal Dictionary<Frame, float> L1TekParcaBurkBoy;

        internal MapBurkulma MapBurk;

        internal MapSehim MapSeh;

        public bool FEBirlesimTahkiki;
        public bool TumBirlesimTahkiki;
        public bool ElemanTahkiki;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal KesitKontrol()
            : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
        }
        /// <summary>
        /// StatikTesir replaces this on each run, so its case list and its cached end forces belong
        /// to that run. AllLCaseTesir reads the case list through
        /// TasarYonet.Yonet().KesKont.LCaseRes, so that organiser must exist before any point is
        /// sampled.
        /// </summary>
        public StaticResultOrganiser LCaseRes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GenelKontrol()
        {
            // The members are checked whether or not the analysis gave results for every point;
            // those without results are marked and the message tells of them.
            bool tesirVar = StatikTesir();
            CubukKesitKontrol();
            // The result of CubukKesitKontrol is dropped here, so a failing member does not stop
            // the connection calculations from being built.
            BirlesimKontrol();
            // Null means every sampled point had results. Otherwise the caller gets a warning text
            // in the language DesignMap.Localize picks. Both checks have run by this point either
            // way.
            return tesirVar ? null : DesignMap.Localize("Bazı elemanlarda analiz sonucu yok: bu elemanlar yalnız kesit değerleriyle tasarlandı.", "Some members have no analysis results: they were designed by their section values only.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RamUyar()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Reads the forces of every load case at points along each design member, no more than
        /// NokAra apart; false when the analysis gave no results for some point.
        /// </summary>
        bool StatikTesir()
        {
            // A fresh organiser reads the structure's design load cases again and starts with an
            // empty end-force cache, so nothing from an earlier analysis is reused.
            LCaseRes = new StaticResultOrganiser();
            // Only the ResultPnt constructor sets this, and only ever to true. One point without
            // results anywhere is enough to make the method return false.
            bool uyari = false;
            // A design member can span several frame pieces. Each piece gets its own list of
            // points, with distances measured from that piece's own start.
            foreach (var mf in DesignMap.desmap.Frames)
                foreach (var a in mf.Frames)
                {
                    double L = a.Length;
                    // This is the number of intervals: the length divided by NokAra, rounded up,
                    // and never fewer than 2. For L = 1.0, ceil(3.33) gives 4 intervals, so points
                    // fall at 0, 0.25, 0.5, 0.75 and 1.0. For L = 0.4, ceil(1.33) is 2, which the
                    // floor keeps at 2, so there are 3 points. For L = 0 there are still 3 points,
                    // all at distance 0.
                    int n = Math.Max(2, (int)Math.Ceiling(L / StaticResultOrganiser.ResultFrame.NokAra));
                    // The list is replaced rather than appended to, so points from a previous run
                    // are dropped.
                    a.LoadRes = new List<ResultPnt>();
                    // i runs up to n inclusive, so both ends are sampled, at relative places 0 and
                    // 1, and the piece gets n + 1 points.
                    for (int i = 0; i <= n; i++)
                        a.LoadRes.Add(new ResultPnt(StaticResultOrganiser.ResultFrame.AllLCaseTesir(a.Frame, (double)i / n), L * i / n, a.Frame, ref uyari));
                }
            return !uyari;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void KestKontOncesi()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void BinaGeneliIslemler()
        {
        }

        /// <summary>
        /// Holds the load-case list that every force array is indexed by. It serves whole-case
        /// lookups by type and direction, and it gives connection code a frame's forces at the end
        /// lying in a connection.
        /// </summary>
        public class StaticResultOrganiser : Savable
        {
            [NonSerialized]
            private bool catlamisOluvar;
            [NonSerialized]
            private bool catlamisHareketlivar;
            [NonSerialized]
            private bool catlamisKarvar;
            [NonSerialized]
            private bool duseydepremvar;

            /// <summary>
            /// Keyed by frame. Each value holds two arrays: [0] has the forces at relative place 0
            /// and [1] those at relative place 1, one entry per AllCases slot. A null from
            /// AllLCaseTesir is cached as well, so it is not read again.
            /// </summary>
            [NonSerialized]
            private Dictionary<Frame, Tesir[][]> cubukbassontesir;

            /// <summary>
            /// The structure's load cases the design uses; a case's index here is its slot in the
            /// result arrays.
            /// </summary>
            [NonSerialized]
            private List<LoadCase> allcases;


            /// <summary>
            /// This returns the organiser's own list, not a copy. A caller that changes it also
            /// moves the slots that the force arrays depend on.
            /// </summary>
            public List<LoadCase> AllCases
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return allcases;
                }
            }

            public bool CatlamisOluYapildi
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            public bool CatlamisHareketliYapildi
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            public bool CatlamisKarYapildi
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            public bool DuseyDepremVar
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool YuklemeBos(LoadCase lcase)
            {
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void AsgnAllCases_Dead_Live()
            {
                // Keeps the load manager's LoadCase entries in the manager's order, leaving out
                // those typed NoDesign. With no load manager the result is an empty list rather
                // than null. Sampling then produces empty force arrays, and the Grouped lookups
                // return empty lists.
                allcases = DesignMap.desmap.Yapi.LoadManager?.LoadCases.OfType<LoadCase>().Where(c => c.CaseType != LoadCaseType.NoDesign).ToList() ?? new List<LoadCase>();
            }

            public LoadCase Dead
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // This is the first Dead case in AllCases order, or null when there is none.
                    return Grouped(LoadCaseType.Dead).FirstOrDefault();
                }
            }

            public LoadCase Live
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // This is the first Live case in AllCases order, or null when there is none.
                    return Grouped(LoadCaseType.Live).FirstOrDefault();
                }
            }

            public List<List<LoadCase>> GroupedCases
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public List<LoadCase> LiveCases
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Grouped(LoadCaseType.Live);
                }
            }

            public List<LoadCase> SnowCases
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Grouped(LoadCaseType.Snow);
                }
            }

            public List<LoadCase> SeismicCases
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Grouped(LoadCaseType.Quake);
                }
            }

            public List<LoadCase> WindCases
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Grouped(LoadCaseType.Wind);
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CombEk DeadLiveNew()
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<LoadCase> Grouped(LoadCaseType type)
            {
                // The list is always new and keeps the AllCases order. The constructor always sets
                // allcases, so when no case has the type the result is an empty list and no
                // exception is thrown.
                return AllCases.Where(c => c.CaseType == type).ToList();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<LoadCase> Grouped(LoadCaseType type, CaseDirection yon)
            {
                // The type filter is applied first, then the Direction must equal yon.
                return Grouped(type).Where(c => c.Direction == yon).ToList();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StaticResultOrganiser()
            {
                // The cache must exist before any FrameToConn call reaches CubukBasSonTesir.
                cubukbassontesir = new Dictionary<Frame, Tesir[][]>();
                // The case list is read only here, so the result slots stay lined up with it for
                // this organiser's whole life.
                AsgnAllCases_Dead_Live();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OzelDurumlar()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void ObjectCreated()
            {
            }

            /// <summary>
            /// The frame's forces under every load case at its start (Bas) or its end, read once.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Tesir[] CubukBasSonTesir(Frame cubuk, bool Bas)
            {
                // The first request for a frame reads both ends at once, so a later request for
                // the other end needs no FE lookup.
                if (!cubukbassontesir.TryGetValue(cubuk, out var t))
                    cubukbassontesir[cubuk] = t = new[] { ResultFrame.AllLCaseTesir(cubuk, 0), ResultFrame.AllLCaseTesir(cubuk, 1) };
                // Bas true picks index 0, the start; false picks index 1, the end.
                return t[Bas ? 0 : 1];
            }

            /// <summary>
            /// Whether the connection holds the frame's start: the end nearer the connection's
            /// other members.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool CubukBas(Frame stafrm, DetailBase cnn)
            {
                // These are the connection's other frames, with the given frame left out by
                // reference.
                var diger = cnn.ConnectionStructureElements.OfType<Frame>().Where(f => f != stafrm).ToArray();
                // With no other frame there is nothing to measure against, so the start is taken.
                if (diger.Length == 0) return true;
                // Gives the distance from p to the nearest other frame, each frame taken as a
                // segment. The projection t is clamped to 0..1. Example: for a segment from
                // (0,0,0) to (4,0,0) and p = (5,1,0), t = 20/16 = 1.25 is clamped to 1. The
                // closest point is then (4,0,0) and the distance is √2 ≈ 1.414.
                double Uzak(Vector3d p) => diger.Min(f =>
                {
                    var d = f.End - f.Start;
                    double t = Math.Max(0, Math.Min(1, (p - f.Start).Dot(d) / d.Dot(d)));
                    return (p - (f.Start + d * t)).Length;
                });
                // On a tie the start wins. Example: if the start is 0.5 from the nearest other
                // member and the end is 3.0, the start is the connected end.
                return Uzak(stafrm.Start) <= Uzak(stafrm.End);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CombHolder FrameToConn(Frame frm, DetailBase cnn)
            {
                // The shorter overloads throw away the outputs they don't expose. They all run
                // through the five-output overload, so the end lookup and the case reading are the
                // same in every one.
                return FrameToConn(frm, cnn, out _, out _, out _);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CombHolder FrameToConn(Frame frm, DetailBase cnn, out MapFrame desfrm)
            {
                return FrameToConn(frm, cnn, out desfrm, out _, out _);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CombHolder FrameToConn(Frame frm, DetailBase cnn, out MapFrame desfrm, out Tesir[] FrmConnectorForces)
            {
                return FrameToConn(frm, cnn, out desfrm, out FrmConnectorForces, out _);
            }

            /// <summary>
            /// The combinations a connection is checked under (EN 1990's, as the connection checks
            /// are EN 1993-1-8's), with the frame's forces under each load case at its end in the
            /// connection and that end's point.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CombHolder FrameToConn(Frame frm, DetailBase cnn, out MapFrame desfrm,
                out Tesir[] FrmConnectorForces, out Vector3d ForcePnt)
            {
                // This starts at 0. The inner call overwrites it with the chosen end's distance,
                // and that value decides which cached end is read.
                float StrtGpUzak = 0;
                FrmConnectorForces = FrameToConn(frm, cnn, out ForcePnt, ref StrtGpUzak, out NodeSt[] nodes);
                // nodes holds the single node at the chosen end, and that node is used to pick the
                // design member.
                desfrm = FindContainNode(frm, nodes);
                // The combinations depend only on the frame's design type, not on the connection.
                // NoDesign is used when the frame has no DesingTyper or its type is null.
                return TasarYonet.Yonet().TasarimKomb(true, frm.DesingTyper?.DesingType ?? FrameDesignType.NoDesign);
            }

            /// <summary>
            /// The design member that holds the frame and one of the nodes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static MapFrame FindContainNode(Frame frm, NodeSt[] nodes)
            {
                // Among the design members listed for the frame in DesFrm2Map, this prefers one
                // whose piece for this frame has NodeA or NodeB among the given nodes. Failing
                // that it falls back to the first one listed. It is null when the frame is not in
                // the map or its list is empty.
                return DesignMap.desmap.DesFrm2Map.TryGetValue(frm, out var l)
                    ? l.FirstOrDefault(m => m.Frames.Any(a => a.Frame == frm && (nodes.Contains(a.NodeA) || nodes.Contains(a.NodeB)))) ?? l.FirstOrDefault() : null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Tesir[] FrameToConn(Frame stafrm, DetailBase cnn, out Vector3d ForcePnt)
            {
                // This is a throwaway, needed only to satisfy the ref parameter.
                float StrtGpUzak = 0;
                return FrameToConn(stafrm, cnn, out ForcePnt, ref StrtGpUzak, out _);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Tesir[] FrameToConn(Frame stafrm, DetailBase cnn, out Vector3d ForcePnt, ref float StrtGpUzak,
                bool FromNearestEnd = false)
            {
                return FrameToConn(stafrm, cnn, out ForcePnt, ref StrtGpUzak, out _, FromNearestEnd);
            }

            /// <summary>
            /// The frame's end in the connection: its point, its distance (m) from the frame's start
            /// and its node.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FrameToConnOzellik(Frame stafrm, DetailBase cnn, out Vector3d ForcePnt,
                ref float StrtGpUzak, out NodeSt[] nodes, bool FromNearestEnd = false)
            {
                // The end is chosen from geometry alone, by comparing both ends against the
                // connection's other frames.
                bool bas = CubukBas(stafrm, cnn);
                ForcePnt = bas ? stafrm.Start : stafrm.End;
                // The start gives 0. The end gives the frame length times LengthScale, the same
                // scaling AllLCaseTesir applies before its FE lookup. Example: with a length of
                // 5000 and a scale of 0.001 the value is 5.0.
                StrtGpUzak = bas ? 0 : (float)(stafrm.Length * DesignMap.desmap.Yapi.LengthScale);
                nodes = new[] { bas ? stafrm.StartNode : stafrm.EndNode };
            }

            /// <summary>
            /// Same inputs as the static FrameToConnOzellik, plus the frame's forces under each
            /// load case at that end.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Tesir[] FrameToConn(Frame stafrm, DetailBase cnn, out Vector3d ForcePnt, ref float StrtGpUzak,
                out NodeSt[] nodes, bool FromNearestEnd = false)
            {
                FrameToConnOzellik(stafrm, cnn, out ForcePnt, ref StrtGpUzak, out nodes, FromNearestEnd);
                // The start is recognised by a distance of exactly 0. For a frame whose scaled
                // length is 0, both ends give 0 and the start's forces are read.
                return CubukBasSonTesir(stafrm, StrtGpUzak == 0);
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Tesir[] ForceFromFrameToNodes(Frame stafrm, NodeFE Kes1, NodeFE Kes2 = null)
            {
                return null;
            }


            public static class ResultFrame
            {
                /// <summary>
                /// Alt üst baştan belirli offset aralığı için ara değer bakmayacak.
                /// 6.01 : 5 mm
                /// </summary>
                internal const double BasSonOffset = 0.005;
                /// <summary>
                /// Aradaki iki nokta arasında 0.3 olduğundan 0.01 metreden önemli
                /// farklar olursa üst alt uç bakılmayan kısma kayabilir bir şekilde
                /// tasarım yapılmıyor. aradaki ile uçlar arasında 0.3 dan çok olmuyor sadece ara nokta var.
                /// küçük hesaplar için 0.1 ara da varmış gibi gözüküyor.
                /// </summary>
                internal const double NokAra = 0.3;
                [MethodImpl(MethodImplOptions.NoInlining)]
                /// <summary>
                /// The frame's forces under every design load case at a relative place on it (0
                /// start, 1 end), from the results of the structure's last analysis; null when the
                /// analysis gave none for the frame.
                /// </summary>
                public static Tesir[] AllLCaseTesir(Frame frame, double RelYerStaFrame)
                {
                    // The analysis model is in m, the structure in its own length unit.
                    double olcek = DesignMap.desmap.Yapi.LengthScale;
                    // The FE frame is looked up by its two end points, scaled into the analysis
                    // unit. The method returns null when no analysis has run yet or no FE frame
                    // matches.
                    var fe = DesignMap.desmap.Yapi.LastFEyapı?.FindFrame(frame.Start * olcek, frame.End * olcek);
                    if (fe == null) return null;
                    var ret = new List<Tesir>();
                    // There is one entry per case in AllCases order, so index i is AllCases[i].
                    // With no cases the result is an empty array, not null, and no warning
                    // follows.
                    foreach (var lcase in TasarYonet.Yonet().KesKont.LCaseRes.AllCases)
                    {
                        var kuv = fe.GetResult(lcase).CalculateForceAtRelativeDistance(RelYerStaFrame);
                        // A single missing case result makes the whole array null, so a caller
                        // never gets an array that is only partly filled.
                        if (kuv == null) return null;
                        // The FE model works in N and m, the checks in kN and m.
                        var t = new KesitHesap.Tesir(kuv);
                        // Only components 0 to 5 are divided. For example, 12500 N becomes 12.5 kN
                        // and 3000 N·m becomes 3.0 kN·m.
                        for (int i = 0; i < 6; i++) t[i] /= 1000;
                        ret.Add(t);
                    }
                    return ret.ToArray();
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static double FindRelativeDistance(Frame frame, NodeFE node)
                {
                    return 0;
                }

                /// <summary>
                /// One sampled place on a frame piece, with its forces under every design case.
                /// tesir is null when the analysis gave none at that place.
                /// </summary>
                public class ResultPnt : Savable
                {
                    [NonSerialized]
                    internal Tesir[] tesir;
                    /// <summary>
                    /// This is the distance from the piece's start as StatikTesir passed it, stored
                    /// as a float.
                    /// </summary>
                    internal float StrtGpUzak;
                    float[][] SaveTesir;
                    [NonSerialized]
                    internal Frame Frame;
                    int SaveDesignNo;

                    #region Constructor
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal ResultPnt(Tesir[] tesir, double StrtGpUzak, Frame Frame, ref bool TesirUyariVer)
                        : base()
                    {
                        this.tesir = tesir;
                        this.StrtGpUzak = (float)StrtGpUzak;
                        this.Frame = Frame;
                        // The constructor only sets the flag and never clears it. The caller's one
                        // shared flag therefore gathers missing results across all members and
                        // points.
                        if (tesir == null) TesirUyariVer = true;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal ResultPnt(float[] kayitbil, Frame Frame)
                        : base()
                    {

                    }
                    #endregion

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal float[] KayitBil()
                    {
                        return null;
                    }


                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal double IzdYer(MapFrame.Assambly assm)
                    {
                        return 0;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    protected override void OnSaving()
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    protected override void ObjectSaved()
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    protected override void ObjectCreated()
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public override string ToString()
                    {
                        // Shows at most three decimals, with the decimal separator of the current
                        // culture. For example, 1.25 becomes "1.25 m", 0.33333 becomes "0.333 m"
                        // and 2 becomes "2 m".
                        return $"{StrtGpUzak:0.###} m";
                    }
                }

                internal class TasarimOzelDurum : Savable
                {
                    /// <summary>
                    /// Hangi tesirlerde atlayacak
                    /// </summary>
                    internal SkipType AtlaTip;

                    /// <summary>
                    /// Eğer atlasın dendiyse atlanacak yönlerde tesir olup olmadığını kontrol etmek için.
                    /// </summary>
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    TasarimOzelDurum(bool AnaYonTutulu)
                        : base()
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    TasarimOzelDurum(SkipType tip)
                        : base()
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal static void Ekle(MapFrame mpfrm, ResultPnt res, SkipType tip)
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal static SkipType YonSec(bool AnaYonTutulu)
                    {
                        return SkipType.None;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal void TesirDuzelt(Tesir t)
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal Tesir TesirDuzelt2(Tesir t)
                    {
                        return null;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal static void TesirDuzelt(SkipType AtlaTip, Tesir t)
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal static void TesirDuzelt(SkipType AtlaTip, Tesir[] Tesir)
                    {

                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal void TesirDuzelt(ref Vec2f V2V3, ref Vec2f M2M3)
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal void TesirDuzelt(ref float M2, ref float M3)
                    {

                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal void TesirDuzelt(ref Vec2f M2M3)
                    {

                    }

                    [Flags]
                    internal enum SkipType
                    {
                        None = 0,
                        Node = 1,
                        Vector2 = 2,
                        Vector3 = 4,
                        Torsion = 8,
                        Moment2 = 16,
                        Moment3 = 32,
                        /// <summary>
                        /// These are flag unions: AnaYon is Vector3 | Moment2 = 4 + 16 = 20, and
                        /// ZayifYon is Vector2 | Moment3 = 2 + 32 = 34. Node (1) and Torsion (8)
                        /// are in neither.
                        /// </summary>
                        AnaYon = Vector3 | Moment2,
                        ZayifYon = Vector2 | Moment3
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GenerateDesVar(List<MapFrame> designframes, bool AfterStaticAnalysis,
        MapFrame.DesignOut.OptimData odat
)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YenidenKontrol(List<MapFrame> designframes)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void YenidenKontrol(List<MapFrame> designframes, MapFrame.DesignOut.OptimData odat)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YenidenKontrol(List<MapFoundation> designfound)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Runs the checks of every design member; false when some member fails.
        /// </summary>
        bool CubukKesitKontrol()
        {
            // The seismic check of the code the settings name runs the member checks and its own.
            var ynt = TasarYonet.Yonet();
            // The TS 500 results of the structure as a whole, gathered by its concrete members.
            ynt.TasarResults = new TS500StrucCheck { Results = new TS500StrucCheck.SolveRes() };
            // TDY2007 and TDY2018 get TDYStrucCheck. Every other seismic code gets NoSeismCheck.
            var kod = BaseDefinitions.MainData.mdata.Code.Seismic;
            ynt.SeismResults = kod == BaseDefinitions.MainData.Codes.SeismicCodes.TDY2007 || kod == BaseDefinitions.MainData.Codes.SeismicCodes.TDY2018 ? new TDYStrucCheck() : (SeismStrucCheck)new NoSeismCheck();
            // Runs on every design member in the map, and its result is returned as this method's
            // result.
            return ynt.SeismResults.RunDesign(DesignMap.desmap.Frames, null, null, true);
        }
        #region //Birleşim Kontrolleri

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Checks the structure's connections whose kind has its check (GenerateConnCalc).
        /// </summary>
        void BirlesimKontrol()
        {
            // A single PreCalcData instance is shared by the calculations of all connections.
            var pre = new ConnectionGeneral.PreCalcData();
            // A connection whose kind has no check gives null and is dropped. Conns therefore
            // holds only the checked connections, in the structure's order, and it replaces any
            // earlier array.
            DesignMap.desmap.Conns = DesignMap.desmap.Yapi.Connections.Select(c => ConnectionGeneral.GenerateConnCalc(c, pre)).Where(c => c != null).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<AyniTasarimBase> BenzerGruplandir<T>() where T : IConnectionAyniTasar
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<AyniTasarimBase> BirlesimGrupOlustur()
        {
            return null;
        }
        #endregion
    }
}
