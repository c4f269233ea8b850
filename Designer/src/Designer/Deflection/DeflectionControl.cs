using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime;
using ZENTEZO.Structures.FrameSystems;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.DesingCodes;
using Designer.Steel;
using System.Collections.Generic;
using System.Linq;

namespace Designer.Deflection
{
    /// <summary>
    /// Checks beam deflections for live and combined dead plus live loading against the code's
    /// limits, span over DeflectionLimit_Live (DeflectionLimit_LiveRoof when only roof live
    /// loads act), DeflectionLimit_LiveAndDead, DeflectionLimit_Consol for a cantilever: each
    /// steel beam of the code's structure is a span, its deflection at each point the
    /// displacement across it off the line between its displaced ends, under the cases of the
    /// last analysis added together.
    /// </summary>
    public class DeflectionControl
    {
        public DeflectionControl(SteelCodeBase code)
        {
            Code = code;
        }

        public SteelCodeBase Code { get; }

        /// <summary>
        /// One result a beam and check (live, then dead and live), in the order checked.
        /// </summary>
        public List<DeflectionResult> Results { get; } = new List<DeflectionResult>();

        /// <summary>
        /// The span being checked: its points' distances from its start, and each case's
        /// deflections there (across the span, along its local axes 2 and 3).
        /// </summary>
        double[] stations = new double[0];
        readonly Dictionary<LoadCase, Vector2d[]> deflections = new Dictionary<LoadCase, Vector2d[]>();
        bool konsol;

        /// <summary>
        /// Selects which self load counts for a combination: dead only, live only, or both
        /// together.
        /// </summary>
        internal enum ComboType
        {
            Dead,
            Live,
            DeadLive
        }

        public List<DeflectionResult> Calculate()
        {
            Results.Clear();
            var manager = Code.Yapı.LoadManager;
            var cases = new[] { LoadCaseType.Dead, LoadCaseType.Live, LoadCaseType.LiveRoof }.SelectMany(manager.GetLoadCase).ToArray();
            foreach (var beam in Code.Yapı.Frames.OfType<SteelBeam>())
            {
                var span = new FrameSystem<SteelBeam>();
                span.Add(beam);
                Hesapla2(span, cases);
            }
            return Results;
        }

        private void Hesapla2(ZENTEZO.Structures.FrameSystems.FrameSystem<ZENTEZO.Structures.StructureElements.Frames.SteelBeam> item, LoadCase[] vs)
        {
            deflections.Clear();
            foreach (var loadcase in vs)
                BeamDeflectionFinder(item, loadcase);
            var live = vs.Where(c => c.CaseType != LoadCaseType.Dead).ToArray();
            bool roof = live.Length > 0 && live.All(c => c.CaseType == LoadCaseType.LiveRoof);
            Add(item, live, konsol ? Code.DeflectionLimit_Consol : roof ? Code.DeflectionLimit_LiveRoof : Code.DeflectionLimit_Live);
            Add(item, vs, konsol ? Code.DeflectionLimit_Consol : Code.DeflectionLimit_LiveAndDead);
        }

        /// <summary>
        /// The largest deflection of the span under the cases together against its limit.
        /// </summary>
        void Add(FrameSystem<SteelBeam> item, LoadCase[] cases, double bölen)
        {
            cases = cases.Where(deflections.ContainsKey).ToArray();
            if (cases.Length == 0 || stations.Length < 2)
                return;
            double max = 0;
            for (int i = 0; i < stations.Length; i++)
                max = System.Math.Max(max, cases.Aggregate(new Vector2d(0, 0), (sum, c) => sum + deflections[c][i]).Length);
            Vector3f point(Vector3d p) => new Vector3f((float)p.X, (float)p.Y, (float)p.Z);
            var result = new DeflectionResult { MaxDeflection = max, Length = stations[stations.Length - 1], Bölen = bölen, iskonsol = konsol, LoadCase = string.Join("+", cases.Select(c => c.Name)), Start = point(item.elements[0].Start), End = point(item.elements[item.elements.Count - 1].End) };
            result.Safe = (float)(max / result.Sınır);
            Results.Add(result);
        }

        /// <summary>
        /// Returns zero as written, so the self load adds nothing to the case.
        /// </summary>
        private static double GetCaseSelfLoad(Frame beam, LoadCaseBase dsci, bool isdead)
        {
            return 0;
        }

        private static double GetRealComboSelfLoad(Frame beam, ComboType type, bool isdead)
        {
            return 0;
        }

        /// <summary>
        /// The span's deflections under the case: along each finite element of its beams, in
        /// eighths, the local displacements across it (FrameFE.GetLocalDisplacementAt) less the
        /// line between the span's ends; whether one end is free (a cantilever: held by nothing
        /// and joined to nothing else).
        /// </summary>
        void BeamDeflectionFinder(FrameSystem<SteelBeam> beamgroup, LoadCase loadCase)
        {
            var start = beamgroup.elements[0].Start * Code.Yapı.LengthScale;
            var pieces = Code.Yapı.LastFEyapı.GetElementsAll().OfType<FrameFE>().Where(f => beamgroup.elements.Contains(f.PhysicalElement as SteelBeam)).OrderBy(f => (f.Nodes[0].Position - start).Length).ToArray();
            if (pieces.Length == 0)
                return;
            var at = new List<double>();
            var u = new List<Vector2d>();
            foreach (var piece in pieces)
                for (int k = at.Count == 0 ? 0 : 1; k <= 8; k++)
                {
                    var d = piece.GetLocalDisplacementAt(loadCase, piece.Length * k / 8);
                    at.Add((piece.Nodes[0].Position - start).Length + piece.Length * k / 8);
                    u.Add(new Vector2d(d[1], d[2]));
                }
            double length = at[at.Count - 1];
            stations = at.ToArray();
            deflections[loadCase] = u.Select((v, i) => v - (u[0] + (u[u.Count - 1] - u[0]) * (at[i] / length))).ToArray();
            bool free(NodeFE node) => node.ConnectedElement.Length <= 1 && !(node.Restraint?.ToBoolArray().Any(b => b) ?? false);
            konsol = free(pieces[0].Nodes[0]) || free(pieces[pieces.Length - 1].Nodes[1]);
        }

        void BeamDefHeader(FrameSystem<SteelBeam> beamgroup, double span, double pointcount, double sehimscale, int divcount, int loadsteps, LoadCaseBase loadcase)
        {
        }

        /// <summary>
        /// Both out values are set to zero before returning, so the caller always gets defined
        /// values.
        /// </summary>
        void FindingIndex(int index, bool[] bools, double[] offsets, double[] uwells, out int outInd, out double offset)
        {
            outInd = 0;
            offset = 0;
        }
    }
}
