/*
 * Planes a PlaneAlingDefinition targets; OutPlaneDefinition swaps Left and Right.
 */
namespace ZENTEZO.Structures.Alings.PositionConstarints
{
    public enum PlaneAlingType
    {
        Left,
        Right,
        TopChord,
        InV3PlaneOutofset,
    }
}
