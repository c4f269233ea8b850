using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamSplices;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Values the callers of PartPlateFrameEndRectangle set and read under these names.
    public partial class PartPlateFrameEndRectangle
    {
        public float BottomDifference { get; set; }

        public int ColCount { get; set; }

        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; }

        public int Id { get; set; }

        public float MainPlateOfsetAuto { get; set; }

        public string Name { get; set; }

        public BeamSpliceGussetPosition Position { get; set; }

        public int RowCount { get; set; }

        public float RowOfsetAuto { get; set; }

        /// <summary>
        /// The plate's block sizes: its width, its length, its thickness.
        /// </summary>
        protected override BlockParameter BlockSize(int axis) => axis == 0 ? new BlockParameter(() => Width, v => Width = (float)v) : axis == 1 ? new BlockParameter(() => Lenght, v => Lenght = (float)v) : base.BlockSize(axis);
    }
}
