using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements
{
    // Solid operations the shape elements build their bodies with (on the polygon solids of SolidL).
    public abstract partial class ShapeElementBase
    {
        /// <summary>
        /// The solid's polygon faces as B-rep faces, each side of a face's bound a straight edge.
        /// </summary>
        internal static SolidBrep ToBrep(Solid solid)
        {
            return new SolidBrep(solid.Faces.Select(f => new SolidFaceBrep(f.Bound.Points.Select((p, i) => (Curves3dBase)new CurveBrep(p, f.Bound.Points[(i + 1) % f.Bound.Points.Length])).ToArray())).ToArray());
        }

        protected static SolidFace PolygonFace(SolidFaceBrep face)
        {
            return new Solid(new SolidBrep(face)).Faces.FirstOrDefault();
        }

        protected static Vector3d FaceNormal(SolidFaceBrep face)
        {
            return PolygonFace(face)?.Normal ?? new Vector3d();
        }

        protected static double FaceArea(SolidFaceBrep face)
        {
            var f = PolygonFace(face);
            if (f == null)
            {
                return 0;
            }
            return ModelCore.NewellSum(f.Bound.Points).GetLength() / 2;
        }

        /// <summary>
        /// The solid less the other.
        /// </summary>
        protected static SolidBrep Subtract(SolidBrep solid, Solid other)
        {
            return ToBrep(solid.SplitSolid(other));
        }

        /// <summary>
        /// The solid joined with the other.
        /// </summary>
        protected static SolidBrep Add(SolidBrep solid, Solid other)
        {
            return ToBrep(Solid.CombineAll(solid, other));
        }

        protected static SolidFaceBrep MoveFace(SolidFaceBrep face, Vector3d vector)
        {
            var pts = PolygonFace(face).Bound.Points.Select(p => p + vector).ToList();
            pts.Add(pts[0]);
            return new SolidFaceBrep(new CurveBrep(pts.ToArray()));
        }

        /// <summary>
        /// The part of the face inside the (convex) solid: the face's outline clipped by each of
        /// the solid's face planes, kept on the side of its middle; null where none is left.
        /// </summary>
        protected static Solid InterSectionSection(Solid solid, SolidFaceBrep face)
        {
            var points = PolygonFace(face).Bound.Points.ToList();
            var middle = solid.Faces.SelectMany(f => f.Bound.Points).Aggregate((a, b) => a + b) / solid.Faces.Sum(f => f.Bound.Points.Length);
            foreach (var plane in solid.Faces)
            {
                Vector3d o = plane.Bound.Points[0], n = plane.Normal * System.Math.Sign((o - middle).Dot(plane.Normal));
                var kept = new System.Collections.Generic.List<Vector3d>();
                for (int i = 0; i < points.Count; i++)
                {
                    Vector3d a = points[i], b = points[(i + 1) % points.Count];
                    double da = (a - o).Dot(n), db = (b - o).Dot(n);
                    if (da <= 1e-9) kept.Add(a);
                    if (da * db < 0) kept.Add(a + (b - a) * (da / (da - db)));
                }
                points = kept;
            }
            return points.Count < 3 ? null : new Solid(new SolidFace(new SolidL.Wire(points.ToArray())));
        }

        /// <summary>
        /// The planar face swept along the direction by the length.
        /// </summary>
        protected static SolidBrep GetExtrudedBrep(SolidFaceBrep face, Vector3d direction, double length)
        {
            var f = PolygonFace(face);
            return ToBrep(new Solid(f.Bound.Points, length < 0 ? -direction : direction, System.Math.Abs(length)));
        }
    }
}
