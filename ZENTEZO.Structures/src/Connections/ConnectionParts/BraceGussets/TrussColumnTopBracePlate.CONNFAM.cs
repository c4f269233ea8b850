namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    // Members the truss top connections use on their brace plates.
    public partial class TrussColumnTopBracePlate
    {
        /// <summary>
        /// Angle of the gusset edge to the plate, in radians.
        /// </summary>
        public double GussetAngle { get; set; }

        /// <summary>
        /// Height of the truss section the plate is made for.
        /// </summary>
        public double TheSection { get; set; }
    }
}
