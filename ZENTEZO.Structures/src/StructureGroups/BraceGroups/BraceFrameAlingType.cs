namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    /// <summary>
    /// Vertical alignment of brace frames relative to their reference.
    /// </summary>
    public enum BraceFrameAlingType
    {
        Top,
        Bottom,
        Center
        , Left, Right,
        Aling13


    }
}

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    public static class BraceFrameAlingTypeExtensions
    {
        /// <summary>
        /// The side plane a frame aligned this way lies in: left and right sides as such, top to
        /// the top chord, bottom and centre in the frame's own plane.
        /// </summary>
        public static Alings.PositionConstarints.PlaneAlingType ToPlaneAlingType(this BraceFrameAlingType type)
        {
            switch (type)
            {
                case BraceFrameAlingType.Left: return Alings.PositionConstarints.PlaneAlingType.Left;
                case BraceFrameAlingType.Right: return Alings.PositionConstarints.PlaneAlingType.Right;
                case BraceFrameAlingType.Top: return Alings.PositionConstarints.PlaneAlingType.TopChord;
                default: return Alings.PositionConstarints.PlaneAlingType.InV3PlaneOutofset;
            }
        }
    }
}
