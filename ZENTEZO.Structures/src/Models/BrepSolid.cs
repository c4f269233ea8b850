using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// An arc segment of a section outline: its centre, radius and the angles (from the section's
    /// x axis) it runs from and to.
    /// </summary>
    public class RegionInfoIsArc
    {
        public RegionInfoIsArc(Vector3d center, double radius, double startangle, double endangle)
        {
            Center = center;
            Radius = radius;
            StartAngle = startangle;
            EndAngle = endangle;
        }

        public Vector3d Center { get; }

        public double Radius { get; }

        public double StartAngle { get; }

        public double EndAngle { get; }

        /// <summary>
        /// The arc's points after its start, one every 15 degrees at most, its end the last.
        /// </summary>
        public IEnumerable<Vector3d> GetPointsAfterStart()
        {
            int count = Math.Max(1, (int)Math.Ceiling(Math.Abs(EndAngle - StartAngle) / (Math.PI / 12)));
            return Enumerable.Range(1, count).Select(i => StartAngle + (EndAngle - StartAngle) * i / count).Select(a => Center + new Vector3d(Math.Cos(a), Math.Sin(a), 0) * Radius);
        }
    }

    /// <summary>
    /// A member's section swept along local z: its sections (the first the start, the last the
    /// end) evenly from z 0 to the length, each outline its control points with its arc segments
    /// drawn as arcs. The ends are swept square; a processed end is cut from the solid
    /// afterwards.
    /// </summary>
    public class BrepSolid
    {
        readonly Vector3d[][] sections;

        public BrepSolid((Vector3d[] points, RegionInfoIsArc[] arcs, bool[] isarc) start, (Vector3d[] points, RegionInfoIsArc[] arcs, bool[] isarc)[] items,
            (Vector3d[] points, RegionInfoIsArc[] arcs, bool[] isarc) end, (FrameEndSectionInfo start, FrameEndSectionInfo end) processors, double length, int direction)
        {
            var outlines = new[] { start }.Concat(items.Skip(1).Take(items.Length - 2)).Concat(new[] { end }).Select(Outline).ToArray();
            sections = outlines.Select((outline, i) => outline.Select(p => p + new Vector3d(0, 0, direction * length * i / (outlines.Length - 1))).ToArray()).ToArray();
        }

        static Vector3d[] Outline((Vector3d[] points, RegionInfoIsArc[] arcs, bool[] isarc) section)
        {
            var outline = new List<Vector3d>();
            for (int i = 0; i < section.points.Length; i++)
            {
                outline.Add(section.points[i]);
                if (section.isarc[i])
                    outline.AddRange(section.arcs[i].GetPointsAfterStart().Take(Math.Max(0, section.arcs[i].GetPointsAfterStart().Count() - 1)));
            }
            return outline.ToArray();
        }

        /// <summary>
        /// The solid's B-rep with its points moved by the matrix.
        /// </summary>
        public SolidBrep ConvertTransfrom(MatrixDG matrix)
        {
            var moved = sections.Select(section => section.Select(p => p.TransformToWorld(matrix)).ToArray()).ToArray();
            return ShapeElementBase.ToBrep(Solid.CreateSegmentsExtrudeSolid(moved, FaceType.Flat, false, true, true));
        }
    }

    /// <summary>
    /// Whether a section's plate regions are taken with it.
    /// </summary>
    public enum HasPlateState
    {
        With,
        Without,
    }

    /// <summary>
    /// The control points of a member's section.
    /// </summary>
    public class SectionMetaData
    {
        readonly Frame frame;

        public SectionMetaData(Frame frame)
        {
            this.frame = frame;
        }

        /// <summary>
        /// The control points of the section at the member's start (z 0): of every region, or
        /// (Without) of the regions that are no plates.
        /// </summary>
        public Vector3d[] FirstSectionControlPoints(HasPlateState state)
        {
            return frame.CentredSectionRegions().Where(region => state == HasPlateState.With || region.PlateInfos == null || region.PlateInfos.Length == 0)
                .SelectMany(region => region.sectionControlPoints2d).Select(p => p.ToVector3d).ToArray();
        }
    }
}
