namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Members the truss connections use on their edge plates.
    public partial class PartPlatePlateEdgeRectanglePlate
    {
        /// <summary>
        /// The parameters the connection makes and places the plate with.
        /// </summary>
        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; }

        /// <summary>
        /// An edge plate on the piece: as long as the piece, of the given width (centred on it or
        /// beside it) and thickness, drawn in the colour given; flipped turns its normal round.
        /// </summary>
        public PartPlatePlateEdgeRectanglePlate(Truses.PlacedFrame piece, double width, double thickness, System.Drawing.Color color, bool centered, bool flipped) : this()
        {
            piece?.PlaceRectanglePlate(this, width, thickness, centered);
            if (flipped)
            {
                TopDirection = -TopDirection;
                Normal = -Normal;
            }
            PlateColor = color;
        }

        /// <summary>
        /// The colour the plate is drawn in.
        /// </summary>
        public System.Drawing.Color PlateColor { get; set; }

        /// <summary>
        /// How far the nuts of the bolts through the plate stand off its face.
        /// </summary>
        public double NutFacePullFromSurface { get; set; }

        /// <summary>
        /// The plate's move along its length (MainDirection) from where it was placed.
        /// </summary>
        public double PosiOffsetX
        {
            get => posioffsetx;
            set
            {
                base.Position += MainDirection * (value - posioffsetx);
                posioffsetx = value;
            }
        }

        private double posioffsetx;
    }
}
