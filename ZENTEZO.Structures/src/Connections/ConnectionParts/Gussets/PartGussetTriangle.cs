namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// Triangular gusset (stiffener) between a member and a plate.
    /// </summary>
    public partial class PartGussetTriangle : PartGusset
    {
    }

    /// <summary>
    /// Triangular gusset under a member end.
    /// </summary>
    public partial class PartGussetTriangleBottom : PartGusset
    {
    }
}
