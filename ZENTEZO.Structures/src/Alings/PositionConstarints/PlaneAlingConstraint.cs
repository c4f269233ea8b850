using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.Alings.PositionConstarints
{
    /// <summary>
    /// Keeps a member of a group in a plane (a brace's middle member in the brace's out-of-plane).
    /// </summary>
    public class PlaneAlingConstraint
    {
        public Frame Frame { get; set; }

        public StructureGroup MainStructureGroup { get; set; }

        public int Tag { get; set; }

        public PlaneAlingDefinition ConstraintDefinition { get; } = new PlaneAlingDefinition();
    }

    /// <summary>
    /// The plane a plane constraint keeps its member in.
    /// </summary>
    public class PlaneAlingDefinition
    {
        public PlaneAlingType TargetPlane { get; set; }
    }

    /// <summary>
    /// Shows or hides a member that lies in a plane of its group (the brace's middle members).
    /// </summary>
    public class PlaneAlingVisibleConstraint : PlaneAlingConstraint
    {
        public StructureGroup ParentStructureGroup { get; set; }

        public bool IsVisible { get; set; }
    }

    public static class PlaneAlingTypeExtensions
    {
        /// <summary>
        /// The plane out of which a member aligned this way lies: the other side for a side plane,
        /// the out-of-plane offset otherwise.
        /// </summary>
        public static PlaneAlingType OutPlaneDefinition(this PlaneAlingType type) =>
            type == PlaneAlingType.Left ? PlaneAlingType.Right : type == PlaneAlingType.Right ? PlaneAlingType.Left : PlaneAlingType.InV3PlaneOutofset;
    }
}
