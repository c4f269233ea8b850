using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using Vector3 = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Models.ModelGeometry
{
    public class ModelLineShape : ModelShape
    {
        /// <summary>
        /// Because of params, callers can list the points inline or pass an array. A call with no
        /// points arrives as an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelLineShape(params Vector3[] p)
        {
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
