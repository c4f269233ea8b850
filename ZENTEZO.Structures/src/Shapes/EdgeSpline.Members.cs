using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.RetainWalls;

namespace ZENTEZO.Structures.Shapes
{
    public partial class EdgeSpline
    {
        /// <summary>
        /// The spline from p1 to p2 (its inner points added with AddPoint).
        /// </summary>
        public EdgeSpline(ShapePoint p1, ShapePoint p2)
        {
            this.p1 = p1;
            this.p2 = p2;
        }

        /// <summary>
        /// The inner control points, between P1 and P2.
        /// </summary>
        List<Vector3d> temppoints = new List<Vector3d>();

        /// <summary>
        /// The control points as shape points: P1, the inner points, P2.
        /// </summary>
        SplineControlPoints Curve => new SplineControlPoints { Points = new[] { P1 }.Concat(temppoints.Select(p => new ShapePoint(p))).Concat(new[] { P2 }).ToArray() };

        /// <summary>
        /// One piece of the curve between two of its points, with the axes calculateaxis gives it.
        /// </summary>
        internal class SplineSection
        {
            public FrameAxis localAxis;
        }

        List<SplineSection> sectionlist = new List<SplineSection>();

        /// <summary>
        /// One section per piece of the curve (grown to the curve's points).
        /// </summary>
        List<SplineSection> sections
        {
            get
            {
                while (sectionlist.Count < EdgeCurve.Points.Length - 1)
                {
                    sectionlist.Add(new SplineSection());
                }
                return sectionlist;
            }
        }
    }

    public class SplineControlPoints
    {
        public ShapePoint[] Points;
    }

    /// <summary>
    /// Turns between a frame's axes and the world's.
    /// </summary>
    static class Transform
    {
        /// <summary>
        /// The turn taking the world's X, Y and Z onto the axis' first, second and third axes.
        /// </summary>
        public static LocateSystem FromAxes(FrameAxis axis) => LocateSystem.FromAxes(Vector3d.Zero, axis.unitVectori, axis.YAxis, axis.ZAxis);

        public static LocateSystem Inverted(this LocateSystem turn) => turn.Inverse();

        /// <summary>
        /// The turn's angles (radians) about X, then Y, then Z, as Euler turns a point: the turn is
        /// Rz(z) Ry(y) Rx(x), whose image of X (row 0) is (cy cz, cy sz, -sy) and whose images of Y
        /// and Z (rows 1, 2) have the Z parts sx cy and cx cy.
        /// </summary>
        public static Vector3d ToEuler(LocateSystem turn)
        {
            var m = turn.Matrix;
            return new Vector3d(Math.Atan2(m.row1.z, m.row2.z), -Math.Asin(Math.Max(-1, Math.Min(1, m.row0.z))), Math.Atan2(m.row0.y, m.row0.x));
        }
    }
}
