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
            int n = crane.TekerlekSayısı / 2;
            var distances = Enumerable.Range(0, n).Select(i => left.Spacing / left.Frames[0].Structure.LengthScale * i).ToArray();
            var max = new CraneLoads.WheelLoadInfo(distances, Enumerable.Repeat((double)crane.WheelLoad.RMax, n).ToArray(), null, null);
            var min = new CraneLoads.WheelLoadInfo(distances, Enumerable.Repeat((double)crane.WheelLoad.Rmin, n).ToArray(), null, null);
            var runway = new CraneLoads.CraneRunwayLoadInfo(left.Frames, right.Frames);
            LoadCases = runway.CreateLoadCases(max, min, false).Concat(runway.CreateLoadCases(min, max, false)).ToArray();
            for (int i = 0; i < LoadCases.Length; i++)
                LoadCases[i].Name = "CRANE" + (i + 1);
        }

        public Crane Crane { get; }
    }
}
