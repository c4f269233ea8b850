using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of Frame that the rebar frame infos (ConcreteRebar/FrameInfos) use.
    public partial class Frame
    {
        /// <summary>
        /// The member's axis line, from its start to its end.
        /// </summary>
        public Curves3dBase Curve() => new LineCurve(DrawStart, DrawEnd);

        /// <summary>
        /// The member's vectors at reldistance along it: U along it, V its axis 2 (the section's
        /// up, turned by RotationAngle). A straight member has the same at every place.
        /// </summary>
        public void GetJointDisplacement(double reldistance, out DisplacementVectors disp)
        {
            var axis = Axis;
            disp = new DisplacementVectors { U = axis.axis1_Forward, V = axis.axis2_Up };
        }

        public void GetJointDisplacement(Vector3d pos, out DisplacementVectors disp) => GetJointDisplacement(0d, out disp);
    }

    /// <summary>
    /// The direction vectors of a member at one place: U along it, V across it.
    /// </summary>
    public struct DisplacementVectors
    {
        public Vector3d U;
        public Vector3d V;
    }
}
