using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.CongruentFinders
{
    public partial class CongruentAxis
    {
        /// <summary>
        /// The axis' origin and its three directions.
        /// </summary>
        public Vector3d Origin;
        public Vector3d V1;
        public Vector3d V2;
        public Vector3d V3;

        /// <summary>
        /// The axis whose directions are the cross products of this axis' directions with the
        /// other's, at this origin.
        /// </summary>
        public CongruentAxis getWithCrossProduct(CongruentAxis other)
        {
            return new CongruentAxis(Origin, V1.Cross(other.V1), V2.Cross(other.V2), V3.Cross(other.V3));
        }
    }

    /// <summary>
    /// Orders axes by their directions (to 1e-6), so equal axes compare as 0.
    /// </summary>
    public class AxisComparer : IComparer<CongruentAxis>
    {
        public static AxisComparer Comparer { get; } = new AxisComparer();

        const double tolerance = 1e-6;

        public int Compare(CongruentAxis a, CongruentAxis b)
        {
            if (ReferenceEquals(a, b)) return 0;
            if (a == null) return -1;
            if (b == null) return 1;
            foreach (var (x, y) in new[] { (a.V1, b.V1), (a.V2, b.V2), (a.V3, b.V3) })
            {
                foreach (var (p, q) in new[] { (x.x, y.x), (x.y, y.y), (x.z, y.z) })
                {
                    if (Math.Abs(p - q) > tolerance)
                        return p.CompareTo(q);
                }
            }
            return 0;
        }
    }

    internal static class DrawingPartExtensions
    {
        static Vector3d[] GetPoints(IDrawingPart part)
        {
            var solids = part.GetTechDrawingSolid(DrawingSolidOption.TechDrawing) ?? new ZENTEZO.SolidL.Solid[0];
            return solids.Where(s => s != null).SelectMany(s => s.Faces).SelectMany(f => f.Bound.Points).ToArray();
        }

        /// <summary>
        /// The middle of the part's drawing solid corners.
        /// </summary>
        public static Vector3d GetMassCenterPoint(this IDrawingPart part)
        {
            var points = GetPoints(part);
            return points.Length == 0 ? new Vector3d() : points.Aggregate(new Vector3d(), (a, b) => a + b) / points.Length;
        }

        /// <summary>
        /// The furthest the part's corners lie from the origin axis' origin.
        /// </summary>
        public static double GetMaxDistance(this IDrawingPart part, CongruentAxis origin, CongruentAxis u, CongruentAxis v)
        {
            var points = GetPoints(part);
            return points.Length == 0 ? 0 : points.Max(p => p.DistanceTo(origin.Origin));
        }
    }
}
