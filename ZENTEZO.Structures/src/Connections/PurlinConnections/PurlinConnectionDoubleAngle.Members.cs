namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public partial class PurlinConnectionDoubleAngle
    {
        /// <summary>
        /// Offset of the angle along the main frame, width of the purlins' bearing, and the
        /// angle's thickness allowance.
        /// </summary>
        public double a1 { get; set; }

        public double b1 { get; set; }

        public double tp { get; set; }

        /// <summary>
        /// The point the bolt and angle positions are turned about.
        /// </summary>
        public Point3d sz { get; set; }
    }
}
