namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class MatSlab
    {
        /// <summary>
        /// The degrees of freedom held at the slab's nodes (none stored until set).
        /// </summary>
        public SlabNodeConstraints NodeConstraints { get; set; }
    }

    /// <summary>
    /// The held translations and rotations (X, Y, Z each) of a slab's nodes.
    /// </summary>
    public class SlabNodeConstraints
    {
        public bool[] Translations = new bool[3];
        public bool[] Rotations = new bool[3];

        public SlabNodeConstraints CopyConcrete()
        {
            return new SlabNodeConstraints { Translations = (bool[])Translations.Clone(), Rotations = (bool[])Rotations.Clone() };
        }
    }
}
