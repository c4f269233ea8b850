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
    }
}
