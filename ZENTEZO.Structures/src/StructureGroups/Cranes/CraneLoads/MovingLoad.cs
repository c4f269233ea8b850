using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// A crane's wheels along one rail, Spacing (m) apart, running from the start point to the
    /// end point over the runway frames they are resolved to.
    /// </summary>
    public class MovingLoad
    {
        public MovingLoad(Vector3d start, Vector3d end, float spacing)
        {
            Start = start;
            End = end;
            Spacing = spacing;
        }

        public Vector3d Start { get; }

        public Vector3d End { get; }

        public float Spacing { get; }

        /// <summary>
        /// The runway frames, in the order the wheels reach them from the start point.
        /// </summary>
        public Frame[] Frames { get; private set; }

        public void ResolveToFrames(Frame[] frames)
        {
            Frames = frames.OrderBy(f => System.Math.Min((f.StartPoint - Start).Length, (f.EndPoint - Start).Length)).ToArray();
        }
    }

    /// <summary>
    /// The crane's cases along its runway (CraneRunwayLoadInfo), the hook at the left rail and
    /// then at the right one: that rail's wheels take RMax, the other's Rmin (Crane.WheelLoad),
    /// each rail's TekerlekSayısı / 2 wheels the moving load's Spacing apart, both rails' wheels at
    /// one place along the runway (the crane's bridge spans the two). The crane holds no drive or
    /// dynamic values, so the wheels take their vertical loads only.
    /// </summary>
    public class LoadCaseCrane : ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseCrane
    {
        public LoadCaseCrane(Crane crane, MovingLoad left, MovingLoad right)
        {
            Crane = crane;
            LoadCases = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic[0];
            Resolve(left.Frames, right.Frames);
        }

        /// <summary>
        /// The case of a crane group's two cranes, the first on the left runway line and the second
        /// on the right, under brackets of weld struts kaynakPayandaBoyu long, kaynakPayandaAralik
        /// apart; its cases come when the first crane resolves its loads to the group
        /// (Crane.ResolveLoadsToStructure, ResolveBracketLoadsToStructure).
        /// </summary>
        public LoadCaseCrane(Crane crane, Crane other, float kaynakPayandaBoyu, float kaynakPayandaAralik)
        {
            Crane = crane;
            Other = other;
            KaynakPayandaBoyu = kaynakPayandaBoyu;
            KaynakPayandaAralik = kaynakPayandaAralik;
            LoadCases = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic[0];
            crane.LoadCase = this;
        }

        public Crane Crane { get; }

        public Crane Other { get; }

        public float KaynakPayandaBoyu { get; }

        public float KaynakPayandaAralik { get; }

        CraneLoads.CraneRunwayLoadInfo runway;
        CraneLoads.WheelLoadInfo max, min;

        /// <summary>
        /// The cases of the crane stepping along the runway frames of the left and right lines, its
        /// wheel loads (N) laid on them in the model's kN.
        /// </summary>
        internal void Resolve(Frame[] left, Frame[] right)
        {
            int n = Crane.TekerlekSayısı / 2;
            var distances = Enumerable.Range(0, n).Select(i => Crane.TekerleklerArasıMesafe / left[0].Structure.LengthScale * i).ToArray();
            max = new CraneLoads.WheelLoadInfo(distances, Enumerable.Repeat(Crane.WheelLoad.RMax / 1000.0, n).ToArray(), null, null);
            min = new CraneLoads.WheelLoadInfo(distances, Enumerable.Repeat(Crane.WheelLoad.Rmin / 1000.0, n).ToArray(), null, null);
            runway = new CraneLoads.CraneRunwayLoadInfo(left, right);
            Add(runway.CreateLoadCases(max, min, false).Concat(runway.CreateLoadCases(min, max, false)));
        }

        /// <summary>
        /// The cases of the crane standing over each bracket of the runway resolved, the wheels
        /// within span (m) of it on the frames about it, the hook at either rail in turn.
        /// </summary>
        internal void ResolveBrackets(float span)
        {
            var reach = span / runway.LengthScale;
            Add(runway.CreateBracketLoadCases(max, min, reach).Concat(runway.CreateBracketLoadCases(min, max, reach)));
        }

        void Add(System.Collections.Generic.IEnumerable<ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic> cases)
        {
            LoadCases = LoadCases.Concat(cases).ToArray();
            for (int i = 0; i < LoadCases.Length; i++)
                LoadCases[i].Name = "CRANE" + (i + 1);
        }
    }
}
