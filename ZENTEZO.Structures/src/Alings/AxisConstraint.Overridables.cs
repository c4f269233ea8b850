using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Alings
{
    // Members the subclasses of AxisConstraint override (their overrides name them), declared here.
    public abstract partial class AxisConstraint
    {
        /// <summary>
        /// The direction the constraint gives (set by the constraints that work it out).
        /// </summary>
        public Vector3d auxiliaryAxis { get; set; }

        public virtual Vector3d GetAxisForceDirection(Vector3d? posiiton = null) { return default; }
    }
}
