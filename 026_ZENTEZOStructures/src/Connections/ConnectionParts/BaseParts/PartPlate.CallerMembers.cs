using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    // Values the callers of PartPlate set and read under these names.
    public partial class PartPlate
    {
        public Vector3d BottomRefPoint => Bottomposition;

        public Frame Chord1 { get; set; }

        public int ColCount { get; set; }

        public float Dimension1 { get; set; }

        public float Dimension2 { get; set; }

        public Frame ElementFrame { get; set; }

        public bool IsCap { get; set; }

        public bool IsCrossLast { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsOnEnd { get; set; }

        public bool IsOnStart { get; set; }

        public float Length { get; set; }

        public string Name { get; set; }

        public Vector3d NormalDirection { get; set; }

        public float Offset0 { get; set; }

        public Vector3d[] Points { get; set; }

        public int RowCount { get; set; }

        public float RowOfset { get; set; }

        public double Thicknes => Thickness;

        public Frame _frame { get; set; }

        public Frame _plateframe { get; set; }

        public Vector3d closed { get; set; }

        public RayD[] mainaxes { get; set; }

        public Vector3d open { get; set; }

        public Vector3d position { get; set; }
    }
}
