namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Members the beam-to-column connections use on their gussets.
    public partial class PartGussetRectangle
    {
        /// <summary>
        /// A gusset numbered within its connection.
        /// </summary>
        public PartGussetRectangle(int partnumber, DetailBase connection) : this()
        {
            PartNumber = partnumber;
            ParentConnection = connection;
        }

        /// <summary>
        /// How far along its main direction the rectangle's sides run for each unit along its top
        /// direction (0 square; a rib on a sloping beam stands with its edge along the column).
        /// </summary>
        public double Lean { get; set; }
    }
}
