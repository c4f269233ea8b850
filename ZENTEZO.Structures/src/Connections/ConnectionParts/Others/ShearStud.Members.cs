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
        /// The stud's solid as it is processed: its shank, d across, h up from its point on the
        /// main member's top.
        /// </summary>
        Solid AuxilaryData => MainFrame == null ? new Solid(new SolidFace[0]) : StudSolids.Cylinder(FramePosition, FramePosition + MainFrame.DirectionZ * h, d / 2, d / 2);

        /// <summary>
        /// The stud's model: the main member's model it is welded on.
        /// </summary>
        Model Model => MainFrame?.GetModel();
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
            return Solid.CreateElipsExtrudeSolid(dir, p1, x * r1, y * r1, len, 2 * Math.PI, 12, true);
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
    }
}
