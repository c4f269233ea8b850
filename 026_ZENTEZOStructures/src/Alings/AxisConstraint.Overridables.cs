using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Alings
{
    // Members the subclasses of AxisConstraint override (their overrides name them), declared here.
    public abstract partial class AxisConstraint
    {
        public virtual Vector3d GetAxisForceDirection(Vector3d? posiiton = null) { return default; }
    }
}
