using System;
using System.Linq;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner
{
    // The region's outline by its edges, as a member's swept model reads it.
    public partial class RegionData
    {
        /// <summary>
        /// The first point of each edge of the path.
        /// </summary>
        public Vector2d[] sectionControlPoints2d => PathEdges.Select(edge => edge.Points[0]).ToArray();

        public RegionSegment[] segments => PathEdges.Select(edge => new RegionSegment(edge)).ToArray();
    }

    /// <summary>
    /// An edge of a region's path: for an arc, its centre, radius and the angles (from the x axis)
    /// it runs from and to.
    /// </summary>
    public class RegionSegment
    {
        public RegionSegment(RegionEdgeBase edge)
        {
            IsarcSegment = edge is RegionEdgeArc && edge.Points.Length == 3;
            if (!IsarcSegment)
                return;
            var arc = new Arc3d(edge.Points[0], edge.Points[2], edge.Points[1]);
            ArcCenter = new Vector2d(arc.Center.X, arc.Center.Y);
            ArcRadius = arc.XRadius;
            ArcStartAngle = Math.Atan2(arc.XAxis.Y, arc.XAxis.X);
            ArcEndAngle = ArcStartAngle + Math.Sign(arc.XAxis.Cross(arc.YAxis).Z) * arc.EndAngle;
        }

        public bool IsarcSegment { get; }

        public Vector2d ArcCenter { get; }

        public double ArcRadius { get; }

        public double ArcStartAngle { get; }

        public double ArcEndAngle { get; }
    }
}
