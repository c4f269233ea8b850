using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;
using Vector3 = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Models.ModelGeometry
{
    /// <summary>
    /// A shape given by an array of points. Both Distance overloads are overridden here, and Points
    /// has a public setter, so the points can be replaced after construction.
    /// </summary>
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
