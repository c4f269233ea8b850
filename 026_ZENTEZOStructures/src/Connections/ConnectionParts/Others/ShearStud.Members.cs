using System;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public partial class ShearStud
    {
        /// <summary>
        /// The beam the stud is welded on.
        /// </summary>
        public Frame MainFrame { get; set; }

        /// <summary>
        /// The stud's length and shank diameter, and its head's thickness and diameter.
        /// </summary>
        public float h, d, tvida, dvida;

        /// <summary>
        /// The stud is drawn when it has both its members.
        /// </summary>
        bool HasEntity => ParentFrame != null && MainFrame != null;

        /// <summary>
        /// The stud's solid as it is processed: a 20 mm cylinder along the parent member.
        /// </summary>
        Solid AuxilaryData => ParentFrame == null ? new Solid(new SolidFace[0]) : StudSolids.Cylinder(ParentFrame.PartLocation, ParentFrame.ToLocation, 10, 10);

        /// <summary>
        /// The stud's model: the main member's model it is welded on.
        /// </summary>
        Model Model => MainFrame?.GetModel();

        /// <summary>
        /// The direction across dir in its vertical plane (up when dir is level).
        /// </summary>
        static Vector3d parametric(Vector3d dir)
        {
            var side = dir.Cross(Vector3d.ZAxis);
            if (side.Length < 1e-9) return Vector3d.XAxis;
            return side.Cross(dir).Normalize();
        }
    }

    /// <summary>
    /// Cylinders of a shear stud.
    /// </summary>
    public static class StudSolids
    {
        public static Solid Cylinder(Vector3d p1, Vector3d p2, float r1, float r2)
        {
            var axis = p2 - p1;
            var len = axis.Length;
            var dir = len < 1e-9 ? Vector3d.ZAxis : axis / len;
            var x = Math.Abs(dir.Dot(Vector3d.XAxis)) < 0.9 ? dir.Cross(Vector3d.XAxis).Normalize() : dir.Cross(Vector3d.YAxis).Normalize();
            var y = dir.Cross(x);
            return Solid.CreateElipsExtrudeSolid(dir, p1, x * r1, y * r1, len, 12, 1, true);
        }

        /// <summary>
        /// A copy of the solid.
        /// </summary>
        public static Solid Copy(this Solid solid) => solid.CreateCopy();

        /// <summary>
        /// Makes the solid a cylinder from p1 to p2 with the radii.
        /// </summary>
        public static void ReSet(this Solid solid, Vector3d p1, Vector3d p2, float r1, float r2)
        {
            solid.Faces = Cylinder(p1, p2, r1, r2).Faces;
        }

        /// <summary>
        /// A unit vector perpendicular to both vectors.
        /// </summary>
        public static Vector3d getPerpendicularVectorWith(this Vector3d a, Vector3d b)
        {
            var c = a.Cross(b);
            return c.Length < 1e-9 ? c : c.Normalize();
        }

        public static double dotProduct(this Vector3d a, Vector3d b) => a.Dot(b);
    }
}
