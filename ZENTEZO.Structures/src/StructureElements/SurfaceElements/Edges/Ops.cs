using System;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    /// <summary>
    /// Points along the edges' curves, for their meshes.
    /// </summary>
    internal static class Ops
    {
        /// <summary>
        /// count points evenly from p1 to p2, both ends included (at least two).
        /// </summary>
        public static Vector3d[] GetPoints(Vector3d p1, Vector3d p2, int count)
        {
            count = Math.Max(count, 2);
            var ret = new Vector3d[count];
            for (int i = 0; i < count; i++)
            {
                ret[i] = p1 + (p2 - p1) * ((double)i / (count - 1));
            }
            return ret;
        }

        /// <summary>
        /// count points on the arc of the given radius from start to end, in the XY plane, bulging
        /// to the left of start-end (at least two; a radius under half the chord is taken as half
        /// the chord).
        /// </summary>
        public static Vector3d[] GetPointsFromArc(Vector3d start, Vector3d end, double radius, int count)
        {
            count = Math.Max(count, 2);
            var chord = end - start;
            double c = chord.GetLength();
            if (c == 0)
            {
                return GetPoints(start, end, count);
            }
            radius = Math.Max(radius, c / 2);
            var u = chord / c;
            var w = new Vector3d(0, 0, 1).Cross(u);
            double h = Math.Sqrt(Math.Max(radius * radius - c * c / 4, 0));
            var center = (start + end) / 2 - w * h;
            var a = start - center;
            double half = Math.Asin(Math.Min(1, c / 2 / radius));
            var ret = new Vector3d[count];
            for (int i = 0; i < count; i++)
            {
                double t = -2 * half * i / (count - 1);
                ret[i] = center + a.Rotate(new Vector3d(0, 0, 1), t);
            }
            return ret;
        }
    }
}
