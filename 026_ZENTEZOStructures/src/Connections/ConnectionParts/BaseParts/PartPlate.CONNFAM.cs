namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    // Members the connections use to size and place their plates.
    public partial class PartPlate
    {
        /// <summary>
        /// Where the plate starts, horizontally and vertically, from its reference.
        /// </summary>
        public PlatePositions PlatePositions { get; } = new PlatePositions();

        /// <summary>
        /// Plate height and width, and sets its thickness.
        /// </summary>
        public double PlateHeight { get; set; }
        public double PlateWidth { get; set; }

        public void Set(double height, double width, double thickness)
        {
            PlateHeight = height;
            PlateWidth = width;
            Thickness = (float)thickness;
            Update();
        }
    }

    /// <summary>
    /// Start offsets of a plate (or anchor group) from its reference.
    /// </summary>
    public class PlatePositions
    {
        public double StartHorizontal { get; set; }

        public double StartVertical { get; set; }

        /// <summary>
        /// The start as a point in the plate's plane.
        /// </summary>
        public ZENTEZO.Graphics.Vector3d Start3D;
    }
}
