using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes
{
    // Members the predefined shapes call: their 3D shape, its plan, and the geometry they are built from.
    public abstract partial class predefineshapebase
    {
        /// <summary>
        /// The shape in space, and its plan (projection on the XY plane).
        /// </summary>
        public GShape Shape { get; set; } = new GShape();

        public GShape2d Shape2d { get; set; } = new GShape2d();

        /// <summary>
        /// A separate copy: the copy holds its own shape and plan.
        /// </summary>
        public predefineshapebase MakeCopy()
        {
            var copy = (predefineshapebase)MemberwiseClone();
            copy.Shape = Shape.Copy();
            copy.Shape2d = copy.Shape.ToGShape2d();
            return copy;
        }

        /// <summary>
        /// The mid plane of a body of height h on the axis from start towards end: its centre
        /// lies h / 2 along the axis, its normal is the axis.
        /// </summary>
        protected (Vector3d Center, Vector3d Normal) GetPlane(Vector3d start, Vector3d end, double h)
        {
            var normal = (end - start).Normalize();
            return (start + normal * (h / 2), normal);
        }

        /// <summary>
        /// The circle of radius r about the plane's centre in the plane (the section of a body of
        /// height h), starting towards the reference axis (any direction in the plane where the
        /// axis is none or stands on the plane).
        /// </summary>
        protected ElipsCurve Getcircle(double r, double h, (Vector3d Center, Vector3d Normal) plane, Vector3d reference = default)
        {
            var xaxis = reference - plane.Normal * reference.Dot(plane.Normal);
            if (xaxis.Length < 1e-9)
                xaxis = plane.Normal.Cross(Math.Abs(plane.Normal.X) < 0.9 ? Vector3d.XAxis : Vector3d.YAxis);
            return new ElipsCurve(plane.Center, xaxis, plane.Normal.Cross(xaxis), r, r, 0, 2 * Math.PI);
        }

        /// <summary>
        /// The result of each pair of an item of a and an item of b.
        /// </summary>
        protected static IEnumerable<TResult> crossJoin<T, TResult>(T[] a, T[] b, Func<T, T, TResult> result)
            => a.SelectMany(x => b.Select(y => result(x, y)));
    }
}
