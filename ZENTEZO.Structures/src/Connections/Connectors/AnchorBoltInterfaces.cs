namespace ZENTEZO.Structures.Connections.Connectors
{
    /// <summary>
    /// A bolt or anchor group laid out on a rectangular grid (the linear pattern editors edit it).
    /// </summary>
    public partial interface ILinearBoltAnchor
    {
        int N1 { get; set; }
        int N2 { get; set; }
        float[] Distances1 { get; set; }
        float[] Distances2 { get; set; }
        float eDir1Start { get; set; }
        float eDir1End { get; set; }
        float eDir2Start { get; set; }
        float eDir2End { get; set; }
        BoltConnectors.LinearPatternAlingment Dir1Alingment { get; set; }
        BoltConnectors.LinearPatternAlingment Dir2Alingment { get; set; }
        BoltConnectors.BoltProperties.StaggeredType StaggeredType { get; set; }
        int[] DeleteBoltIndex { get; set; }
        void UpdateDistances();
    }

    /// <summary>
    /// A bolt or anchor group laid out on circles (the radial pattern editors edit it).
    /// </summary>
    public interface ICircleBoltAnchor
    {
        float R { get; set; }
        float StartOfsetStep { get; set; }
        FrameArray.SplitInfo NRadial { get; set; }
    }
}
