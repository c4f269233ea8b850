namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// Values of WeldEdgeTip as the code names them.
    /// </summary>
    public enum WeldEdgeTip
    {
        TOP1,
        TOP2,
        TOP3,
        TOP4,
        BOTTOM1,
        BOTTOM2,
        BOTTOM3,
        BOTTOM4,
        Start,
        StartEdge,
        EndEdge,
    }
}
