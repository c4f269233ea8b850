namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public abstract partial class PartGusset
    {
        /// <summary>
        /// Haunch gussets: at the column's start or end, at the beam's top or bottom.
        /// </summary>
        public bool IsAtStart { get; set; }

        public bool IsTop { get; set; }

        /// <summary>
        /// Material of the gusset.
        /// </summary>
        public ColumnBeam.Material Material { get; set; } = new ColumnBeam.Material();
    }

    // Members the haunch connections use on their triangular gussets.
    public partial class PartGussetTriangle
    {
        public PartGussetTriangle()
        {
        }

        /// <summary>
        /// A gusset numbered within its connection.
        /// </summary>
        public PartGussetTriangle(int partnumber, DetailBase connection)
        {
            PartNumber = partnumber;
            ParentConnection = connection;
        }

        /// <summary>
        /// A haunch gusset of the connection, at the start or the end of the column, at the top or
        /// the bottom of the beam.
        /// </summary>
        public PartGussetTriangle(DetailBase connection, bool isatstart, bool istop)
        {
            ParentConnection = connection;
            IsAtStart = isatstart;
            IsTop = istop;
        }
    }

    public partial class PartGussetTriangleBottom
    {
        public PartGussetTriangleBottom()
        {
        }

        /// <summary>
        /// A gusset numbered within its connection.
        /// </summary>
        public PartGussetTriangleBottom(int partnumber, DetailBase connection)
        {
            PartNumber = partnumber;
            ParentConnection = connection;
        }

        /// <summary>
        /// A haunch gusset of the connection, at the start or the end of the column, at the top or
        /// the bottom of the beam.
        /// </summary>
        public PartGussetTriangleBottom(DetailBase connection, bool isatstart, bool istop)
        {
            ParentConnection = connection;
            IsAtStart = isatstart;
            IsTop = istop;
        }
    }
}
