/*
 * Axis constraint built from a plane, a plane with a force vector, or a set of points; its force
 * direction query returns the inherited auxiliaryAxis for any position.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Alings
{
    public class AxisConstarintPlane : AxisConstraint
    {
        public AxisConstarintPlane(PlaneD plane)
        {
        }
        public AxisConstarintPlane(PlaneD plane, Vector3d planeforce)
        {
        }

        public AxisConstarintPlane(Vector3d? planeforcedir, params Vector3d[] points)
        {
        }

        public override Vector3d GetAxisForceDirection(Vector3d? posiiton = null)
        {
            return auxiliaryAxis;
        }
        public override void InvertDirection()
        {
        }
    }
}
