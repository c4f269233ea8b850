/*
 * A shape for a single point. The Center property and both Distance methods return defaults, so
 * Distance reads 0 and Center reads the default vector whatever was passed in.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;
using Vector3 = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Models.ModelGeometry
{
    public class ModelPointShape : ModelShape
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelPointShape(Vector3 center) { }

        public Vector3 Center
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {}
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Distance(Vector3 point)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Distance(Vector3 point, out Vector3 intersectpoint)
        {
            // An out parameter must be assigned before return, so it is set to default.
            intersectpoint = default;
            return default;

        }
    }
}
