/*
 * Defines abstract bases for detail constraints, which are applied through Apply, and for
 * constraint planes, which are supplied through GetPlane. PlatePlane pairs a plate with a plane
 * type, but it returns the default PlaneD, and its constructor leaves PlaneType unset.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;

namespace ZENTEZO.Structures.Connections.DetailConstraint
{
    public abstract class ConstraintBase
    {
        public abstract void Apply();
    }
    public abstract class ConstraintPlane
    {
        public abstract PlaneD GetPlane();
    }

    public class PlatePlane : ConstraintPlane
    {
        public PlatePlaneType PlaneType;

        public PlatePlane(PartPlate plate, PlatePlaneType planetype)
        {
        }

        public override PlaneD GetPlane()
        {
            return default;
        }
    }
}
