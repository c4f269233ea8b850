using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Details
{
    // Values the callers of FrameStiffenerDetail set and read under these names.
    public partial class FrameStiffenerDetail
    {
        public ConstraintTypeEnum ConstraintType { get; set; }

        public string Name { get; set; }

        public int Z { get; set; }

        /// <summary>
        /// The objects the detail depends on: the two boundaries it is made between and its frame.
        /// </summary>
        public DependentObject DependentGrups { get; set; }

        /// <summary>
        /// The cuts at the parent frame's ends.
        /// </summary>
        public FrameEndCuts FrameEnds => new FrameEndCuts(ParentFrame);
    }

    public class DependentObject
    {
        public DependentObject(params IContainModel[] objects)
        {
            Objects = objects;
        }

        public IContainModel[] Objects { get; }
    }

    /// <summary>
    /// How far each end of a frame is cut back, and each such cut as the piece of the frame's
    /// axis it takes away.
    /// </summary>
    public class FrameEndCuts
    {
        readonly Frame frame;

        public FrameEndCuts(Frame frame)
        {
            this.frame = frame;
        }

        public double StartDistance => frame?.StartPointCut ?? 0;

        public double EndDistance => frame?.EndPointCut ?? 0;

        public List<CutSegment> GetKesmelerlist()
        {
            var list = new List<CutSegment>();
            if (frame == null)
                return list;
            if (StartDistance > 0)
                list.Add(new CutSegment(frame.DrawStart, frame.DrawStart + frame.DirectionX * StartDistance));
            if (EndDistance > 0)
                list.Add(new CutSegment(frame.DrawEnd - frame.DirectionX * EndDistance, frame.DrawEnd));
            return list;
        }
    }

    /// <summary>
    /// A cut as the segment from A to B.
    /// </summary>
    public class CutSegment
    {
        public CutSegment(Vector3d a, Vector3d b)
        {
            Ax = a.X; Ay = a.Y; Az = a.Z;
            Bx = b.X; By = b.Y; Bz = b.Z;
        }

        public double Ax, Ay, Az, Bx, By, Bz;
    }

    /// <summary>
    /// Whether a segment meets a polyline.
    /// </summary>
    public struct IntersectionHelper
    {
        /// <summary>
        /// True when the segment from a to b meets one of the polyline's segments (closer than
        /// 1e-6 to it).
        /// </summary>
        public bool IntersectsTestLifted(Vector3d a, Vector3d b, Vector3d[] line)
        {
            for (int i = 0; i + 1 < line.Length; i++)
                if (SegmentDistance(a, b, line[i], line[i + 1]) < 1e-6)
                    return true;
            return false;
        }

        /// <summary>
        /// The least distance between the segments p1-q1 and p2-q2.
        /// </summary>
        static double SegmentDistance(Vector3d p1, Vector3d q1, Vector3d p2, Vector3d q2)
        {
            Vector3d d1 = q1 - p1, d2 = q2 - p2, r = p1 - p2;
            double a = d1.Dot(d1), e = d2.Dot(d2), f = d2.Dot(r), s, t;
            double clamp(double v) => v < 0 ? 0 : v > 1 ? 1 : v;
            if (a < 1e-12 && e < 1e-12)
                return r.Length;
            if (a < 1e-12) { s = 0; t = clamp(f / e); }
            else
            {
                double c = d1.Dot(r);
                if (e < 1e-12) { t = 0; s = clamp(-c / a); }
                else
                {
                    double b = d1.Dot(d2), denom = a * e - b * b;
                    s = denom > 1e-12 ? clamp((b * f - c * e) / denom) : 0;
                    t = (b * s + f) / e;
                    if (t < 0) { t = 0; s = clamp(-c / a); }
                    else if (t > 1) { t = 1; s = clamp((b - c) / a); }
                }
            }
            return (p1 + d1 * s - (p2 + d2 * t)).Length;
        }
    }
}
