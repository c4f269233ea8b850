using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    public partial class Chord
    {
        /// <summary>
        /// Width and height of the rectangular section the chord's frames get.
        /// </summary>
        public double RectangularWidth { get; private set; }

        public double RectangularHeight { get; private set; }

        /// <summary>
        /// Gives the chord a rectangular section of the given width and height.
        /// </summary>
        public void CreateRectangular(double width, double height)
        {
            RectangularWidth = width;
            RectangularHeight = height;
        }

        /// <summary>
        /// How the chord is divided into its segment points.
        /// </summary>
        public SplitInfo SplitInfo { get; set; } = new SplitInfo() { N = 1 };

        Vector3d[] SplitChord(Vector3d[] chordpoints, double ofsetbas, double ofsetson, Vector3d? meshdir = null)
            => SplitInfo.SplitChord(chordpoints, ofsetbas, ofsetson, meshdir);

        /// <summary>
        /// Lays the chord on its chord points between the truss ends: each point at its length ratio
        /// along the axis and its height in the up direction. A chord without chord points keeps
        /// its points.
        /// </summary>
        public void LayOnChordPoints(Vector3d start, Vector3d end, Vector3d up)
        {
            if (ChordPoints == null || ChordPoints.Length == 0)
                return;
            var laid = ChordPoints.OrderBy(p => p.LengthRatio)
                .Select(p => Vector3d.Lerp(start, end, p.LengthRatio) + up * p.Height).ToArray();
            points = laid;
            Arc = new Curve(laid);
        }

        /// <summary>
        /// One frame per segment between successive chord points, made by the given function.
        /// </summary>
        public Frame[] CreateSegmentFrames(Func<Tuple<Vector3d, Vector3d>, Frame> create)
        {
            var pts = Points ?? new Vector3d[0];
            return Enumerable.Range(0, Math.Max(pts.Length - 1, 0))
                .Where(i => pts[i].Distance(pts[i + 1]) > 1e-9)
                .Select(i => create(Tuple.Create(pts[i], pts[i + 1]))).ToArray();
        }

        /// <summary>
        /// The frames last made for the chord.
        /// </summary>
        public Frame[] GetAllFrames() => LastCreatedFrames ?? new Frame[0];

        // As a line of members, the chord is divided by its SplitInfo.
        public int FrameCount => SplitInfo.N;

        public bool HasLocationB => false;

        public Vector3d StartLocation => GetEndPoint(true);

        public Vector3d EndLocation => GetEndPoint(false);

        public Vector3d FrameLenght => (EndLocation - StartLocation).GetUnitVector() * (GetLength() / FrameCount);

        public Vector3d GetPoint(double distance) => Arc.GetPointAtLenght(distance);
    }

    /// <summary>
    /// The heights under a rod segment: the frames it lies over and under, and the roof.
    /// </summary>
    class Step
    {
        public double? h0;
        public double? h1;
        public double? h2;
    }
}
