/*
 * A polygon shape over corner points, with its area given by Month from whatever Points returns;
 * both Distance methods return 0.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;
using Vector3 = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Models.ModelGeometry
{
    public class ModelPolygonShape : ModelShape
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelPolygonShape(Vector3[] points)
        {
        }
        public Vector3[] Points
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// The area the points enclose (half the length of the summed cross products).
        /// </summary>
        public override double Month
        {
            get
            {
                var pts = Points;
                // Null or fewer than three points enclose no area, so 0 is returned.
                if (pts == null || pts.Length < 3) return 0;
                var sum = new Vector3(0, 0, 0);
                for (int i = 0; i < pts.Length; i++)
                {
                    // The modulus joins the last point back to the first. For a planar polygon,
                    // the summed cross products of successive points give twice its area vector,
                    // whatever its origin or winding.
                    sum += pts[i].Cross(pts[(i + 1) % pts.Length]);
                }
                // For the unit square (0,0,0),(1,0,0),(1,1,0),(0,1,0) the sum is (0,0,2), so the
                // area is 1.
                return sum.Length / 2;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Distance(Vector3 point)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Distance(Vector3 point, out Vector3 intersectpoint)
        {
            intersectpoint = default;
            return default;

        }
    }
}
