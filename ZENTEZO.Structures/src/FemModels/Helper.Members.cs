using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.FemModels
{
    // Types and members the FE model helper (Helper) calls.

    /// <summary>
    /// Where a point stands to a region: in it, or out of it.
    /// </summary>
    public enum LocationType
    {
        INRGN,
        OUTRGN,
    }

    /// <summary>
    /// An element's drawn outline: a member's two ends, a surface's bound points.
    /// </summary>
    public class GraphicsData
    {
        public GraphicsData(params Vector3d[] points)
        {
            Points = points ?? new Vector3d[0];
        }

        public Vector3d[] Points { get; }

        public Vector3d StartPoint => Points[0];

        /// <summary>
        /// The mean of the outline's points.
        /// </summary>
        public Vector3d GetPolygonCenter() => Points.Aggregate(Vector3d.Zero, (s, p) => s + p) / Points.Length;

        /// <summary>
        /// In the region: on the outline's plane and within its edges.
        /// </summary>
        public LocationType IsPointInPolygon(Vector3d point) => Points.Length > 2 && PointorSegmentGeometry.Clampdistance(point, this) < 1e-6 ? LocationType.INRGN : LocationType.OUTRGN;
    }

    public static class PointorSegmentGeometry
    {
        /// <summary>
        /// The distance from the point to the nearest point of the geometry: of a polygon's region
        /// (its plane where the point's foot falls within the edges, else its edges), of a
        /// segment, or of a point.
        /// </summary>
        public static double Clampdistance(Vector3d point, GraphicsData data)
        {
            var p = data.Points;
            if (p.Length == 1) return (point - p[0]).Length;
            double edges = Enumerable.Range(0, p.Length == 2 ? 1 : p.Length).Min(i => SegmentDistance(point, p[i], p[(i + 1) % p.Length]));
            if (p.Length < 3) return edges;
            // Newell's normal of the outline; the foot is inside when it turns the same way round
            // every edge.
            var normal = ModelCore.NewellSum(p).Normalize();
            var height = (point - p[0]).Dot(normal);
            var foot = point - normal * height;
            var sides = Enumerable.Range(0, p.Length).Select(i => (p[(i + 1) % p.Length] - p[i]).Cross(foot - p[i]).Dot(normal)).ToArray();
            return sides.All(s => s >= 0) || sides.All(s => s <= 0) ? Math.Abs(height) : edges;
        }

        static double SegmentDistance(Vector3d point, Vector3d a, Vector3d b)
        {
            var ab = b - a;
            var t = ab.LengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, (point - a).Dot(ab) / ab.LengthSquared));
            return (point - (a + ab * t)).Length;
        }
    }

    public static class FloorLookupExtensions
    {
        /// <summary>
        /// The floors whose region lies within the distance of the point.
        /// </summary>
        public static List<Floor> GetCloseToPoint3D(this Floor[] floors, Vector3d point, double distance)
        {
            return floors.Where(f => PointorSegmentGeometry.Clampdistance(point, f.GraphicsData) <= distance).ToList();
        }

        /// <summary>
        /// The floor nearest the line between the two points (the larger of its ends' distances
        /// to the floor's region), with that distance.
        /// </summary>
        public static (Floor, double) FindCloseToLines(this List<Floor> floors, Vector3d start, Vector3d end, out double distance)
        {
            var nearest = floors.Select(f => (f, Math.Max(PointorSegmentGeometry.Clampdistance(start, f.GraphicsData), PointorSegmentGeometry.Clampdistance(end, f.GraphicsData)))).OrderBy(x => x.Item2).First();
            distance = nearest.Item2;
            return nearest;
        }
    }

    /// <summary>
    /// What the FE model takes of a member: the anchorable element at its lower end.
    /// </summary>
    public class FrameFEModelInfo
    {
        public FrameFEModelInfo(StructureElements.Frames.Frame frame)
        {
            Frame = frame;
        }

        public StructureElements.Frames.Frame Frame { get; }

        /// <summary>
        /// The foundation (an anchorable element) at the member's lower end, if any.
        /// </summary>
        public IAncharableObject EndSideObject => (Frame.DrawStart.Z <= Frame.DrawEnd.Z ? Frame.StartNode : Frame.EndNode)?.StructureElements.OfType<IAncharableObject>().FirstOrDefault();
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        public FemModels.GraphicsData GraphicsData => new FemModels.GraphicsData(DrawStart, DrawEnd);

        public FemModels.FrameFEModelInfo FEModelInfo => new FemModels.FrameFEModelInfo(this);
    }
}

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public partial class SurfaceElement
    {
        public FemModels.GraphicsData GraphicsData => new FemModels.GraphicsData(Bound?.GetPoints());
    }
}

namespace ZENTEZO.Structures.StructureElements
{
    public abstract partial class ShapeElementBase
    {
        public FemModels.GraphicsData GraphicsData => new FemModels.GraphicsData(Wires.FirstOrDefault()?.GetPoints());
    }
}
