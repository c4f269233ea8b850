namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    // Members the beam-to-column connections use on their web plates.
    public partial class WebPlate
    {
        /// <summary>
        /// A web plate numbered within its connection.
        /// </summary>
        public WebPlate(int partnumber, DetailBase connection) : this()
        {
            PartNumber = partnumber;
            ParentConnection = connection;
        }

        /// <summary>
        /// Size of the plate along the column section's X and Y axes.
        /// </summary>
        public double PlateX { get; set; }

        public double PlateY { get; set; }
    }
}
