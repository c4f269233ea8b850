using ZENTEZO.Graphics;
using SectionDesigner.Lib.SectionDesignerManager.StructureDesigner.StructureCollections.MemberDesigner;

namespace SectionDesigner.Lib.SectionDesignerManager.StructureDesigner.StructureCollections.MemberDesigner
{
    /// <summary>
    /// The local axes of a member: L1 along it, L2 up, L3 to the side; S2 the section's 2 axis.
    /// </summary>
    public enum MemberAxisTypes
    {
        L1,
        L2,
        L3,
        S2,
    }
}

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Whether an axis runs with (Forward) or against (Reverse) the global Z.
    /// </summary>
    public enum AxisType
    {
        Forward,
        Reverse,
    }

    /// <summary>
    /// One local axis of a member: its kind and its direction.
    /// </summary>
    public class MemberAxis
    {
        public MemberAxis(MemberAxisTypes axistype, Vector3d direction)
        {
            AxisType = axistype;
            DirectionDouble = direction;
        }

        public MemberAxisTypes AxisType { get; }

        public Vector3d DirectionDouble { get; }

        /// <summary>
        /// Forward where the axis rises or runs level, Reverse where it falls.
        /// </summary>
        public ZENTEZO.FiniteElements.AxisType NormalizeZ => DirectionDouble.Z >= 0 ? ZENTEZO.FiniteElements.AxisType.Forward : ZENTEZO.FiniteElements.AxisType.Reverse;
    }

    public partial class FrameAxis
    {
        /// <summary>
        /// The member's three local axes, L1, L2 and L3.
        /// </summary>
        public MemberAxis[] Axiss => new[] { new MemberAxis(MemberAxisTypes.L1, axis1_Forward), new MemberAxis(MemberAxisTypes.L2, axis2_Up), new MemberAxis(MemberAxisTypes.L3, axis3_Side) };
    }
}
