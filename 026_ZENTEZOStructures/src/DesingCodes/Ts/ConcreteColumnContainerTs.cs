using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Security.Cryptography;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Holds the column design results for one frame and is built from that frame.
    /// </summary>
    public class ConcreteColumnContainerTs : FrameResultContainerBase
    {
        public ConcreteColumnContainerTs(Frame frame) : base(frame)
        {
        }

        /// <summary>
        /// Each part of the column (its TS 500 results) is designed under every combination.
        /// </summary>
        public override void Calculate(LoadCombination[] combinations)
        {
            Results = _frame.Informations.OfType<ConcreteColumnResultTs>().ToArray();
            foreach (var r in Results)
                r.Calculate(combinations);
        }

        public override FrameResultBase[] GetResults()
        {
            return Results;
        }

        /// <summary>
        /// The parts' start points, then their end points, and each part's capacity ratio.
        /// </summary>
        public override void GetDesignInfos(out float[] locations, out float[] capacityratios)
        {
            var results = Results.Cast<ConcreteColumnResultTs>().ToArray();
            locations = results.Select(r => r.StartPoint).Concat(results.Select(r => r.EndPoint)).ToArray();
            capacityratios = results.Select(r => r.CapacityRatio).ToArray();
        }
    }

    public class ConcreteColumnResultTs : FrameResultBase
    {
        public ConcreteColumnResultTs(Frame frame) : base(frame)
        {
        }

        public override SectionInfo SectionInfo
        {
            get
            {
                var info = new SectionInfo();
                info.Create(_frame, StartPoint, true);
                return info;
            }
        }

        /// <summary>
        /// The bars (m², all faces together, half at each of the two faces across the bending)
        /// the part needs, and their ratio to the most TS 500 allows (4 % of the section).
        /// </summary>
        public double RequiredAs { get; private set; }

        public float CapacityRatio { get; private set; }

        /// <summary>
        /// The axial force (compression positive, N) and the major (M2) and minor (M3) moments
        /// (N·m) at the part's start, middle and end under the combination; each axis is designed
        /// on its own, with the moments at the part's ends and Rm, the share of Nd from the
        /// permanent (dead) cases, for its slenderness.
        /// </summary>
        protected override void CalculateInner(LoadCombination combination)
        {
            var pieces = _frame.Structure.LastFEyapı.GetElementsAll().OfType<FrameFE>().Where(f => f.PhysicalElement == _frame)
                .Select(f => (fe: f, start: (f.Nodes[0].Position - _frame.Start * _frame.Structure.LengthScale).Length)).OrderBy(pc => pc.start).ToArray();
            double length = _frame.Length * _frame.Structure.LengthScale;
            double[] forces(LoadCase loadcase, double c)
            {
                double x = c * length;
                var piece = pieces.Last(pc => pc.start <= x + 1e-6 || pc.start == pieces[0].start);
                return piece.fe.GetInternalForces(loadcase, System.Math.Min(x - piece.start, piece.fe.Length)).Data;
            }
            var points = new[] { StartPoint, (StartPoint + EndPoint) / 2, EndPoint }.Select(c => forces(combination, c)).ToArray();
            double dead = -combination.LoadCases.Select((c, i) => c.CaseType == LoadCaseType.Dead ? combination.LoadCasesScales[i] * forces(c, (StartPoint + EndPoint) / 2)[0] : 0).Sum();
            foreach (var f in points)
                calculatesafefactor(-f[0], f[4], f[5], points[0], points[2], -points[1][0] > 0 ? dead / -points[1][0] : 0);
        }

        /// <summary>
        /// TS 500 7.4.1 and 7.6: the design moment about one axis at a point (Mp there, Ma and Mb
        /// at the part's ends, N·m), h the depth that way and lk the buckling length (m), EI0 = Ec
        /// Ic (N·m²): the larger end moment M2 at least Nd (15 mm + 0.03 h); where lk / i (i = 0.3
        /// h) exceeds 34 - 12 M1/M2 (a braced column; M1/M2 positive in single curvature, 1 where
        /// the least eccentricity governs), M2 times β = Cm / (1 - 1.3 Nd / Nk) ≥ 1, Cm = 0.6 +
        /// 0.4 M1/M2 ≥ 0.4, Nk = π² 0.4 EI0 / (1 + Rm) / lk²; unbounded where 1.3 Nd reaches Nk.
        /// </summary>
        public static double DesignMoment(double mp, double ma, double mb, double nd, double rm, double h, double lk, double ei0)
        {
            double m1 = System.Math.Abs(ma) < System.Math.Abs(mb) ? ma : mb, m2 = System.Math.Abs(ma) < System.Math.Abs(mb) ? mb : ma;
            double emin = System.Math.Max(0, nd) * (0.015 + 0.03 * h), r = System.Math.Abs(m2) <= emin ? 1 : m1 / m2, m = System.Math.Max(System.Math.Abs(m2), emin);
            if (nd <= 0 || lk / (0.3 * h) <= 34 - 12 * r) return System.Math.Max(System.Math.Abs(mp), m);
            double nk = System.Math.PI * System.Math.PI * 0.4 * ei0 / (1 + rm) / (lk * lk);
            return 1.3 * nd >= nk ? double.PositiveInfinity : System.Math.Max(System.Math.Abs(mp), System.Math.Max(1, System.Math.Max(0.4, 0.6 + 0.4 * r) / (1 - 1.3 * nd / nk)) * m);
        }

        /// <summary>
        /// TS 500 7.4: the smallest symmetric bars (at least 1 % of the section) whose N-M
        /// capacity at Nd reaches Md (DesignMoment) about each axis: concrete block 0.85 fcd k1 c
        /// wide b, bars at d' from each face stressed by εcu = 0.003 (at most fyd); found by halving.
        /// </summary>
        private void calculatesafefactor(double nd, double m2, double m3, double[] start, double[] end, double rm)
        {
            var section = _frame.Section as RectangleSection;
            var concrete = _frame.Material as FrameConcreteMaterial;
            if (section == null || concrete == null) return;
            var info = (_frame as ConcreteColumn)?.ConcreRebarInfo;
            var rebar = DataBases.RebarMaterialDataBase.s420;
            double fck = concrete.fck, fyk = info?.Material != null ? info.Material.fy : rebar.fyk, es = info?.Material != null ? info.Material.E : rebar.E;
            double s = _frame.Structure.LengthScale, B = section.B * s, H = section.H * s;
            double fcd = fck / 1.5 * 1e6, fyd = fyk / 1.15 * 1e6, cover = (info?.PasPayı ?? 0) * s;
            double ac = B * H, asmin = 0.01 * ac, asmax = 0.04 * ac;
            double k1 = System.Math.Max(0.70, System.Math.Min(0.85, 0.85 - 0.006 * (fck - 25)));
            double length = _frame.Length * s, ec = concrete.E * 1e6;
            m2 = DesignMoment(m2, start[4], end[4], nd, rm, H, _frame.DesignParemters.BucklingFactor2 * length, ec * B * H * H * H / 12);
            m3 = DesignMoment(m3, start[5], end[5], nd, rm, B, _frame.DesignParemters.BucklingFactor3 * length, ec * H * B * B * B / 12);
            double moment(double b, double h, double As)
            {
                double stress(double c, double y) => System.Math.Max(-fyd, System.Math.Min(fyd, 0.003 * (c - y) / c * es * 1e6));
                double force(double c) => 0.85 * fcd * b * System.Math.Min(k1 * c, h) + As / 2 * (stress(c, cover) + stress(c, h - cover));
                double lo = 1e-9, hi = 1e3 * h;
                if (force(hi) < nd || force(lo) > nd) return -1;
                for (int i = 0; i < 100; i++)
                {
                    double mid = (lo + hi) / 2;
                    if (force(mid) < nd) lo = mid; else hi = mid;
                }
                double cn = (lo + hi) / 2, a = System.Math.Min(k1 * cn, h);
                return 0.85 * fcd * b * a * (h - a) / 2 + As / 2 * (stress(cn, cover) - stress(cn, h - cover)) * (h / 2 - cover);
            }
            double required(double b, double h, double md)
            {
                if (moment(b, h, asmin) >= System.Math.Abs(md)) return asmin;
                double lo = asmin, hi = 10 * asmax;
                if (moment(b, h, hi) < System.Math.Abs(md)) return hi;
                for (int i = 0; i < 100; i++)
                {
                    double mid = (lo + hi) / 2;
                    if (moment(b, h, mid) < System.Math.Abs(md)) lo = mid; else hi = mid;
                }
                return hi;
            }
            RequiredAs = System.Math.Max(RequiredAs, System.Math.Max(required(B, H, m2), required(H, B, m3)));
            CapacityRatio = (float)(RequiredAs / asmax);
        }

        public override DesignResultPart[] DesignParts => default;
    }

    /// <summary>
    /// The main bar result for one frame, tied to that frame through the base constructor.
    /// </summary>
    public class ConcreteFrameLongRebarTs : DesignResultPart
    {
        public ConcreteFrameLongRebarTs(Frame frame) : base(frame)
        {
        }

        /// <summary>
        /// Takes no action, so the combination may be null.
        /// </summary>
        public void Calculate(LoadCombination combination)
        {
        }

        private void Calculate_LongRebar(ConcreteRebar.ConcreteInfos.FrameConcreteInfo info)
        {
        }
    }
}
