using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.Walls
{
    public partial class Wall2PH
    {
        /// <summary>
        /// The wall's bottom and top edges (UpdatePoints builds them from P1, P2, H1 and H2).
        /// </summary>
        Curves3dBase _baseCurve;
        Curves3dBase _topCurve;

        /// <summary>
        /// The wall's openings: the doors of its structure standing in it (both their ends between
        /// its ends, within half its thickness of its line), each as thick as the wall.
        /// </summary>
        void UpdateHoles()
        {
            var line = new Line(P1, P2);
            bool In(Vector3d p) => (p - P1).Dot(line.XDirection) is double x && x > -1e-6 && x < (P2 - P1).Length + 1e-6 && Math.Abs((p - P1).Dot(line.YDirection)) <= Thickness / 2;
            _openings = Structure?.Elements.OfType<Door>().Where(d => In(d.P1) && In(d.P2)).ToList() ?? new List<Door>();
            foreach (var door in _openings)
            {
                door._thicknes = Thickness;
                Namings.DrawingSolidOption.RemoveOptions(door);
            }
            // The wall's kept bodies are cut again at its openings' present places.
            Namings.DrawingSolidOption.RemoveOptions(this);
        }

        /// <summary>
        /// The solid of an opening layer.
        /// </summary>
        SolidBrep GetLayeroffset(OpeningLayer layer)
        {
            return layer.Solid;
        }

        /// <summary>
        /// The curve moved by the vector.
        /// </summary>
        static Curves3dBase MoveCurve(Curves3dBase curve, Vector3d vector)
        {
            return new CurveBrep(curve.GetMeshPointsWithError().Select(p => p + vector).ToArray());
        }

        /// <summary>
        /// The closed outline running along the first curve and back along the others.
        /// </summary>
        static Wire CreateWire(Curves3dBase first, IEnumerable<Curves3dBase> others)
        {
            var points = first.GetMeshPointsWithError().ToList();
            foreach (var other in others)
            {
                points.AddRange(other.GetMeshPointsWithError().AsEnumerable().Reverse());

            }
            return new Wire(points.ToArray());
        }

        /// <summary>
        /// Normal of the plane the curve lies in (zero for a straight curve).
        /// </summary>
        static Vector3d CurveNormal(Curves3dBase curve)
        {
            var pts = curve.GetMeshPointsWithError();
            var normal = new Vector3d();
            for (int i = 0; i < pts.Length; i++)
            {
                var a = pts[i];
                var b = pts[(i + 1) % pts.Length];
                normal += new Vector3d((a.y - b.y) * (a.z + b.z), (a.z - b.z) * (a.x + b.x), (a.x - b.x) * (a.y + b.y));
            }
            return normal.GetLength() > 0 ? normal.Normalize() : normal;
        }

        /// <summary>
        /// The direction cosines of the angles between the two vectors' components: cos of the
        /// angle between the vectors projected on the YZ, ZX and XY planes.
        /// </summary>
        static double[] CosVector(Vector3d a, Vector3d b)
        {
            double Cos(double a1, double a2, double b1, double b2)
            {
                var la = Math.Sqrt(a1 * a1 + a2 * a2);
                var lb = Math.Sqrt(b1 * b1 + b2 * b2);
                return la == 0 || lb == 0 ? 0 : (a1 * b1 + a2 * b2) / (la * lb);
            }
            return new[] { Cos(a.y, a.z, b.y, b.z), Cos(a.z, a.x, b.z, b.x), Cos(a.x, a.y, b.x, b.y) };
        }
    }

    /// <summary>
    /// A straight line P1-P2 with its own axes: X along the line, Z up, Y = X x Z across it.
    /// </summary>
    public class Line
    {
        public Vector3d P1;
        public Vector3d P2;

        public Line(Vector3d p1, Vector3d p2)
        {
            P1 = p1;
            P2 = p2;
        }

        public Vector3d XDirection => (P2 - P1).Normalize();

        public Vector3d YDirection => XDirection.Cross(new Vector3d(0, 0, 1));

        /// <summary>
        /// The point at the local coordinates from the origin, in global coordinates.
        /// </summary>
        public Vector3d RelativeVector(Vector3d local, Vector3d origin)
        {
            return origin + XDirection * local.x + YDirection * local.y + new Vector3d(0, 0, 1) * local.z;
        }
    }

    /// <summary>
    /// An axis: its origin and directions.
    /// </summary>
    public class Axis3d
    {
        public Vector3d Origin;
        public Vector3d XVector;
        public Vector3d YVector;

        public static Vector3d GlobalYAxis => new Vector3d(0, 1, 0);

        public static Vector3d GlobalZAxis => new Vector3d(0, 0, 1);

        /// <summary>
        /// Rotation by the angle about the axis through Origin along YVector.
        /// </summary>
        public MatrixDG CreateRotation(double angle)
        {
            return MatrixDG.CreateTranslateMatrix(-Origin) * MatrixDG.CreateRotation(YVector, angle) * MatrixDG.CreateTranslateMatrix(Origin);
        }
    }
}
