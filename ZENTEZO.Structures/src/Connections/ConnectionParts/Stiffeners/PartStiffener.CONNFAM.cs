using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    // Members the beam-to-column connections use on their stiffeners.
    public partial class PartStiffener
    {
        /// <summary>
        /// A stiffener numbered within its connection.
        /// </summary>
        public PartStiffener(int partnumber, DetailBase connection) : this()
        {
            PartNumber = partnumber;
            ParentConnection = connection;
        }

        /// <summary>
        /// The beam and column flanges the stiffener is set between.
        /// </summary>
        public FrameFlange ParentBeamFlange { get; set; }

        public FrameFlange ParentColumnFlange { get; set; }

        /// <summary>
        /// Size of the stiffener plate.
        /// </summary>
        public StiffenerPlateSize Plate { get; } = new StiffenerPlateSize();

        /// <summary>
        /// Whether the connection shows the stiffener (the haunch joints hide the column's).
        /// </summary>
        public bool IsActualVisibleByConnector { get; set; } = true;

        /// <summary>
        /// Lays the stiffener on the column at the mid plane of the beam's flange (top or bottom)
        /// where the beam meets it, on its side of the web (left: the column's Y side; neither: on
        /// the web, so across both its sides), as thick as the flange. Under a sloping beam it
        /// stands where the flange's mid plane meets the column's face (its rise from the axis
        /// to the face on).
        /// </summary>
        public PartStiffener AtBeamFlange(Frame column, Frame beam, bool top, bool? left)
        {
            var end = column.DistanceToAxis(beam.DrawStart) < column.DistanceToAxis(beam.DrawEnd) ? beam.DrawStart : beam.DrawEnd;
            Frame = column;
            Dock = StiffenerDock.UpFlange;
            var flange = end + beam.DirectionZ * ((top ? 1 : -1) * (beam.Height - beam.Section.tf) / 2);
            Location = flange + column.DirectionY * ((left == null ? 0 : left.Value ? 1 : -1) * column.Width / 2);
            var along = end == beam.DrawStart ? beam.DirectionX : -beam.DirectionX;
            var axis = column.DirectionX;
            var n = (along - axis * along.Dot(axis)).Normalize();
            Location += axis * (along.Dot(axis) * System.Math.Max(0, (column.FaceDistance(n) - (flange - column.DrawStart).Dot(n)) / along.Dot(n)));
            Thickness = (float)beam.Section.tf;
            return this;
        }
    }

    /// <summary>
    /// Size of a stiffener plate along the column (X) and the beam (Y).
    /// </summary>
    public class StiffenerPlateSize
    {
        public double PlateX { get; set; }

        public double PlateY { get; set; }
    }
}
