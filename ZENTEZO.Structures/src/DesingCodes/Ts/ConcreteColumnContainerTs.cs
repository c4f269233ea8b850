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
using ZENTEZO.Graphics;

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
        /// permanent (dead) cases, for its slenderness, and the storey's sums in the plane of each
        /// (M2 along the local axis 3, M3 along the axis 2) where it sways.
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
            var axes = pieces[0].fe.GlobalToLocal;
            var storey2 = StoreySums(_frame, combination, new Vector3d(axes[2, 0], axes[2, 1], axes[2, 2]));
            var storey3 = StoreySums(_frame, combination, new Vector3d(axes[1, 0], axes[1, 1], axes[1, 2]));
            foreach (var f in points)
                calculatesafefactor(-f[0], f[4], f[5], points[0], points[2], -points[1][0] > 0 ? dead / -points[1][0] : 0, storey2, storey3);
        }

        /// <summary>
        /// TS 500 7.6.2: the sums of the column's storey (the structure's concrete columns spanning
        /// the same levels) under the combination along the plan direction u, in N and m: ΣNd and
        /// ΣNk of its columns at their feet, Nk = π² 0.4 Ec Ic / (1 + Rm) / lk² with Ic and lk of
        /// each column's axis as it lies along u (axis 3 for M2, axis 2 for M3); none (the storey
        /// holds it from swaying) where the stability index ϕ = ΣNd Δ / (Vf h) is at most 0.05, Δ
        /// the columns' mean drift of head over foot and Vf their shear along u.
        /// </summary>
        internal static (double nd, double nk)? StoreySums(Frame column, LoadCombination combination, Vector3d u)
        {
            var structure = column.Structure;
            double s = structure.LengthScale, nd = 0, nk = 0, vf = 0, drift = 0, h = 0;
            (double low, double high) levels(Frame f) => (System.Math.Min(f.Start.Z, f.End.Z), System.Math.Max(f.Start.Z, f.End.Z));
            var own = levels(column);
            double tolerance = 1e-3 * System.Math.Max(1e-9, own.high - own.low);
            var columns = structure.Elements.OfType<Column>().Where(c => c.Material is FrameConcreteMaterial && (c.Section is RectangleSection || c.Section is CircleSection))
                .Where(c => System.Math.Abs(levels(c).low - own.low) < tolerance && System.Math.Abs(levels(c).high - own.high) < tolerance).ToArray();
            var elements = structure.LastFEyapı.GetElementsAll().OfType<FrameFE>().Where(f => f.PhysicalElement is Column c && columns.Contains(c)).ToLookup(f => f.PhysicalElement);
            foreach (var c in columns)
            {
                var pieces = elements[c].ToArray();
                if (pieces.Length == 0) continue;
                var nodes = pieces.SelectMany(p => new[] { p.Node1, p.Node2 }).OrderBy(n => n.Position.Z).ToArray();
                var foot = pieces.First(p => p.Node1 == nodes[0] || p.Node2 == nodes[0]);
                double at = foot.Node1 == nodes[0] ? 0 : foot.Length;
                var axes = foot.GlobalToLocal;
                double u2 = axes[1, 0] * u.X + axes[1, 1] * u.Y + axes[1, 2] * u.Z, u3 = axes[2, 0] * u.X + axes[2, 1] * u.Y + axes[2, 2] * u.Z;
                var f = foot.GetInternalForces(combination, at).Data;
                double n = -f[0], g = -combination.LoadCases.Select((lc, i) => lc.CaseType == LoadCaseType.Dead ? combination.LoadCasesScales[i] * foot.GetInternalForces(lc, at).Data[0] : 0).Sum();
                var d1 = nodes[0].GetDisplacement(combination);
                var d2 = nodes[nodes.Length - 1].GetDisplacement(combination);
                nd += n;
                vf += f[1] * u2 + f[2] * u3;
                drift += ((d2[0] - d1[0]) * u.X + (d2[1] - d1[1]) * u.Y + (d2[2] - d1[2]) * u.Z) / columns.Length;
                h = nodes[nodes.Length - 1].Position.Z - nodes[0].Position.Z;
                var rectangle = c.Section as RectangleSection;
                double b = (rectangle?.B ?? 2 * ((CircleSection)c.Section).R) * s, d = (rectangle?.H ?? 2 * ((CircleSection)c.Section).R) * s, w3 = u3 * u3, w2 = 1 - w3;
                double ic = rectangle != null ? w3 * b * d * d * d / 12 + w2 * d * b * b * b / 12 : System.Math.PI * System.Math.Pow(d, 4) / 64;
                double lk = (w3 * c.DesignParemters.BucklingFactor2 + w2 * c.DesignParemters.BucklingFactor3) * c.Length * s, rm = n > 0 ? System.Math.Max(0, g / n) : 0;
                nk += System.Math.PI * System.Math.PI * 0.4 * ((FrameConcreteMaterial)c.Material).E * 1e6 * ic / (1 + rm) / (lk * lk);
            }
            double phi = System.Math.Abs(drift) < 1e-12 ? 0 : System.Math.Abs(vf) < 1e-9 ? double.PositiveInfinity : System.Math.Max(0, nd) * System.Math.Abs(drift) / (System.Math.Abs(vf) * h);
            return phi <= 0.05 ? null : (nd, nk);
        }

        /// <summary>
        /// TS 500 7.4.1 and 7.6: the design moment about one axis at a point (Mp there, Ma and Mb
        /// at the part's ends, N·m), h the depth that way and lk the buckling length (m), EI0 = Ec
        /// Ic (N·m²): the larger end moment M2 at least Nd (15 mm + 0.03 h); where lk / i (i = 0.3
        /// h unless given) exceeds 34 - 12 M1/M2 (a braced column; M1/M2 positive in single
        /// curvature, 1 where the least eccentricity governs), M2 times β = Cm / (1 - 1.3 Nd / Nk)
        /// ≥ 1, Cm = 0.6 + 0.4 M1/M2 ≥ 0.4, Nk = π² 0.4 EI0 / (1 + Rm) / lk². Where the storey
        /// sways that way (its ΣNd and ΣNk, StoreySums), the limit is lk / i ≤ 22 and β = βs = 1 /
        /// (1 - 1.3 ΣNd / ΣNk) (7.6.3). Unbounded where 1.3 Nd (1.3 ΣNd) reaches Nk (ΣNk).
        /// </summary>
        public static double DesignMoment(double mp, double ma, double mb, double nd, double rm, double h, double lk, double ei0, double i = 0, (double nd, double nk)? storey = null)
        {
            double m1 = System.Math.Abs(ma) < System.Math.Abs(mb) ? ma : mb, m2 = System.Math.Abs(ma) < System.Math.Abs(mb) ? mb : ma;
            double emin = System.Math.Max(0, nd) * (0.015 + 0.03 * h), r = System.Math.Abs(m2) <= emin ? 1 : m1 / m2, m = System.Math.Max(System.Math.Abs(m2), emin);
            if (nd <= 0 || lk / (i > 0 ? i : 0.3 * h) <= (storey != null ? 22 : 34 - 12 * r)) return System.Math.Max(System.Math.Abs(mp), m);
            if (storey != null)
                return 1.3 * storey.Value.nd >= storey.Value.nk ? double.PositiveInfinity : System.Math.Max(System.Math.Abs(mp), m / (1 - 1.3 * storey.Value.nd / storey.Value.nk));
            double nk = System.Math.PI * System.Math.PI * 0.4 * ei0 / (1 + rm) / (lk * lk);
            return 1.3 * nd >= nk ? double.PositiveInfinity : System.Math.Max(System.Math.Abs(mp), System.Math.Max(1, System.Math.Max(0.4, 0.6 + 0.4 * r) / (1 - 1.3 * nd / nk)) * m);
        }

        /// <summary>
        /// TS 500 7.4: the smallest symmetric bars (at least 1 % of the section) whose N-M
        /// capacity at Nd reaches Md (DesignMoment) about each axis: concrete block 0.85 fcd k1 c
        /// deep, bars stressed by εcu = 0.003 (at most fyd); found by halving. A rectangle takes
        /// half its bars at d' from each face across the bending; a circle (D) six bars evenly
        /// round it at the cover (7.4.1), i = 0.25 D, designed under the resultant moment.
        /// </summary>
        private void calculatesafefactor(double nd, double m2, double m3, double[] start, double[] end, double rm, (double nd, double nk)? storey2, (double nd, double nk)? storey3)
        {
            var section = _frame.Section as RectangleSection;
            var circle = _frame.Section as CircleSection;
            var concrete = _frame.Material as FrameConcreteMaterial;
            if (section == null && circle == null || concrete == null) return;
            var info = (_frame as ConcreteColumn)?.ConcreRebarInfo;
            var rebar = DataBases.RebarMaterialDataBase.s420;
            double fck = concrete.fck, fyk = info?.Material != null ? info.Material.fy : rebar.fyk, es = info?.Material != null ? info.Material.E : rebar.E;
            double s = _frame.Structure.LengthScale, B = (section?.B ?? 2 * circle.R) * s, H = (section?.H ?? 2 * circle.R) * s;
            double fcd = fck / 1.5 * 1e6, fyd = fyk / 1.15 * 1e6, cover = (info?.PasPayı ?? 0) * s;
            double ac = section != null ? B * H : System.Math.PI * H * H / 4, asmin = 0.01 * ac, asmax = 0.04 * ac;
            double k1 = System.Math.Max(0.70, System.Math.Min(0.85, 0.85 - 0.006 * (fck - 25)));
            double length = _frame.Length * s, ec = concrete.E * 1e6;
            double i2 = section != null ? 0.3 * H : 0.25 * H, i3 = section != null ? 0.3 * B : 0.25 * H;
            m2 = DesignMoment(m2, start[4], end[4], nd, rm, H, _frame.DesignParemters.BucklingFactor2 * length, ec * (section != null ? B * H * H * H / 12 : System.Math.PI * System.Math.Pow(H, 4) / 64), i2, storey2);
            m3 = DesignMoment(m3, start[5], end[5], nd, rm, B, _frame.DesignParemters.BucklingFactor3 * length, ec * (section != null ? H * B * B * B / 12 : System.Math.PI * System.Math.Pow(H, 4) / 64), i3, storey3);
            // The moment about the centre the section h deep carries at Nd with the bars As: the
            // block a deep (its force and moment about the centre) and the bars (their depth from
            // the compressed face and share of As); -1 where no depth of the neutral axis carries Nd.
            double moment(double h, System.Func<double, double[]> block, double[][] bars, double As)
            {
                double stress(double c, double y) => System.Math.Max(-fyd, System.Math.Min(fyd, 0.003 * (c - y) / c * es * 1e6));
                double force(double c) => block(System.Math.Min(k1 * c, h))[0] + bars.Sum(bar => As * bar[1] * stress(c, bar[0]));
                double lo = 1e-9, hi = 1e3 * h;
                if (force(hi) < nd || force(lo) > nd) return -1;
                for (int i = 0; i < 100; i++)
                {
                    double mid = (lo + hi) / 2;
                    if (force(mid) < nd) lo = mid; else hi = mid;
                }
                double cn = (lo + hi) / 2;
                return block(System.Math.Min(k1 * cn, h))[1] + bars.Sum(bar => As * bar[1] * stress(cn, bar[0]) * (h / 2 - bar[0]));
            }
            // A rectangle b wide: the block 0.85 fcd b a at (h - a) / 2 from the centre.
            double rectangle(double b, double h, double As) => moment(h, a => new[] { 0.85 * fcd * b * a, 0.85 * fcd * b * a * (h - a) / 2 }, new[] { new[] { cover, 0.5 }, new[] { h - cover, 0.5 } }, As);
            // The circle: the segment a deep (half angle α) of area r² (α - sin α cos α), its
            // centroid 2 r sin³α / (3 (α - sin α cos α)) from the centre; the bars at 60° apart.
            double disc(double As) => moment(H, a =>
            {
                double r = H / 2, alpha = System.Math.Acos(System.Math.Max(-1, 1 - a / r)), area = r * r * (alpha - System.Math.Sin(alpha) * System.Math.Cos(alpha));
                return new[] { 0.85 * fcd * area, area > 0 ? 0.85 * fcd * 2 * r * r * r * System.Math.Pow(System.Math.Sin(alpha), 3) / 3 : 0 };
            }, Enumerable.Range(0, 6).Select(k => new[] { H / 2 - (H / 2 - cover) * System.Math.Sin(k * System.Math.PI / 3), 1 / 6.0 }).ToArray(), As);
            double required(System.Func<double, double> capacity, double md)
            {
                if (capacity(asmin) >= System.Math.Abs(md)) return asmin;
                double lo = asmin, hi = 10 * asmax;
                if (capacity(hi) < System.Math.Abs(md)) return hi;
                for (int i = 0; i < 100; i++)
                {
                    double mid = (lo + hi) / 2;
                    if (capacity(mid) < System.Math.Abs(md)) lo = mid; else hi = mid;
                }
                return hi;
            }
            double need = section != null ? System.Math.Max(required(As => rectangle(B, H, As), m2), required(As => rectangle(H, B, As), m3)) : required(disc, System.Math.Sqrt(m2 * m2 + m3 * m3));
            RequiredAs = System.Math.Max(RequiredAs, need);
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
