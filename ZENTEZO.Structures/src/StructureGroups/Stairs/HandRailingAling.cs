/*
 * Stair handrail alignment choices: Center (0), Right or Left.
 */
namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    public enum HandRailingAling
    {
        Center,
        Right,
        Left
    }
}
