namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    // Values the callers of SpaceShapeBase set and read under these names.
    public partial class SpaceShapeBase
    {
        public float Alpha1 { get; set; }

        public float Alpha2 { get; set; }

        public float Alpha3 { get; set; }

        public float Alpha4 { get; set; }
    }
}
