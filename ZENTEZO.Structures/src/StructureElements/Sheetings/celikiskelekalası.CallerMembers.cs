using ZENTEZO.Structures.StructureGroups.Scaffolds;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    // Values the callers of celikiskelekalası set and read under these names.
    public partial class celikiskelekalası
    {
        public bool CreaterFirst { get; set; }

        public SlabType Type { get; set; }

        /// <summary>
        /// The offset the plank's holes are laid at.
        /// </summary>
        public double Offset { get; set; }

        /// <summary>
        /// The spacing of the plank's holes along its length (metres).
        /// </summary>
        public float XDistance { get; set; }

        /// <summary>
        /// The plank's surfaces: its bound.
        /// </summary>
        SurfaceElements.Surface[] _units => new[] { new SurfaceElements.Surface(Wires[0].Points) };
    }
}
