/*
 * Axis constraint with a fixed force direction: every query returns the inherited auxiliaryAxis,
 * whatever position is passed.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Alings
{
    public class AxisConstarintConstant : AxisConstraint
    {
        public AxisConstarintConstant(Vector3d forceaxisdir)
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
