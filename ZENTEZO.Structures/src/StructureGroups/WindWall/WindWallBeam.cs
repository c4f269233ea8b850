using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.StructureGroups.WindWall
{
    /// <summary>
    /// A wind wall beam group: the group's beams carry the elements they depend on (the wall
    /// elements whose loads they take), which StructureGroup reports as its depended elements.
    /// </summary>
    public abstract class WindWallBeam : StructureGroup
    {
        public StructureElement[] DependedStructureElementFE { get; set; }
    }
}
