using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Alings
{
    // Values the callers of AxisConstraintPlaneConstraint set and read under these names.
    public partial class AxisConstraintPlaneConstraint
    {
        public Vector3d auxiliaryAxis { get; set; }
    }
}
