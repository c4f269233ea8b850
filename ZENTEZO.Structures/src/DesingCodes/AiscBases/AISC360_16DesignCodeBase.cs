using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.DesingCodes.AiscBases
{
    /// <summary>
    /// The member checks of AISC 360-16 at a frame's sections (SteelFrameResultContainer.CalculateAisc),
    /// by LRFD (φ) or ASD (Ω). Units: N and mm (the section's), stresses in MPa (the material's).
    /// </summary>
    public abstract class AISC360_16DesignCodeBase : SteelCodeBase
    {
        internal AISC360_16DesignCodeBase() { }

        protected AISC360_16DesignCodeBase(Structure yapı, CodeGroup group) : base(yapı, group) { }

        protected AISC360_16DesignCodeBase(Structure yapı, CodeGroup group, bool isearthquakedesign) : base(yapı, group, isearthquakedesign) { }

        private AiscScalerValues factors = new AiscScalerValues();

        /// <summary>
        /// The code's factors for the design method: φ for LRFD, Ω for ASD.
        /// </summary>
        public void CreteriaExtractor(SectionInfo[] sections, AiscCodeType codetype)
        {
            factors = new AiscScalerValues();
            if (codetype == AiscCodeType.Asd)
                factors.FillDefaultAsd();
            else
                factors.FillDefaultLrdf();
        }

        /// <summary>
        /// One result per control point: the frame's forces there under the combination (its
        /// finite elements of the last analysis) checked at the section of that point.
        /// </summary>
        public DesignResult[] DesignSection(float[] controlpoints, AiscCodeType codetype, LoadCombination combination, EartQuakeCodeBase deprem, SectionInfo[] sections)
        {
            var frame = sections[0].Frame;
            var pieces = frame.Structure.LastFEyapı.GetElementsAll().OfType<FrameFE>().Where(f => f.PhysicalElement == frame)
                .Select(f => (fe: f, start: (f.Nodes[0].Position - frame.Start * frame.Structure.LengthScale).Length)).OrderBy(pc => pc.start).ToArray();
            double scale = frame.Structure.LengthScale, length = frame.Length * scale;
            double[] forcesat(double c)
            {
                double x = c * length;
                var piece = pieces.Last(pc => pc.start <= x + 1e-6 || pc.start == pieces[0].start);
                return piece.fe.GetInternalForces(combination, Math.Min(x - piece.start, piece.fe.Length)).Data;
            }
            // Cb = 12.5 Mmax / (2.5 Mmax + 3 MA + 4 MB + 3 MC) over the member (F1-1), the largest
            // major-axis moment taken at its ends, quarter points and middle.
            var m = new[] { 0, 0.25, 0.5, 0.75, 1 }.Select(c => Math.Abs(forcesat(c)[4])).ToArray();
            double cb = m.Max() == 0 ? 1 : 12.5 * m.Max() / (2.5 * m.Max() + 3 * m[1] + 4 * m[2] + 3 * m[3]);
            return controlpoints.Select((c, i) =>
            {
                var result = Check(sections[i], forcesat(c), scale, cb);
                foreach (var part in new DesignResult[] { result, result.Axial, result.BendingX, result.BendingY, result.Shear })
                    part.ResultCases.Add(new AnalysisCase_NativeAIsc { RelativeDistance = c, Combination = combination });
                return (DesignResult)result;
            }).ToArray();
        }

        /// <summary>
        /// The checks of one section under the forces N (tension positive), V2, V3, T, M2 (major
        /// axis), M3 (N, N·m): axial force (D2 tension yielding, E3 flexural buckling over K L
        /// about each axis, the frame's design parameters, on E7's effective area), flexure about
        /// the major axis (F2 yielding and lateral-torsional buckling over the member's length
        /// with its Cb, F3 flange local buckling, F4 and F5 webs) and the minor axis (F6.1
        /// yielding), web shear (G2.1, kv = 5.34) and their interaction (H1.1).
        /// </summary>
        private SteelCombineForces Check(SectionInfo section, double[] forces, double scale, double cb)
        {
            var frame = section.Frame;
            var prop = section.GeometricSection.GetSectionProperties();
            double fy = section.Malzeme.GetSteelAkmaGerilmesi(section.GeometricSection.GetMaxThicknes() * scale), e = section.Malzeme.E, a = prop.Area;
            double sx = prop.Ix / Math.Max(Math.Abs(prop.eymax), Math.Abs(prop.eymin)), sy = prop.Iy / Math.Max(Math.Abs(prop.ezmax), Math.Abs(prop.ezmin));
            double ix = Math.Sqrt(prop.Ix / a), iy = Math.Sqrt(prop.Iy / a), l = frame.Length, root = Math.Sqrt(e / fy);

            // Axial force: Fe = π² E / (K L / r)², Fcr = 0.658^(Fy / Fe) Fy up to K L / r = 4.71 √(E / Fy), else 0.877 Fe (E3).
            double fcr(double kl, double r)
            {
                double slenderness = kl / r, fe = Math.PI * Math.PI * e / (slenderness * slenderness);
                return kl <= 0 ? fy : slenderness <= 4.71 * root ? Math.Pow(0.658, fy / fe) * fy : 0.877 * fe;
            }
            // A slender element b / t > λr √(Fy / Fcr) counts with be = b (1 - c1 √(Fel / Fcr)) √(Fel / Fcr),
            // Fel = (c2 λr / λ)² Fy (E7.1): of an I section the four flange halves (λr = 0.56 √(E / Fy),
            // c1 = 0.22, c2 = 1.49) and the web h - 2tf (λr = 1.49 √(E / Fy), c1 = 0.18, c2 = 1.31).
            double lost(double b, double t, double lambdar, double c1, double c2, double stress)
            {
                double r = Math.Sqrt(Math.Pow(c2 * lambdar * t / b, 2) * fy / stress);
                return b / t <= lambdar * Math.Sqrt(fy / stress) ? 0 : (b - b * (1 - c1 * r) * r) * t;
            }
            double n = forces[0], fcrmin = Math.Min(fcr(frame.DesignParemters.BucklingFactor2 * l, ix), fcr(frame.DesignParemters.BucklingFactor3 * l, iy));
            double ae = section.GeometricSection is WideFlangeSection i ? a - 4 * lost(i.b / 2, i.tf, 0.56 * root, 0.22, 1.49, fcrmin) - lost(i.h - 2 * i.tf, i.tw, 1.49 * root, 0.18, 1.31, fcrmin) : a;
            double pc = n >= 0 ? factors.Available(fy * a, factors.TensionYield) : factors.Available(fcrmin * ae, factors.Compression);
            var axial = n >= 0 ? (DesignResult)new SteelFrameTensionAiscBase() : new SteelFrameCompressionAiscBase();

            // Major axis: Mp = Fy Zx; Lp = 1.76 ry √(E / Fy), Lr of F2-6 with c = 1, rts² = √(Iy Cw) / Sx, Cw = Iy ho² / 4.
            double mp = fy * prop.Wplx, mnx = mp, av = prop.ShearAreaLocalY, htw = 0;
            if (section.GeometricSection is WideFlangeSection w)
            {
                double ho = w.h - w.tf, rts = Math.Sqrt(Math.Sqrt(prop.Iy * prop.Iy * ho * ho / 4) / sx), jc = prop.J / (sx * ho);
                double lp = 1.76 * iy * root, lr = 1.95 * rts * e / (0.7 * fy) * Math.Sqrt(jc + Math.Sqrt(jc * jc + 6.76 * Math.Pow(0.7 * fy / e, 2)));
                double ltb = Math.Min(mp, l <= lp ? mp : l <= lr ? cb * (mp - (mp - 0.7 * fy * sx) * (l - lp) / (lr - lp))
                    : cb * Math.PI * Math.PI * e / Math.Pow(l / rts, 2) * Math.Sqrt(1 + 0.078 * jc * Math.Pow(l / rts, 2)) * sx);
                // Flange local buckling λ = bf / 2tf: compact to 0.38 √(E / Fy), noncompact to √(E / Fy) (F3).
                double lambda = w.b / 2 / w.tf, kc = Math.Min(0.76, Math.Max(0.35, 4 / Math.Sqrt((w.h - 2 * w.tf) / w.tw)));
                double flb = lambda <= 0.38 * root ? mp : lambda <= root ? mp - (mp - 0.7 * fy * sx) * (lambda - 0.38 * root) / (0.62 * root) : 0.9 * e * kc * sx / (lambda * lambda);
                mnx = Math.Min(ltb, flb);
                htw = (w.h - 2 * w.tf) / w.tw;
                // A web beyond λpw = 3.76 √(E / Fy): noncompact to λrw = 5.70 √(E / Fy), at most
                // Rpc Myc (F4.1); slender, Rpg = 1 - aw / (1200 + 300 aw) (hc / tw - λrw) times (F5).
                double lpw = 3.76 * root, lrw = 5.70 * root, myc = fy * sx, rpc = Math.Min(mp, 1.6 * myc) / myc, aw = Math.Min(10, htw * w.tw * w.tw / (w.b * w.tf));
                if (htw > lrw)
                    mnx = Math.Min(1, 1 - aw / (1200 + 300 * aw) * (htw - lrw)) * Math.Min(mnx, myc);
                else if (htw > lpw)
                    mnx = Math.Min(mnx, (rpc - (rpc - 1) * (htw - lpw) / (lrw - lpw)) * myc);
            }
            double mcx = factors.Available(mnx, factors.Bending), mcy = factors.Available(Math.Min(fy * prop.Wply, 1.6 * fy * sy), factors.Bending);
            // Web shear Vn = 0.6 Fy Aw Cv1, Cv1 = 1 up to h / tw = 1.10 √(kv E / Fy) (G2.1).
            double limit = 1.10 * Math.Sqrt(5.34 * e / fy), vc = factors.Available(0.6 * fy * av * (htw <= limit ? 1 : limit / htw), factors.Shear);

            double pr = Math.Abs(n), mrx = Math.Abs(forces[4]) / scale, mry = Math.Abs(forces[5]) / scale;
            double interaction = pr / pc >= 0.2 ? pr / pc + 8.0 / 9 * (mrx / mcx + mry / mcy) : pr / (2 * pc) + mrx / mcx + mry / mcy;
            var result = new SteelCombineForces { Frame = frame, Section = section, Axial = axial, BendingX = new SteelFrameBendingAiscBase(), BendingY = new SteelFrameBendingAiscBase(), Shear = new SteelFrameShearAiscBase { Vn3 = (float)vc } };
            SetRatio(axial, pr / pc);
            SetRatio(result.BendingX, mrx / mcx);
            SetRatio(result.BendingY, mry / mcy);
            SetRatio(result.Shear, Math.Abs(forces[2]) / vc);
            SetRatio(result, interaction);
            return result;
        }

        /// <summary>
        /// The demand over the available strength, and that over the capacity limit the code allows.
        /// </summary>
        private void SetRatio(DesignResult result, double ratio)
        {
            result.OriginalCapacityRatio = ratio;
            result.SafeFactor = (float)(ratio / factors.CapacityLimit);
        }

        /// <summary>
        /// A result container of the given columns and braces under the designer's combinations
        /// (GetDesignCombinations), over the cases the analysis started from.
        /// </summary>
        protected DesignResultContainer_old GetDesignResultContainer(List<LoadCaseBase> cases, string combinationname, DesignResultDataNames data, string title,
            Solver solver, StructureElement[] columns, StructureElement[] braces, DesignAnalysisInformation info, object extra)
            => GetDesignResultContainer(title, columns.Concat(braces), GetDesignCombinations());

        /// <summary>
        /// The structure's steel members.
        /// </summary>
        protected IEnumerable<Frame> SteelMembers => Yapı.Elements.OfType<Frame>().Where(f => f.Material is Materials.FrameSteelMaterial);

        /// <summary>
        /// A result container of the given members under the combinations.
        /// </summary>
        protected DesignResultContainer_old GetDesignResultContainer(string title, IEnumerable<StructureElement> members, params LoadCombination[] combinations)
        {
            var container = new SteelFrameResultContainer { Title = title };
            container.Group = container;
            foreach (var frame in members.OfType<Frame>())
                container.Members.Add(new SteelDesignMember(frame));
            container.DesignInfos.AddRange(combinations);
            // The container is kept by every block of the structure (its members are the
            // structure's), in place of the one an earlier run of the design made.
            foreach (var block in Yapı.YapıBlocks)
            {
                block.Designdata.SteelFrameDesignResults.RemoveAll(c => c.Title == title);
                block.Designdata.SteelFrameDesignResults.Add(container);
                container.id_frames.Add(block.Id);
            }
            return container;
        }

        /// <summary>
        /// The member's checks (CalculateAisc) under the combinations: its parts' ratios, its
        /// axial force alone and with flexure (H1), and its results at each point.
        /// </summary>
        protected SteelCombineForces[] CheckMember(SteelDesignMember member, AiscCodeType codetype, EartQuakeCodeBase ea, LoadCombination[] combinations)
        {
            var aisc = new SteelFrameResultContainer(member.Frame);
            aisc.CalculateAisc(this, codetype, ea, combinations);
            var located = aisc.GetResults().OfType<SteelCombineForces>().ToArray();
            member.Parts[DesignCodePartType.CompressionDesigner].Ratio = located.Where(r => r.Axial is SteelFrameCompressionAiscBase).Select(r => r.Axial.SafeFactor).DefaultIfEmpty(0).Max();
            member.Parts[DesignCodePartType.TensionDesigner].Ratio = located.Where(r => r.Axial is SteelFrameTensionAiscBase).Select(r => r.Axial.SafeFactor).DefaultIfEmpty(0).Max();
            member.Parts[DesignCodePartType.FlexuralDesigner].Ratio = located.Select(r => r.SafeFactor).DefaultIfEmpty(0).Max();
            return located;
        }

        /// <summary>
        /// Each member of the container checked under the combinations, its results in place of
        /// an earlier run's.
        /// </summary>
        protected void CheckMembers(SteelFrameResultContainer container, AiscCodeType codetype, EartQuakeCodeBase ea, LoadCombination[] combinations)
        {
            foreach (var member in container)
            {
                container.ResultListDict[member].Clear();
                container.ResultListDict[member].AddRange(CheckMember(member, codetype, ea, combinations));
            }
        }
    }
}
