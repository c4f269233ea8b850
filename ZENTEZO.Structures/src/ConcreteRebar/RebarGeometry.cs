using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.SolidL;

// The plane and vector helpers, bar solids and bar drawings RebarBase and the stirrups use.
namespace ZENTEZO.Mathematics
{
    /// <summary>
    /// A plane's coordinates: a point of it by its X and Y along the plane's two axes from its origin.
    /// </summary>
    public class Grid
    {
        readonly Vector3d origin, xaxis, yaxis;

        /// <summary>
        /// The plane through origin spanned by v1 (its X) and v2 (its Y square to X, on v2's side).
        /// </summary>
        public Grid(Vector3d origin, Vector3d v1, Vector3d v2)
        {
            this.origin = origin;
            xaxis = v1.Normalize();
            yaxis = v1.Cross(v2).Cross(v1).Normalize();
        }

        /// <summary>
        /// The plane through origin square to normal.
        /// </summary>
        public static Grid PlaneGrid(Vector3d origin, Vector3d normal)
        {
            var x = normal.GetPerpendicular();
            return new Grid(origin, x, normal.Cross(x));
        }

        public Vector2d To2DCoordinateSystem(Vector3d point) => new Vector2d((point - origin).Dot(xaxis), (point - origin).Dot(yaxis));

        public Vector3d To3DCoordinateSystem(Vector2d point) => origin + xaxis * point.X + yaxis * point.Y;
    }

    public static class VectorHelper
    {
        /// <summary>
        /// The angle (0 to π) between a and b.
        /// </summary>
        public static double AngleBetween(Vector2d a, Vector2d b) => Math.Abs(a.GetAngleTo(b));
    }

    public static class Line
    {
        /// <summary>
        /// Where the line through a1, a2 meets the line through b1, b2; a line not extended meets
        /// the other within its two points (the nearer end otherwise). Parallel lines give a1.
        /// </summary>
        public static Vector2d LineToLineIntersection(Vector2d a1, Vector2d a2, Vector2d b1, Vector2d b2, bool extenda, bool extendb)
        {
            Vector2d da = a2 - a1, db = b2 - b1, ab = b1 - a1;
            double cross = da.X * db.Y - da.Y * db.X;
            if (Math.Abs(cross) < 1e-12)
                return a1;
            double t = (ab.X * db.Y - ab.Y * db.X) / cross;
            if (!extenda)
                t = Math.Max(0, Math.Min(1, t));
            return a1 + da * t;
        }
    }

    public static class Distance
    {
        public static double PointToPoint(Vector3d a, Vector3d b) => a.DistanceTo(b);
    }

    public static class Misc
    {
        /// <summary>
        /// A vector width long square to the line from a to b.
        /// </summary>
        public static Vector3d GetPerpendicular(Vector3d a, Vector3d b, double width) => (b - a).GetPerpendicular() * width;

        /// <summary>
        /// A stirrup's axes in a section turned by alfa (axis 2 along its T, axis 3 along its N, axis
        /// 1 square to both), the distance d1 along axis 1 it lies at, and its diameter d2: the
        /// smaller of the section's width and depth (scaled) less twice the cover.
        /// </summary>
        public static void CalculateStirrupAxesAndDistances(SectionDesigner.GeometricSection section, ZENTEZO.Structures.ConcreteRebar.SectionAxes alfa, double distance, double widthscale, double depthscale, double cover,
            out Vector3d axis1, out Vector3d axis2, out Vector3d axis3, out double d1, out double d2)
        {
            axis2 = new Vector3d(alfa.T, 0).Normalize();
            axis3 = new Vector3d(alfa.N, 0).Normalize();
            axis1 = axis2.Cross(axis3);
            var bound = section.GetBound();
            d1 = distance;
            d2 = Math.Min((bound.Xmax - bound.Xmin) * widthscale, (bound.Ymax - bound.Ymin) * depthscale) - 2 * cover;
        }
    }

    public static class VectorExtensions
    {
        public static Vector3d[] To3dArray3(this Vector2d[] points, double z) => points.Select(p => new Vector3d(p, z)).ToArray();

        /// <summary>
        /// The vector's angle from X (radians, -π to π).
        /// </summary>
        public static double Angle(this Vector2d vector) => Math.Atan2(vector.Y, vector.X);

        public static double RadToDeg(this double angle) => ZENTEZO.Structures.Connections.ConnectionGeometryExtensions.ToDeg(angle);

        public static double ToDouble(this double value) => value;
    }

    /// <summary>
    /// The side a cut keeps: dir is the normal of the cutting plane, up a direction lying in it.
    /// </summary>
    public class Sign
    {
        public Vector3d dir;
        public Vector3d up;

        public Sign(Vector3d dir, Vector3d up)
        {
            this.dir = dir;
            this.up = up;
        }
    }

    public class Plane3D
    {
        public PlaneD Plane;

        public static Plane3D CreatePlane(Vector3d origin, Vector3d normal) => new Plane3D { Plane = new PlaneD(origin, normal) };
    }

    public static class SolidCuts
    {
        /// <summary>
        /// The part of the solid behind the plane (against its normal); the part in front of it is
        /// discarded.
        /// </summary>
        public static Solid[] cutSolid(this Solid solid, Plane3D plane, out Solid discarded, out List<Solid> discardeds)
        {
            var kept = solid.SplitSolid(Solid.CreatePlaneCutSolid(plane.Plane));
            discarded = solid.SplitSolid(Solid.CreatePlaneCutSolid(new PlaneD(plane.Plane.Origin, -plane.Plane.Normal)));
            discardeds = new List<Solid> { discarded };
            return new[] { kept };
        }
    }
}

namespace ZENTEZO.Structures.ConcreteRebar
{
    using ZENTEZO.Mathematics;

    /// <summary>
    /// Which part of a bar's solid is wanted: all of it, the side of a section plane through the
    /// origin, or none (the floor plan drawings).
    /// </summary>
    public enum RebarSolidOption
    {
        ALL,
        BELOW_TO_ABOVE,
        ABOVE_TO_BELOW,
        LEFT_TO_RIGHT,
        RIGHT_TO_LEFT,
        XY_TOP,
        XY_BOT,
        BOT,
        BOT_START,
        FloorForExcelCheck,
        FloorForWeb,
        FloorForFacadeSection,
    }

    public class MessageException : Exception
    {
        public MessageException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A bar's body: a round bar of its diameter along its points.
    /// </summary>
    public class Rebar
    {
        public int Steps { get; set; } = 16;

        public Solid GetRebarGeometryRebar(Vector3d[] points, double d)
        {
            var parts = new List<Solid>();
            for (int i = 0; i < points.Length - 1; i++)
            {
                var axis = points[i + 1] - points[i];
                var x = axis.GetPerpendicular();
                var y = axis.Normalize().Cross(x);
                var circle = Enumerable.Range(0, Steps + 1).Select(k => points[i] + (x * Math.Cos(2 * Math.PI * k / Steps) + y * Math.Sin(2 * Math.PI * k / Steps)) * (d / 2)).ToArray();
                parts.Add(Solid.CreateExtrudeSolid(circle, axis.Normalize(), axis.Length, true));
            }
            return Solid.CombineAll(parts.ToArray());
        }
    }

    /// <summary>
    /// Layers and line widths the bar drawings are made on.
    /// </summary>
    public static class DrawingConstants
    {
        public const int EntityRebarLayerOrder = 1;
        public const int EntityCenterlineLayerOrder = 2;
        public const int EntityHiddenedLayerOrder = 3;
        public const int EntityDimensionLayerOrder = 4;
        public const int EntityDimensionLineLayerOrder = 5;
        public const float EntityCenterlineLayerThickness = 1;
    }

    /// <summary>
    /// A rectangle given by two opposite corners.
    /// </summary>
    public struct Rect3f
    {
        public Vector3f Corner1;
        public Vector3f Corner2;

        public Rect3f(Vector3f corner1, Vector3f corner2)
        {
            Corner1 = corner1;
            Corner2 = corner2;
        }
    }

    /// <summary>
    /// A bar's outline drawn as quads (four points each); entity holds each quad's opposite corners.
    /// </summary>
    public class DrawableEntityRectangle : LinedEntity
    {
        public List<Rect3f> entity = new List<Rect3f>();
        public int LayerIndex;
        public Color color = Color.White;
        public Color edgeColor = DefaultColors.RebarColor;

        public DrawableEntityRectangle(Vector3d[][] quads)
            : base((quads ?? new Vector3d[0][]).SelectMany(q => q).Select(p => (Vector3f)p).ToArray(),
                   (quads ?? new Vector3d[0][]).SelectMany((q, n) => Enumerable.Range(0, q.Length).SelectMany(k => new[] { 4 * n + k, 4 * n + (k + 1) % q.Length })).ToArray())
        {
            if (quads != null)
                entity.AddRange(quads.Select(q => new Rect3f((Vector3f)q[0], (Vector3f)q[2])));
        }

        public Color Color => color;
        public Color EdgeColor => edgeColor;
    }

    /// <summary>
    /// A bar's centre line.
    /// </summary>
    public class DrawableEntityPolyline : LinedEntity
    {
        public int LayerIndex;
        public Color linecolor = Color.Black;
        public int width = 1;
        public float lineThickness = 1;

        public DrawableEntityPolyline(Vector3d[] points)
            : base(points.Select(p => (Vector3f)p).ToArray(), Enumerable.Range(0, Math.Max(0, points.Length - 1)).SelectMany(k => new[] { k, k + 1 }).ToArray())
        {
        }
    }

    public static class DefaultColors
    {
        public static Color RebarColor = Color.DarkRed;
    }
}
