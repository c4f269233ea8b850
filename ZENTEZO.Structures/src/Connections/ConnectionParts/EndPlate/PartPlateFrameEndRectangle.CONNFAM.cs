namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Members the column top connections use on their end plates.
    public partial class PartPlateFrameEndRectangle
    {
        /// <summary>
        /// Size of the plate along the column section's X and Y axes.
        /// </summary>
        public double PlateX { get; set; }
        public double PlateY { get; set; }

        /// <summary>
        /// Distance of the plate from the column start.
        /// </summary>
        public float DistanceToColumnStart { get; set; }

        /// <summary>
        /// How far its member's end is cut back under the plate (a column cut down under a beam
        /// drawn at its top): the plate lies on the cut end.
        /// </summary>
        public float EndCutBack { get; set; }
    }
}
