using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.Grids
{
    // The ends of a grid in the plan, the plane it stands in and its structure.
    public abstract partial class Grid
    {
        /// <summary>
        /// Start and end of the grid in the plan (z = 0).
        /// </summary>
        public abstract Vector3d Start { get; }

        public abstract Vector3d End { get; }

        /// <summary>
        /// The structure of the grid's grid system.
        /// </summary>
        public Structure Structure => GridSytem?.Structure;

        /// <summary>
        /// A grid is active while it belongs to a grid system.
        /// </summary>
        public bool IsActive => GridSytem != null && GridSytem.Grids.Contains(this);

        /// <summary>
        /// The grid's copy moved by the transformation.
        /// </summary>
        public Grid NewDublicate(MatrixDG transformation)
        {
            return CreateCopy(new CopyOperations.CopyData { Transform = transformation });
        }
    }

    public partial class GridLine
    {
        public override Vector3d Start => FirstPoint.ToVector3d;

        public override Vector3d End => SecontPoint.ToVector3d;

        public Vector3d StartPoint => Start;

        public Vector3d EndPoint => End;

        /// <summary>
        /// The axis's place across its run: its distance from the origin along its normal (an X
        /// or Y axis gives its X or Y).
        /// </summary>
        public virtual double Location => Vector2d.Dot(FirstPoint, Normal);

        /// <summary>
        /// The curve a curved grid line follows; null for a straight one.
        /// </summary>
        public Curves3dBase Curve { get; set; }

        /// <summary>
        /// The vertical plane through the line.
        /// </summary>
        public PlaneD Plane => VerticalPlane;

        /// <summary>
        /// The direction of the axis; lines of another axis cross this one.
        /// </summary>
        public Vector2d Axis => Direction;

        /// <summary>
        /// Where the other grids of the grid system cross this line.
        /// </summary>
        public GridIntersectPoint[] ConnectionPoints => (GridSytem?.Grids ?? new Grid[0])
            .Where(g => g != this && Intersect(g) != null)
            .Select(g => new GridIntersectPoint(new Grid[] { this, g }, Intersect(g).Value.ToVector3d))
            .ToArray();

        public GridIntersectPoint[] Connections => ConnectionPoints;
    }

    public partial class GridArc
    {
        public override Vector3d Start => PointAtAngle(AngleFirst);

        public override Vector3d End => PointAtAngle(AngleLast);

        Vector3d PointAtAngle(double angle)
        {
            return new Vector3d(Center.X + Radius * Math.Cos(angle), Center.Y + Radius * Math.Sin(angle), 0);
        }

        public Vector2d CenterVector2d => Center;

        public double Radious => Radius;
    }

    /// <summary>
    /// A grid that follows a curve.
    /// </summary>
    public abstract class CurveGrid : Grid
    {
    }

    /// <summary>
    /// Intersections of straight lines in the plan.
    /// </summary>
    public static class GeometryUtil
    {
        /// <summary>
        /// Where the infinite lines through a1-a2 and b1-b2 cross (default when parallel).
        /// </summary>
        public static Vector2d IntersectInfiniteLine(Vector2d a1, Vector2d a2, Vector2d b1, Vector2d b2)
        {
            double dax = a2.X - a1.X, day = a2.Y - a1.Y, dbx = b2.X - b1.X, dby = b2.Y - b1.Y;
            double den = dax * dby - day * dbx;
            if (Math.Abs(den) < 1e-12) return default;
            double t = ((b1.X - a1.X) * dby - (b1.Y - a1.Y) * dbx) / den;
            return new Vector2d(a1.X + t * dax, a1.Y + t * day);
        }
    }

    /// <summary>
    /// Intersections of lines and arcs in the plan.
    /// </summary>
    public static class IntersectUtil
    {
        /// <summary>
        /// Where the infinite line through p1-p2 meets the circle, the crossing nearer to p1
        /// (default when they do not meet).
        /// </summary>
        public static Vector2d IntersectLineArc(Vector2d p1, Vector2d p2, Vector2d center, double radius)
        {
            double dx = p2.X - p1.X, dy = p2.Y - p1.Y;
            double fx = p1.X - center.X, fy = p1.Y - center.Y;
            double a = dx * dx + dy * dy, b = 2 * (fx * dx + fy * dy), c = fx * fx + fy * fy - radius * radius;
            double disc = b * b - 4 * a * c;
            if (a < 1e-24 || disc < 0) return default;
            double sq = Math.Sqrt(disc);
            double t1 = (-b - sq) / (2 * a), t2 = (-b + sq) / (2 * a);
            double t = Math.Abs(t1) <= Math.Abs(t2) ? t1 : t2;
            return new Vector2d(p1.X + t * dx, p1.Y + t * dy);
        }
    }
}
