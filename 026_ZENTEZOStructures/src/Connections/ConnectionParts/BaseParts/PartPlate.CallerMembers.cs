using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    // Values the callers of PartPlate set and read under these names.
    public partial class PartPlate
    {
        public Frame Chord1 { get; set; }

        public Vector3d Dimension1 { get; set; }

        public Frame ElementFrame { get; set; }

        public bool IsDeleted { get; set; }

        public Vector3d Orientation { get; set; }

        public float RowOfset { get; set; }

        public Frame _frame { get; set; }

        public Frame _plateframe { get; set; }
    }
}
