/*
 * Axis constraint whose force direction follows the normal of a plane supplied by a
 * PlaneConstarints object, caching the latest result in the inherited auxiliaryAxis.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings.PositionConstarints;

namespace ZENTEZO.Structures.Alings
{
    public partial class AxisConstraintPlaneConstraint : AxisConstraint
    {
        PlaneConstarints cur;
        /// <summary>
        /// When true, the cached axis is the negated plane normal instead of the normal itself.
        /// </summary>
        bool invertdirection = false;
        public AxisConstraintPlaneConstraint(PositionConstarints.PlaneConstarints planeconst, Vector3d axisdiralternateplane) : base()
        {

        }
        public PlaneConstarints PlaneConstraint
        {
            get => null; set { }
        }
        /// <summary>
        /// Asks cur for the plane at the optional position and caches its unit normal; if cur is
        /// null or no plane comes back, the previously cached axis is returned unchanged.
        /// </summary>
        public override Vector3d GetAxisForceDirection(Vector3d? posiiton = null)
        {
            if(cur != null)
            {
                var res = cur.GetConstarintsPlane(out _, posiiton);
                if(res!=null)
                {
                    if (this.invertdirection)
                    {
                        auxiliaryAxis = -res.Value.Normal.Normalized;
                    }
                    else
                        auxiliaryAxis = res.Value.Normal.Normalized;
                }
                return auxiliaryAxis;
            }

            return auxiliaryAxis;
        }

        public override void InvertDirection() { }
    }
}
