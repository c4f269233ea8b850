using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    /// <summary>
    /// Side of the beam the haunch joints lay their bolt line on: as the beam runs from the
    /// column, or inverted.
    /// </summary>
    public enum boltline4direction
    {
        Positive,
        Invert,
    }

    /// <summary>
    /// A point of the haunch joints' geometry; null where a line meets nothing.
    /// </summary>
    public class PointD
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public PointD(double x, double y, double z = 0)
        {
            X = x; Y = y; Z = z;
        }

        public Vector3d ToVector3d() => new Vector3d(X, Y, Z);
        public PointD ToPointD() => this;

        public static implicit operator Vector3d(PointD p) => p.ToVector3d();
        public static PointD operator +(PointD p, Vector3d v) => new PointD(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static PointD operator -(PointD p, Vector3d v) => p + -v;
        public static PointD operator +(PointD p, PointD q) => p + q.ToVector3d();
        public static Vector3d operator -(PointD p, PointD q) => p.ToVector3d() - q.ToVector3d();
        public static PointD operator *(PointD p, double d) => new PointD(p.X * d, p.Y * d, p.Z * d);
    }

    /// <summary>
    /// Where two lines meet: the point (null when they are parallel) and the distance along the
    /// first line's direction.
    /// </summary>
    public class LineHit
    {
        public PointD PointD { get; set; }
        public double T { get; set; }

        /// <summary>
        /// The meeting of the line through origin along direction with the line through origin2
        /// along direction2 (the point of the first nearest to the second).
        /// </summary>
        public static LineHit Of(Vector3d origin, Vector3d direction, Vector3d origin2, Vector3d direction2)
        {
            var w = origin - origin2;
            double a = direction * direction, b = direction * direction2, c = direction2 * direction2;
            double d = direction * w, e = direction2 * w, den = a * c - b * b;
            if (Math.Abs(den) < 1e-12 * a * c)
                return new LineHit();
            var t = (b * e - c * d) / den;
            var p = origin + direction * t;
            return new LineHit { PointD = p.ToPointD(), T = t * direction.Length };
        }
    }

    /// <summary>
    /// A straight line of the joint from its start point to its end point.
    /// </summary>
    public class LineD
    {
        public PointD PointStart { get; }
        public PointD PointEnd { get; }

        public LineD(PointD start, Vector3d vec)
        {
            PointStart = start;
            PointEnd = start + vec;
        }

        public LineD(PointD start, PointD end)
        {
            PointStart = start;
            PointEnd = end;
        }

        public Vector3d vec => PointEnd - PointStart;
        public RayD getray => new RayD(PointStart, vec);

        /// <summary>
        /// The line shortened by the length at its end (or at its start).
        /// </summary>
        public LineD DecreaseByEnd(double length) => new LineD(PointStart, PointEnd - vec.Normalize() * length);
        public LineD DecreaseByStart(double length) => new LineD(PointStart + vec.Normalize() * length, PointEnd);

        public LineHit Intersection(RayD ray) => LineHit.Of(PointStart, vec, ray.Origin, ray.Direction);
        public LineHit Intersection2(RayD ray) => Intersection(ray);
        public LineHit Intersection2(LineD line) => LineHit.Of(PointStart, vec, line.PointStart, line.vec);
        public LineHit Intersection2(Line2d line) => LineHit.Of(PointStart, vec, line.PointStart, line.vec);
    }

    /// <summary>
    /// A line in the joint's vertical plane through the beam: u along the beam (global Y of the
    /// joint), v up (global Z).
    /// </summary>
    public class Line2d
    {
        public Line2d(double u, double v, Vector2d direction)
        {
            PointStart = new PointD(0, u, v);
            Direction = direction;
        }

        public static Line2d BuildLine(double u, double v, Vector2d direction) => new Line2d(u, v, direction);

        public PointD PointStart { get; }
        public Vector2d Direction { get; }
        public Vector3d vec => new Vector3d(0, Direction.X, Direction.Y);
    }

    public static class Line2dI
    {
        public static Line2d BuildLine(double u, double v, Vector2d direction) => new Line2d(u, v, direction);
    }

    /// <summary>
    /// The beam (or the column's flange) as the haunch joints read it: its axis, ending at the
    /// column, and whether that is the frame's own end (Positive) or its start.
    /// </summary>
    public class HaunchFrame
    {
        public HaunchFrame(Frame frame, LineD modelingline, bool endatcolumn)
        {
            Frame = frame;
            ModelingLine = modelingline;
            Direction = endatcolumn ? ConnectionColumnToBeamMid.Direction.Positive : ConnectionColumnToBeamMid.Direction.Negative;
        }

        public Frame Frame { get; }
        public LineD ModelingLine { get; }
        public ConnectionColumnToBeamMid.Direction Direction { get; }
        public PointD EndNode => ModelingLine.PointEnd;
        public double Length() => ModelingLine.vec.Length;

        /// <summary>
        /// How far the frame's end is cut back at the joint (set by the joint's plates).
        /// </summary>
        public double EndCutOfset { get; set; }

        /// <summary>
        /// A corner of the frame's section at its joint end: sx 0/1 along the frame, sy 0/1
        /// across its width, mz 0/1 under or over its axis.
        /// </summary>
        public Vector3d SectionCorner(int sx, int sy, int mz)
        {
            var end = EndNode.ToVector3d() - ModelingLine.vec.Normalize() * (sx == 1 ? 0 : EndCutOfset);
            return end + Axes(Frame.DirectionY) * (Frame.Width * (sy - 0.5)) + Axes(Frame.DirectionZ) * (Frame.Height * (mz - 0.5));
        }

        /// <summary>
        /// Turns the frame's directions into the axes its line is given in.
        /// </summary>
        public Func<Vector3d, Vector3d> Axes { get; set; } = v => v;
    }

    /// <summary>
    /// Dimensions of the column-to-beam haunch joints: the nut of the bolts, the coping hole of
    /// the beam, the top plate's offset and where the beam's flange line starts.
    /// </summary>
    public class ColumnBeamHaunchParameters
    {
        public NutDimension NuteDim { get; set; } = new NutDimension { Height = 18 };
        public Vector2d CopingHoleRPartDimesion { get; set; }
        public double H_Offset_TopPlate { get; set; }
        public double StartOfset { get; set; }
    }

    /// <summary>
    /// A nut's size; the default is an M20 nut's height (ISO 4032).
    /// </summary>
    public class NutDimension
    {
        public double Height { get; set; }
    }

    /// <summary>
    /// The haunch of a column the joint sits on, and its height offset.
    /// </summary>
    public class ColumnHaunchInfo
    {
        public double H_offset { get; set; }
    }

    /// <summary>
    /// Messages of the haunch joints.
    /// </summary>
    public static class STring
    {
        public const string SameGussetH = "The top and bottom gussets of the haunch must be equally high";
    }

    public static class MathExtend
    {
        public static bool Equal(double a, double b) => Math.Abs(a - b) < 1e-6;

        /// <summary>
        /// Passes when ok, else stops the build with the message and the values.
        /// </summary>
        public static bool isok(bool ok, Func<string> message, Func<string> values)
        {
            if (!ok)
                throw new InvalidOperationException(message() + ": " + values());
            return true;
        }
    }

    public static class HaunchGeometry
    {
        public static int ToInt(this ConnectionColumnToBeamMid.Direction direction) => (int)direction;
        public static double IsPositive(this boltline4direction direction) => direction == boltline4direction.Positive ? 1 : -1;
        public static boltline4direction Inverse(this boltline4direction direction) => direction == boltline4direction.Positive ? boltline4direction.Invert : boltline4direction.Positive;
        public static PointD ToPointD(this Vector3d v) => new PointD(v.X, v.Y, v.Z);
        public static Vector3d ToVector3d(this Vector3d v) => v;
        public static Vector3d ToVector3d(this Vector2d v) => new Vector3d(0, v.X, v.Y);
        public static RayD ToRayD(this RayD ray) => ray;
        public static RayD ToRayD(this LineD line) => line.getray;
        public static LineHit Intersection2(this RayD ray, RayD other) => LineHit.Of(ray.Origin, ray.Direction, other.Origin, other.Direction);

        /// <summary>
        /// The point of the ray nearest to the other ray.
        /// </summary>
        public static PointD nearlypoint(this RayD ray, RayD other) => ray.Intersection2(other).PointD;

        /// <summary>
        /// Calls the action on each edge of the closed outline (a point and the next) until it
        /// returns true.
        /// </summary>
        public static void Forteach(this IList<Vector3d> outline, Func<PointD, PointD, bool> action)
        {
            for (int i = 0; i < outline.Count; i++)
                if (action(outline[i].ToPointD(), outline[(i + 1) % outline.Count].ToPointD()))
                    return;
        }

        public static double max(params double[] values) => values.Max();
    }
}
