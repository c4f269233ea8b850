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

        /// <summary>
        /// The haunch gusset in the joint's plane: the line along the beam it starts from, the
        /// flange line it ends on, its height, the way the beam runs, and its cover offset.
        /// </summary>
        public ColumnBeam.Line2d ReferanceLine { get; set; }

        public ColumnBeam.Line2d IntersectionLine { get; set; }

        public double Height { get; set; }

        public ColumnBeam.ConnectionColumnToBeamMid.Direction Direction { get; set; }

        public double CoverOffset { get; set; }
    }

    // Members the haunch connections use on their triangular gussets.
    public partial class PartGussetTriangle
    {
        /// <summary>
        /// The gusset's horizontal size: its working length along the beam.
        /// </summary>
        public double H2_Horizontal => Working_Length;

        /// <summary>
        /// The gusset's outline in its plane: the top of its vertical edge, its foot, the end of
        /// its working length.
        /// </summary>
        public GussetOutline[] Dimension => new[] { new GussetOutline(new Graphics.Vector2d(0, Height), new Graphics.Vector2d(0, 0), new Graphics.Vector2d(Working_Length, 0)) };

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
        /// <summary>
        /// A haunch gusset under the beam, where it meets the column.
        /// </summary>
        public PartGussetTriangle(StructureElements.Frames.Frame beam, StructureElements.Frames.Frame column) : base(beam, false)
        {
            Kesilen = column;
        }

        public PartGussetTriangle(DetailBase connection, bool isatstart, bool istop)
        {
            ParentConnection = connection;
            IsAtStart = isatstart;
            IsTop = istop;
        }

        /// <summary>
        /// The plates the gusset stiffens (a haunch joint's stiffener plates), slot by slot.
        /// </summary>
        public BaseParts.PartPlate[] Plates { get; } = new BaseParts.PartPlate[4];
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
        /// <summary>
        /// A haunch gusset under the beam, where it meets the column.
        /// </summary>
        public PartGussetTriangleBottom(StructureElements.Frames.Frame beam, StructureElements.Frames.Frame column) : base(beam, false)
        {
            Kesilen = column;
        }

        public PartGussetTriangleBottom(DetailBase connection, bool isatstart, bool istop)
        {
            ParentConnection = connection;
            IsAtStart = isatstart;
            IsTop = istop;
        }

        /// <summary>
        /// The two plates the haunch's plate runs between, and the second of them (its end).
        /// </summary>
        public BaseParts.PartPlate[] Plates { get; } = new BaseParts.PartPlate[2];

        public BaseParts.PartPlate plateNer2 { get; set; }

        /// <summary>
        /// The haunch's sizes: size1 along the beam (its gusset's working length), size2 off the
        /// beam's flange (its height).
        /// </summary>
        public void SetPhasesTop(double size1, double size2)
        {
            Height = size2;
            if (Web == null)
                return;
            Web.Working_Length = Web.WorkingLint = size1;
            Web.Height = size2;
        }
    }

    /// <summary>
    /// Corners of a gusset's outline.
    /// </summary>
    public class GussetOutline
    {
        public GussetOutline(params Graphics.Vector2d[] xy)
        {
            XY = xy;
        }

        public Graphics.Vector2d[] XY { get; }
    }
}
